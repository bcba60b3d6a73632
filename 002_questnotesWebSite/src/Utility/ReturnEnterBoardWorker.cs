/*
 * Sends the return-to-quest-entry-board request asynchronously under the current user token; Run
 * returns without waiting for the server.
 */
namespace questnotesWebSite.Utility
{
    /// <summary>
    /// InvokeByWorker で呼ぶクエストの開始ボードへの帰還。完了時に loadingId のウィンドウを閉じる。
    /// </summary>
    public class ReturnEnterBoardWorker
    {
        public string loadingId;

        public void Run()
        {
            Manager.UserDataManager.QuestNotesClient.CharacterReturnQuestEnterBoardAsync(Manager.UserDataManager.UserToken, loadingId);
        }
    }
}
