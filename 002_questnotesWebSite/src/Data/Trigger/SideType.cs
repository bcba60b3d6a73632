using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Data.Trigger
{
    /// <summary>
    /// どの対象を選ぶか指定します。
    /// </summary>
    public enum SideType
    {
        /// <summary>
        /// 自分
        /// </summary>
        [LabeledEnum("自分")]
        Own,

        /// <summary>
        /// パーティー
        /// </summary>
        [LabeledEnum("パーティー")]
        Party,

        /// <summary>
        /// 味方
        /// </summary>
        [LabeledEnum("味方")]
        Side,

        /// <summary>
        /// 行動者
        /// </summary>
        [LabeledEnum("行動者")]
        Actor,

        /// <summary>
        /// 敵
        /// </summary>
        [LabeledEnum("敵")]
        Enemy,
    }
}
