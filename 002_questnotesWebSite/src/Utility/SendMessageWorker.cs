/*
 * Sends message asynchronously under the current user token; set message before Run, which does
 * not wait for a reply.
 */
namespace questnotesWebSite.Utility
{
    /// <summary>
    /// InvokeByWorker で送るメッセージ送信
    /// </summary>
    public class SendMessageWorker
    {
        public QuestNotesCommon.Message.MessageBase message;

        public void Run()
        {
            Manager.UserDataManager.QuestNotesClient.SendMessageAsync(Manager.UserDataManager.UserToken, message);
        }
    }
}
