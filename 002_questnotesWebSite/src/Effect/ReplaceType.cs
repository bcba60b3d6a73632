using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Effect
{
    /// <summary>
    /// どのキャラクターと入れ替わるかを指定するときに使用するタイプ
    /// </summary>
    public enum ReplaceType
    {
        /// <summary>
        /// 新たなターゲット
        /// </summary>
        [LabeledEnum("新たな対象")]
        Target,

        /// <summary>
        /// 行動者
        /// </summary>
        [LabeledEnum("行動者")]
        Own,

        /// <summary>
        /// 自分
        /// </summary>
        [LabeledEnum("自分")]
        Self
    }
}
