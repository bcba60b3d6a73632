using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// Kind of notification dialog, which also sets its label. None is the last member, not zero,
    /// so a default value is Error.
    /// </summary>
    public enum NotifyChildWindowType
    {
        /// <summary>
        /// エラー
        /// </summary>
        [LabeledEnumAttribute("エラー")]
        Error,

        /// <summary>
        /// 警告
        /// </summary>
        [LabeledEnumAttribute("警告")]
        Caution,

        /// <summary>
        /// 情報
        /// </summary>
        [LabeledEnumAttribute("情報")]
        Info,

        /// <summary>
        /// チュートリアル
        /// </summary>
        [LabeledEnumAttribute("チュートリアル")]
        Tutorial,

        /// <summary>
        /// キャラクター招待
        /// </summary>
        [LabeledEnumAttribute("キャラクター")]
        CharacterInvite,

        /// <summary>
        /// なし
        /// </summary>
        [LabeledEnumAttribute("なし")]
        None,
    }
}
