/*
 * Fully restores a character as an event-script command. Invoke queues Run on the UI dispatcher
 * and returns the base class's still-pending task. Run resolves the target id and writes a chat
 * line if the character is known locally. When the invoker asks for notification, it also sends a
 * Refresh status message carrying that id through the client. Completion with true is set at the
 * end of Run.
 */
using System;
using QuestNotesCommon.Variable;
using questnotesWebSite.Command.VariableSetter;
using questnotesWebSite.Data;
using questnotesWebSite.Utility;
using QuestNotesCommon.Enums;
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Message;
using questnotesWebSite.Manager;
using QuestNotesCommon.Utility;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// キャラクターを全回復します。
    /// </summary>
    [Header("キャラクターの全回復")]
    [Description("キャラクターを全回復させます。")]
    [questnotesWebSite.Attribute.EditableControl(typeof(questnotesWebSite.Controls.CommandControl.SingleArgumentCommandControl))]
	public class CharacterRefreshCommand : BaseCommand
    {
        /// <summary>
        /// ターゲットキャラクターのID
        /// </summary>
        string _TargetCharacterId;
        /// <summary>
        /// May contain special text that Run replaces on each invocation, so the stored string acts
        /// as a template rather than a final id.
        /// </summary>
        [Description("対象キャラクターのIDを指定します。")]
        [Header("対象ID")]
        [CommandControlMemberAttribute(CommandControlMemberType.Resourceable)]
        public string TargetCharacterId { get { return _TargetCharacterId; } set { _TargetCharacterId = value; } }

        /// <inheritdoc />
        public override CommandInvokeType CommandInvokerType
        {
            get { return CommandInvokeType.Compact; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public CharacterRefreshCommand()
        {
            TargetCharacterId = "";
        }
        
        /// <inheritdoc />
        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);

            // Run executes later on the dispatcher, so the task returned below is still pending
            // when Invoke returns, and Run is what completes it.
            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);

            return TaskSource.Task;
        }


        /// <summary>
        /// コマンドの実行
        /// </summary>
        /// <param name="eventInvoker"></param>
        void Run(EventInvoker eventInvoker)
        {
            //リプレース
            var replacedId = Utility.TextUtility.ReplaceAllSpecialText(TargetCharacterId, eventInvoker);

            var character = ServiceDataManager.GetCharacter(replacedId);
            if (character != null)
            {
                // Run changes no character values itself; it only posts this system-colored chat
                // line, and only when the replaced id resolves to a known character.
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", character.CharacterBase.Name + " は全回復しました。", Enums.SystemColors.System);
            }
            // Independent of the lookup above: the status message is sent even when no local
            // character matched the replaced id.
            if (eventInvoker.IsNeedNotify(this) == true)
            {
                StatusMessage r = new StatusMessage();

                r.Status = Statuses.Refresh;
                r.TargetCharacterId = replacedId;

                Manager.UserDataManager.QuestNotesClient.SendMessage(r, false);
            }

            // TrySetResult leaves an already completed task as it is instead of throwing.
            TaskSource.TrySetResult(true);
        }

        /// <summary>
        /// 文字列表記
        /// </summary>
        /// <returns>キャラクター名</returns>
        public override string ToString()
        {
            return string.Format("[{0}] キャラクター：{1}", Name, TargetCharacterId);
           
        }

    }
}
