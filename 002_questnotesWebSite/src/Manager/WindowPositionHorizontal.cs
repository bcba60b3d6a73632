namespace questnotesWebSite.Manager
{
    /// <summary>
    /// 開くウィンドウの位置(横）
    /// </summary>
    /// <remarks>例：ボードを開いたまま、キャラクター詳細を開くとき。</remarks>
    public enum WindowPositionHorizontal
    {
        /// <summary>
        /// No horizontal placement is requested; it is the zero value, so an unset position means
        /// None.
        /// </summary>
        None,
        /// <summary>
        /// 中央
        /// </summary>
        Center,

        /// <summary>
        /// 左
        /// </summary>
        Left,

        /// <summary>
        /// 右
        /// </summary>
        Right,
    }
}
