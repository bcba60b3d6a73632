namespace questnotesWebSite.Enums
{
    /// <summary>
    /// 編集モードを切り替えるために使用するタイプ
    /// </summary>
    public enum BoardEditModeType
    {
        /// <summary>
        /// ポインター
        /// </summary>
        Pointer,

        /// <summary>
        /// チップ
        /// </summary>
        Tip,

        /// <summary>
        /// 消しゴム
        /// </summary>
        Eraser,

        /// <summary>
        /// 配置済みオブジェクト
        /// </summary>
        Event,
    }
}
