/*
 * Defines an editor-visible command that, when run during an event, sends a changed board object
 * to the server for the object whose ID it holds. Invoke calls the base class and then queues Run
 * on the UI dispatcher. Run expands special text in the target ID against the current event
 * invoker. Only when the invoker reports that this command needs notifying does Run hand the
 * service call to a worker, so the request does not block the dispatcher.
 */
using System;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Linq.Expressions;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Data;
using System.Threading.Tasks;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// プロパティ変更コマンド
    /// </summary>
    [EditableControl(typeof(ChangeObjectPropertyCommandControl))]
    [HeaderAttribute("オブジェクトのプロパティ変更")]
    [DescriptionAttribute("オブジェクトのプロパティを変更します。")]
    public class ChangeObjectPropertyCommand : BaseCommand, IBoardObjectCommand
    {
        /// <summary>
        /// 操作対象
        /// </summary>
        [DescriptionAttribute("対象のオブジェクトのプロパティを設定します。")]
        [HeaderAttribute("プロパティ")]
        public BoardObject BoardObject { get; set; }

        /// <summary>
        /// 対象
        /// </summary>
        [DescriptionAttribute("対象のオブジェクトのIDを指定します。")]
        [HeaderAttribute("対象ID")]
        [CommandControlMemberAttribute(CommandControlMemberType.AutoComplate)]
        public string TargetId { get; set; }

        public ChangeObjectPropertyCommand()
        {
            // Starts with an empty target ID and a fresh BoardObject so the editor and ToString
            // never see null here.
            TargetId = "";
            BoardObject = new BoardObject();
        }

        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            // Run is queued rather than called directly, so this method returns before the ID is
            // expanded or anything is sent.
            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);
            return null;
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="eventInvoker"></param>
        void Run(EventInvoker eventInvoker)
        {
            // Special-text placeholders in the ID are resolved on each run, so one stored command
            // can target different objects depending on the running event.
            var replacedId = TextUtility.ReplaceAllSpecialText(TargetId, eventInvoker);

            if (eventInvoker.IsNeedNotify(this))
            {
                AsyncUtility.InvokeByWorker(() =>
                {
                    // The asynchronous service call is started and not awaited, and nothing here
                    // checks its result.
                    UserDataManager.QuestNotesClient.CharacterChangeBoardObjectAsync(UserDataManager.UserToken, replacedId, BoardObject);
                }, false);
            }
        }

        public override string ToString()
        {
            // Shows the command name and the raw TargetId, before any special text is expanded.
            return String.Format("[{0}]　ターゲット：{1}", Name, TargetId);
        }
    }
}
