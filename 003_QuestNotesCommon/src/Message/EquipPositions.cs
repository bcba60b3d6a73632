using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Message
{
    /// <summary>
    /// 装備の部位
    /// </summary>
    public enum EquipPositions
    {
        /// <summary>
        /// 右手
        /// </summary>
        [LabeledEnum("右手")]
        [Description("右手に装備しているアイテムを指定します。")]
        Right,

        /// <summary>
        /// 左手
        /// </summary>
        [Description("左手に装備しているアイテムを指定します。")]
        [LabeledEnum("左手")]
        Left,

        /// <summary>
        /// アクセサリー
        /// </summary>
        [LabeledEnum("アクセサリー")]
        [Description("アクセサリーに装備しているアイテムを指定します。")]
        Sub,

        /// <summary>
        /// アクセサリー2
        /// </summary>
        [Description("アクセサリー2に装備しているアイテムを指定します。")]
        [LabeledEnum("アクセサリー2")]
        Sub2,

        /// <summary>
        /// アクセサリー3
        /// </summary>
        [LabeledEnum("アクセサリー3")]
        [Description("アクセサリー3に装備しているアイテムを指定します。")]
        Sub3,

        /// <summary>
        /// 防御具（鎧等）
        /// </summary>
        [Description("胴部に装備しているアイテムを指定します。")]
        [LabeledEnum("胴部")]
        Protective,

        /// <summary>
        /// 防御具（帽子等）
        /// </summary>
        [LabeledEnum("頭部")]
        [Description("頭部に装備しているアイテムを指定します。")]
        ProtectiveHead,

        /// <summary>
        /// 防御具（靴等）
        /// </summary>
        [Description("足部に装備しているアイテムを指定します。")]
        [LabeledEnum("足部")]
        ProtectiveFoot
    }
}
