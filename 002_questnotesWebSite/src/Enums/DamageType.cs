using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// ダメージタイプ。
    /// </summary>
    public enum DamageType
    {
        /// <summary>
        /// 継承
        /// </summary>
        [LabeledEnum("継承"), DescriptionAttribute("オブジェクトが所持しているタイプを継承します。")]
        Inherit,

        /// <summary>
        /// なし
        /// </summary>
        [LabeledEnum("なし"), DescriptionAttribute("ダメージタイプを持ちません。")]
        None,

        /// <summary>
        /// 斬
        /// </summary>
        [LabeledEnum("斬"), DescriptionAttribute("斬りつけてダメージを与えます。")]
        Cut,

        /// <summary>
        /// 打
        /// </summary>
        [LabeledEnum("打"), DescriptionAttribute("打撃を与えてダメージを与えます。")]
        Blow,

        /// <summary>
        /// 刺
        /// </summary>
        [LabeledEnum("刺"), DescriptionAttribute("刺してダメージを与えます。")]
        Sting,
    }
}
