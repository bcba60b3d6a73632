using System;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// 状態異常の効果種別。
    /// </summary>
    public enum ConditionType
    {
        /// <summary>
        /// なし
        /// </summary>
        [LabeledEnum("なし")]
        None,

        /// <summary>
        /// アクション不可
        /// </summary>
        [LabeledEnum("アクション不可")]
        Action,

        /// <summary>
        /// 移動不可
        /// </summary>
        [LabeledEnum("移動不可")]
        Move,

        /// <summary>
        /// スキル不可
        /// </summary>
        [LabeledEnum("スキル不可")]
        Skill,

        /// <summary>
        /// Will使用不可
        /// </summary>
        [LabeledEnum("Will使用不可")]
        Will,

        /// <summary>
        /// リアクション不可
        /// </summary>
        [LabeledEnum("リアクション不可")]
        Reaction,

        /// <summary>
        /// ファンブル増加
        /// </summary>
        [LabeledEnum("ファンブル増加")]
        Fumble,

        /// <summary>
        /// 物理スキル不可
        /// </summary>
        [LabeledEnum("物理スキル不可")]
        Arts,

        /// <summary>
        /// 魔法スキル不可
        /// </summary>
        [LabeledEnum("魔法スキル不可")]
        Spell,
    }
}
