using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Effect
{
    /// <summary>
    /// どちらの攻撃をダメージを減らす対象とするかのタイプ。
    /// </summary>
    public enum ReduceDamageType
    {
        /// <summary>
        /// どちらでも
        /// </summary>
        [LabeledEnum("-")]
        Either,

        /// <summary>
        /// ATKのみ
        /// </summary>
        [LabeledEnum("ATK")]
        Atk,

        /// <summary>
        /// MATKのみ
        /// </summary>
        [LabeledEnum("MATK")]
        Matk,
    }
}
