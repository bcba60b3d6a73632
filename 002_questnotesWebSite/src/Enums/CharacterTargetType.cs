using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// どのキャラクターを対象にするか。
    /// </summary>
    public enum CharacterTargetType
    {
        /// <summary>
        /// 自分
        /// </summary>
        [LabeledEnum("自分"), DescriptionAttribute("自分を対象にします")]
        Own,

        /// <summary>
        /// 味方
        /// </summary>
        [LabeledEnum("味方"), DescriptionAttribute("味方を対象にします。")]
        Side,

        /// <summary>
        /// 敵
        /// </summary>
        [LabeledEnum("敵"), DescriptionAttribute("敵を対象にします。")]
        Enemy,

        /// <summary>
        /// 行動者
        /// </summary>
        [LabeledEnum("行動主"), DescriptionAttribute("行動主を対象にします。")]
        Actor,

        /// <summary>
        /// 対象
        /// </summary>
        [LabeledEnum("対象"), DescriptionAttribute("アクション対象にされているオブジェクトを対象にします。")]
        Target,
    }
}
