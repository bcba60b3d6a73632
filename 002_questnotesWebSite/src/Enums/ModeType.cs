namespace questnotesWebSite.Enums
{
    /// <summary>
    /// アクションするためのモード。
    /// </summary>
    public enum ModeType
    {
        /// <summary>
        /// 通常モード
        /// </summary>
        Normal,

        /// <summary>
        /// 能動的行動のみ認める
        /// </summary>
        Active,

        /// <summary>
        /// 対象選択時もNormalを使用
        /// </summary>
        NormalSelectTarget,

        /// <summary>
        /// 対象を選択するときも能動的のみ
        /// </summary>
        ActiveSelectTarget,
    }
}
