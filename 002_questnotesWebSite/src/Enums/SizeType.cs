using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// Size classes in ascending order from XXS to XXL; comparisons that rely on the order break if
    /// members are reordered.
    /// </summary>
    public enum SizeType
    {
        /// <summary>
        /// 超極小
        /// </summary>
        XXS,

        /// <summary>
        /// 極小
        /// </summary>
        XS,

        /// <summary>
        /// 小
        /// </summary>
        S,

        /// <summary>
        /// 中
        /// </summary>
        M,

        /// <summary>
        /// 大
        /// </summary>
        L,

        /// <summary>
        /// 巨大
        /// </summary>
        XL,

        /// <summary>
        /// 超巨大
        /// </summary>
        XXL,
    }
}
