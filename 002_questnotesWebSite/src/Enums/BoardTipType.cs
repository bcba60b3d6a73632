namespace questnotesWebSite.Enums
{
    /// <summary>
    /// チップにより発生する効果のタイプ。
    /// </summary>
    public enum BoardTipType
    {
        /// <summary>
        /// チップ効果なし
        /// </summary>
        None,

        /// <summary>
        /// noramlチップ。
        /// </summary>
        Normal,

        /// <summary>
        /// 暗いフィルターを重ねていきます。
        /// </summary>
        Water,
    }
}
