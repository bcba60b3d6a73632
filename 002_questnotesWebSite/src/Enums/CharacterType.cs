using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// キャラクターの種別。
    /// </summary>
    public enum CharacterType
    {
        /// <summary>
        /// 人間
        /// </summary>
        [DescriptionAttribute("人間や亜人種などの人型のキャラクターです。")]
        [LabeledEnum("人系")]
        Human,

        /// <summary>
        /// 鳥
        /// </summary>
        [DescriptionAttribute("翼を持ち空を飛ぶキャラクターです。")]
        [LabeledEnum("鳥系")]
        Bird,

        /// <summary>
        /// 獣
        /// </summary>
        [DescriptionAttribute("動物など獣などのキャラクターです。")]
        [LabeledEnum("獣系")]
        Beast,

        /// <summary>
        /// 悪魔
        /// </summary>
        [LabeledEnum("悪魔系"),DescriptionAttribute("")]
        Deamon,

        /// <summary>
        /// 不死
        /// </summary>
        [LabeledEnum("不死系"), DescriptionAttribute("")]
        Undead,

        /// <summary>
        /// 虫
        /// </summary>
        [LabeledEnum("虫系"), DescriptionAttribute("")]
        Insect,

        /// <summary>
        /// 植物
        /// </summary>
        [LabeledEnum("植物系"), DescriptionAttribute("")]
        Plant,

        /// <summary>
        /// 無形
        /// </summary>
        [LabeledEnum("無形系"), DescriptionAttribute("")]
        Inanimate,

        /// <summary>
        /// 竜
        /// </summary>
        [LabeledEnum("竜系"), DescriptionAttribute("")]
        Dragon,

        /// <summary>
        /// 水
        /// </summary>
        [LabeledEnum("水棲系"), DescriptionAttribute("")]
        Aquatic,

        /// <summary>
        /// その他
        /// </summary>
        [LabeledEnum("その他"), DescriptionAttribute("")]
        Other
    }
}
