/*
 * Extends WebClient with downloads that defeat caching by appending a fresh GUID query parameter,
 * so every request URL differs. The task variant lets failures surface through the returned task.
 * The loadingId variant catches a failure to start, closes the named loading window and asks the
 * user to retry; a confirmed retry reissues the same download. The userState variant builds its
 * own parameter and shows the exception message instead.
 */
using System;
using System.Threading.Tasks;
using questnotesWebSite.Manager;
using System.Net;

namespace questnotesWebSite.Extend
{
    public static class WebClientExtend
    {




        public static string GetNoCacheUrl(this string url)
        {
            string _url = url;
            if (!string.IsNullOrEmpty(url))
            {
                // For example "a.txt" becomes "a.txt?uncache=<guid>" and "a.txt?x=1" becomes
                // "a.txt?x=1&uncache=<guid>"; null or empty comes back unchanged.
                if (_url.Contains("?"))
                    _url += "&uncache=" + Guid.NewGuid().ToString();
                else
                    _url += "?uncache=" + Guid.NewGuid().ToString();
            }
            return _url;
        }

        /// <summary>
        /// URLにキャッシュを取らせないようにしてタスクとして取得する
        /// </summary>
        /// <param name="url">URL</param>
        /// <returns>取得したテキストを返すタスク</returns>
        public static Task<string> DonwloadStringNoCasheTaskAsync(this WebClient client,string url,string loadingId = null)
        {
            string _url = GetNoCacheUrl(url);
            return client.DownloadStringTaskAsync(_url);
        }



        static void cancelWindow_Closed(object sender, EventArgs e)
        {
            UserDataManager.QuestNotesClient.CharacterReturnEnterBoardAsyncExtend();
        }



        public static void DownloadStringNoCasheAsync(this WebClient clinet, string url, string loadingId = null)
        {
            var _url = GetNoCacheUrl(url);

            // Only errors thrown while starting are caught, such as a malformed URL or a busy
            // client; errors during the download arrive through the client's completed event. The
            // original URL is passed as the user state, so completion handlers see it without the
            // added parameter.
            try
            {
                clinet.DownloadStringAsync(new Uri(_url), url);
            }
            catch
            {
                if (!string.IsNullOrEmpty(loadingId))
                    WindowManager.CloseLoadingWindow(loadingId);
                ShowErrorWindow(clinet, url);
            }

        }





        static void ShowErrorWindow(WebClient client,string url)
        {

            var window = new NotifyChildWindow();
            window.MessageContent = "ファイルが読み込めません。再読み込みしますか?";
            window.ButtonType = Enums.NotifyChildWindowButton.OKCancel;
            window.NotifyType = Enums.NotifyChildWindowType.Error;
            window.Closed += (s, e) =>
            {

                if (window.DialogResult ?? false)
                {
                    // With one argument this resolves to the loadingId overload, so a failed retry
                    // shows this window again.
                    client.DownloadStringNoCasheAsync(url);
                }
            };
            window.ShowDialog();
        }



        /// <summary>
        /// URLにキャッシュが残らないようにして読み込みする
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="userState">読み込み完了時に渡される状態</param>
        public static void DownloadStringNoCasheAsync(this WebClient clinet, string url, object userState)
        {
            string _url = url;
            if (_url.Contains("?"))
                _url += "&uncashe=" + Guid.NewGuid().ToString();
            else
                _url += "?uncashe=" + Guid.NewGuid().ToString();


            try
            {
                clinet.DownloadStringAsync(new Uri(_url),userState);
            }catch(Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            
        }



    }

}
