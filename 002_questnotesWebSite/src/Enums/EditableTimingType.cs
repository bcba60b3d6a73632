using System;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// 編集可能なカテゴリータイプ。
    /// </summary>
    [Flags]
    public enum EditableTimingType
    {
        /// <summary>
        /// すべて
        /// </summary>
        [LabeledEnum("全て")] All = 1,

        /// <summary>
        /// リアクション
        /// </summary>
        [LabeledEnum("リアクション")] Reaction = 2,

        /// <summary>
        /// アクション
        /// </summary>
        [LabeledEnum("アクション")] Action = 4,

        /// <summary>
        /// パッシブ
        /// </summary>
        [LabeledEnum("パッシブ")] Passive = 8,

        /// <summary>
        /// サポート
        /// </summary>
        [LabeledEnum("サポート")] Support = 16,

        /// <summary>
        /// 対象
        /// </summary>
        [LabeledEnum("ターゲット")] Target = 32,

        /// <summary>
        /// コマンド
        /// </summary>
        [LabeledEnum("コマンド")] Command = 64,

        /// <summary>
        /// シナリオ
        /// </summary>
        [LabeledEnum("シナリオ")] Scenario = 128,

        /// <summary>
        /// 一時
        /// </summary>
        [LabeledEnum("一時")] Temporary = 256,
    }
}
