using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// 属性タイプ。
    /// </summary>
    public enum ElementType
    {
        /// <summary>
        /// 継承
        /// </summary>
        [LabeledEnum("継承"), DescriptionAttribute("オブジェクトが所持している属性を継承します。")]
        Inherit,

        /// <summary>
        /// なし
        /// </summary>
        [LabeledEnum("なし"), DescriptionAttribute("属性を持ちません。")]
        None,

        /// <summary>
        /// 火
        /// </summary>
        [LabeledEnum("火"), DescriptionAttribute("火属性を持ちます。")]
        Fire,

        /// <summary>
        /// 水
        /// </summary>
        [LabeledEnum("水"), DescriptionAttribute("水属性を持ちます。")]
        Water,

        /// <summary>
        /// 風
        /// </summary>
        [LabeledEnum("風"), DescriptionAttribute("風属性を持ちます。")]
        Wind,

        /// <summary>
        /// 地
        /// </summary>
        [LabeledEnum("地"), DescriptionAttribute("地属性を持ちます。")]
        Earth,

        /// <summary>
        /// 光
        /// </summary>
        [LabeledEnum("光"), DescriptionAttribute("光属性を持ちます。")]
        Light,

        /// <summary>
        /// 闇
        /// </summary>
        [LabeledEnum("闇"), DescriptionAttribute("闇属性を持ちます。")]
        Dark,
    }
}
