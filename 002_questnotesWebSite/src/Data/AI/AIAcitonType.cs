namespace questnotesWebSite.Data.AI
{
    /// <summary>
    /// AIアクションのタイプ。
    /// </summary>
    public enum AIAcitonType
    {
        /// <summary>
        /// 通常
        /// </summary>
        Default,

        /// <summary>
        /// スキル
        /// </summary>
        Skill,

        /// <summary>
        /// アイテム
        /// </summary>
        Item,
    }
}
