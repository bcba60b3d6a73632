namespace questnotesWebSite.Manager
{
    /// <summary>
    /// 開くウィンドウの位置(縦）
    /// </summary>
    /// <remarks>例：ボードを開いたまま、キャラクター詳細を開くとき。</remarks>
    public enum WindowPositionVertical
    {
        /// <summary>
        /// No vertical placement is requested; it is the zero value, so an unset position means
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// 中央
        /// </summary>
        Center,

        /// <summary>
        /// 上
        /// </summary>
        Top,

        /// <summary>
        /// 下
        /// </summary>
        Bottom,
    }
}
