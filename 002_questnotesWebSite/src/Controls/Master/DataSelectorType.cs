namespace questnotesWebSite.Controls.Master
{
    /// <summary>
    /// データ選択ウィンドウのタイプ
    /// </summary>
    public enum DataSelectorType
    {
        /// <summary>
        /// キャラクター
        /// </summary>
        Character,

        /// <summary>
        /// スキル
        /// </summary>
        Skill,

        /// <summary>
        /// アイテム
        /// </summary>
        Item,

        /// <summary>
        /// スキル（アクション）
        /// </summary>
        SkillAction,

        /// <summary>
        /// スキル（リアクション）
        /// </summary>
        SkillReaction,

        /// <summary>
        /// スキル(パッシブ）
        /// </summary>
        SkillPassive,
    }
}
