/*
 * Saves the progress of a personal event. It serializes the whole EventInvoker, stores the result
 * on the player character in use, and sends it to the server on a worker. This happens only while
 * the tactics window is in mode None; otherwise a chat notice says saving is not possible now.
 * Either way the command completes with true.
 */
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Utility;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;

namespace questnotesWebSite.Command
{
    [Header("イベントの状態保存")]
    [EditableControl(typeof(NoArgumentCommandControl))]
    [Description("パーソナルイベントの状態を保存します。イベントが終了してない、時に")]
    public class EventSenderCommand : BaseCommand
    {
        //継承したメソッド--------------------------------------------

        public override string ToString()
        {
            // Shows the localized header text inside square brackets.
            return string.Format("[{0}]", Name);
        }

        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            // Must run first, because it creates the TaskSource that is completed below.
            base.Invoke(eventInvoker);
            // Both conditions are required: the invoker is personal, and the tactics window is in
            // mode None.
            if (eventInvoker.InvokerType == EventInvokerType.Personal && MainPage.GetMainViewControl().TacticsWindow.Mode == TacticsWindowMode.None)
            {
                string result = SerializeUtility.Serialize<EventInvoker>(eventInvoker);
                UserDataManager.UsingCharacter.PlayerCharacter.EventPosition = result;
                // The server send is started on a worker and is not awaited, so the command
                // completes without waiting for it.
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.CharacterSendEventPositionAsync(UserDataManager.UserToken, result);
                }, false);
            }
            else
            {
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "現在は保存できません。", Enums.SystemColors.System);
            }
            // Reached from both branches, so the event always continues.
            TaskSource.TrySetResult(true);
            return TaskSource.Task;
        }

        public override Task<bool> InvokeAsBackground(EventInvoker eventInvoker)
        {
            // Returns null rather than a task, so this command does nothing when run as a
            // background command.
            return null;
        }

        //コンストラクタ------------------------------

        public EventSenderCommand()
        {
        }
    }
}
