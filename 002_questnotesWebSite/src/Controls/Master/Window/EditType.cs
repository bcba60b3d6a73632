namespace questnotesWebSite.Controls.Master.Window
{
    /// <summary>
    /// 追加編集画面で表示するタイプ
    /// </summary>
    public enum EditType
    {
        /// <summary>
        /// 通常
        /// </summary>
        Normal,

        /// <summary>
        /// 前提
        /// </summary>
        Requirement,
    }
}
