/*
 * Defines an editor command that changes a character's class. Invoke queues Run on the UI
 * dispatcher and returns TaskSource's task at once, and Run later completes that task with true.
 * Run starts the class request through the service client on a worker only when the event invoker
 * says this command needs notifying. It passes the user token and ClassId after special-text
 * substitution, and it does not observe the outcome of the call.
 */
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Controls.CommandControl;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// キャラクターのクラスを操作する処理を表現するクラスです。
    /// </summary>
    [EditableControl(typeof(ClassCommandControl))]
    [Header("クラスの操作")]
    [Description("キャラクターのクラスを変更します。")]
    public class ClassCommand : BaseCommand
    {
        /// <summary>
        /// 対象のキャラクターIDを取得または設定します。
        /// </summary>
        [Header("対象ID")]
        [Description("クラスを操作するキャラクターのIDを指定します。")]
        [CommandControlMember(CommandControlMemberType.Target)]
        public string TargetCharacterId { get; set; }

        /// <summary>
        /// クラスIDを取得または設定します。
        /// </summary>
        [Header("クラスID")]
        [Description("変更後のクラスを指定します。")]
        [CommandControlMember(CommandControlMemberType.Input)]
        public string ClassId { get; set; }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ClassCommand()
        {
            // Both values start as empty strings, not null, until the editor sets them.
            this.TargetCharacterId = "";
            this.ClassId = "";
        }

        /// <summary>
        /// コマンド制御の処理を継続する非同期処理に、起動時に
        /// 設定された一時処理を継続させます。
        /// </summary>
        /// <param name="eventInvoker">
        /// 処理を継続する非同期処理ハンドラ
        /// </param>
        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            // The task returned by base.Invoke is dropped; callers get this class's TaskSource
            // task instead.
            base.Invoke(eventInvoker);
            // Run is queued instead of called directly, so Invoke returns while the task is still
            // pending.
            AsyncUtility.DispatcherBeginInvoke<EventInvoker>(this.Run, eventInvoker);
            return this.TaskSource.Task;
        }

        private void Run(EventInvoker eventInvoker)
        {
            if (eventInvoker.IsNeedNotify(this))
            {
                AsyncUtility.InvokeByWorker(() =>
                    {
                        // クラスを変更します。
                        UserDataManager.QuestNotesClient.CharacterGetClassAsync(
                            UserDataManager.UserToken,
                            TextUtility.ReplaceAllSpecialText(this.ClassId, eventInvoker));
                    }, false);
            }
            // This runs outside the if, so the task reports true whether or not the request was
            // started; TrySetResult leaves an already completed task unchanged.
            this.TaskSource.TrySetResult(true);
        }

        public override string ToString()
        {
            return string.Format("[{0}] キャラクター：{1}　クラス：{2}", this.Name, this.TargetCharacterId, this.ClassId);
        }
    }
}
