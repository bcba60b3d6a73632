namespace questnotesWebSite.Enums
{
    /// <summary>
    /// 通知ウィンドウに表示するボタン
    /// </summary>
    public enum NotifyChildWindowButton
    {
        /// <summary>
        /// OKボタンのみ
        /// </summary>
        OK,

        /// <summary>
        /// OKとCancel両方
        /// </summary>
        OKCancel
    }
}
