using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// できるか、できないか、あるいは関係がないかのタイプ
    /// </summary>
    public enum CanType
    {
        /// <summary>
        /// できる・できない関係なし
        /// </summary>
        [LabeledEnum("-")]
        Either,

        /// <summary>
        /// できる
        /// </summary>
        [LabeledEnum("○")]
        Can,

        /// <summary>
        /// できない
        /// </summary>
        [LabeledEnum("☓")]
        Cant,
    }
}
