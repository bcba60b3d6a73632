/*
 * Command that ends the running event and, when the invoker says notification is needed, sends the
 * chosen quest state for the current user to the server. Invoke queues Run on the dispatcher and
 * returns TaskSource.Task, which Run always completes with false.
 */
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Attribute;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// クエストのクリアやキャンセルを行うコマンドです。
    /// </summary>
    [EditableControl(typeof(QuestStateCommandControl))]
    [Header("クエストの操作")]
    [Description("クエストの完了、キャンセルを行います。")]
    public class QuestStateCommand : BaseCommand
    {
        private QuestState _questState;

        public override CommandInvokeType CommandInvokerType
        {
            // OwnWithQuest is labelled as limiting this command to while a quest is in progress.
            get { return CommandInvokeType.OwnWithQuest; }
        }

        [Header("タイプ")]
        [Description("クエストクリアかクエストキャンセルかを選択します。")]
        public QuestState QuestState
        {
            get { return _questState; }
            set { _questState = value; }
        }
        public QuestStateCommand()
        {
            QuestState = QuestState.Cleared;
        }

        public override System.Threading.Tasks.Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);
            return TaskSource.Task;
        }

        private void Run(EventInvoker eventInvoker)
        {
            // Event state is cleared first, even when no notification is sent afterwards.
            EventManager.Clear();

            if (eventInvoker.IsNeedNotify(this))
            {
                // The request is sent from a worker thread with null for its last two arguments,
                // and nothing waits for its reply before the task is completed.
                AsyncUtility.InvokeByWorker(() =>
                { UserDataManager.QuestNotesClient.CharacterQuestStateChangeAsync(UserDataManager.UserToken, QuestState, null, null); }, false);
            }
            TaskSource.TrySetResult(false);
        }

        public override string ToString()
        {
            return string.Format("[{0}] 操作：{1}", Name, QuestState);
        }
    }
}
