/*
 * Sends the return-to-home-point request asynchronously under the current user token; Run returns
 * without waiting for the server.
 */
namespace questnotesWebSite.Utility
{
    /// <summary>
    /// InvokeByWorker で呼ぶホームポイントへの帰還。完了時に loadingId のウィンドウを閉じる。
    /// </summary>
    public class ReturnHomePointWorker
    {
        public string loadingId;

        public void Run()
        {
            Manager.UserDataManager.QuestNotesClient.CharacterReturnHomePointAsync(Manager.UserDataManager.UserToken, loadingId);
        }
    }
}
