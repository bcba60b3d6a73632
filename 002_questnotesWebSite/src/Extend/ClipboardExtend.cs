/*
 * Wraps clipboard reads and writes so that any exception is caught and reported as a chat message
 * in the main view instead of reaching the caller. When the main view is not available, the
 * failure is silent.
 */
using System.Windows;

namespace questnotesWebSite.Extend
{
    /// <summary>
    /// ClipboardのExtend
    /// </summary>
    public static class ClipboardExtend
    {
        /// <summary>
        /// テキストのセット
        /// </summary>
        /// <param name="text"></param>
        public static void SetText(string text)
        {
            try
            {
                // Every exception type is caught here, not only clipboard-specific ones.
                Clipboard.SetText(text);
            }
            catch
            {
                //失敗した場合の情報表示
                var mainView = MainPage.GetMainViewControl();
                if (mainView != null)
                {
                    mainView.ChatChildWindow.AddContent(null, "コピーに失敗しました。", Enums.SystemColors.System);
                }
            }
        }

        /// <summary>
        /// テキストの取得
        /// </summary>
        /// <returns></returns>
        public static string GetText()
        {
            try
            {
                return Clipboard.GetText();
            }
            catch
            {
                //失敗した場合の情報表示
                var mainView = MainPage.GetMainViewControl();
                if (mainView != null)
                {
                    mainView.ChatChildWindow.AddContent(null, "クリップボードの取得に失敗しました。", Enums.SystemColors.System);
                }
                // Callers must treat null as a failed read, which is distinct from an empty
                // clipboard string.
                return null;
            }
        }
    }
}
