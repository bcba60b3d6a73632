using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Data.Target
{
    /// <summary>
    /// 指定範囲種類
    /// </summary>
    public enum SpecialRangeType
    {
        /// <summary>
        /// 通常
        /// </summary>
        [LabeledEnum("通常")]
        None,

        /// <summary>
        /// 最も遠い
        /// </summary>
        [LabeledEnum("最も遠い")]
        Farthest,

        /// <summary>
        /// 最も近い
        /// </summary>
        [LabeledEnum("最も近い")]
        Nearest,
    }
}
