using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// アイテム種別。
    /// </summary>
    public enum ItemType
    {
        /// <summary>
        /// その他
        /// </summary>
        [LabeledEnum("その他"), DescriptionAttribute("")]
        None,

        /// <summary>
        /// 消耗品
        /// </summary>
        [LabeledEnum("消耗品"), DescriptionAttribute("")]
        UseItem,

        /// <summary>
        /// 剣
        /// </summary>
        [LabeledEnum("剣"), DescriptionAttribute("")]
        Sword,

        /// <summary>
        /// 斧
        /// </summary>
        [LabeledEnum("斧"), DescriptionAttribute("")]
        Ax,

        /// <summary>
        /// 槍
        /// </summary>
        [LabeledEnum("槍"), DescriptionAttribute("")]
        Spear,

        /// <summary>
        /// 杖
        /// </summary>
        [LabeledEnum("杖"), DescriptionAttribute("")]
        Rod,

        /// <summary>
        /// 弓
        /// </summary>
        [LabeledEnum("弓"), DescriptionAttribute("")]
        Bow,

        /// <summary>
        /// 短剣
        /// </summary>
        [LabeledEnum("短剣"), DescriptionAttribute("")]
        Dagger,

        /// <summary>
        /// 鈍器
        /// </summary>
        [LabeledEnum("鈍器"), DescriptionAttribute("")]
        Mace,

        /// <summary>
        /// 盾
        /// </summary>
        [LabeledEnum("盾"), DescriptionAttribute("")]
        Shield,

        /// <summary>
        /// 兜
        /// </summary>
        [LabeledEnum("兜"), DescriptionAttribute("")]
        Head,

        /// <summary>
        /// 鎧
        /// </summary>
        [LabeledEnum("鎧"), DescriptionAttribute("")]
        Body,

        /// <summary>
        /// 靴
        /// </summary>
        [LabeledEnum("靴"), DescriptionAttribute("")]
        Foot,

        /// <summary>
        /// アクセサリー
        /// </summary>
        [LabeledEnum("アクセサリー"), DescriptionAttribute("")]
        Accessory,
    }
}
