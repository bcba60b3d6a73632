using System;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// LoadingChildWindow に表示する読み込み中の処理の一件です。
    /// </summary>
    public class LoadingItem
    {
        /// <summary>
        /// CloseLoadingWindow に渡されるキーです。
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 読み込み中に表示する文字列です。
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 読み込みが完了したかどうかです。
        /// </summary>
        public bool IsComplete { get; set; }
    }
}
