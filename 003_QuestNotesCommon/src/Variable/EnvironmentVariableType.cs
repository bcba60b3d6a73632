/*
 * Lists runtime environment values that a script can copy into a variable it chooses: its own
 * character, the character that started the event, the current board and scenario, the user, and
 * the round. Each member carries a label and a description through attributes.
 */
using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Variable
{
    /// <summary>
    /// Quest Notes環境変数の一覧Enum
    /// </summary>
    public enum EnvironmentVariableType
    {
        /// <summary>
        /// 自分のキャラクターで利用
        /// </summary>
        [Description("任意の変数に自分のキャラクターIDを代入します")]
        [LabeledEnum("自分のキャラクターID")]
        OwnCharacterId,
        /// <summary>
        /// イベントを起動したキャラクターで利用
        /// </summary>
        [Description("任意の変数にイベントを起動したキャラクターIDを代入します")]
        [LabeledEnum("イベント起動者のID")]
        InvokerCharacterId,
        /// <summary>
        /// ボードで利用可能
        /// </summary>
        [Description("任意の変数に現在のボードIDを代入します")]
        [LabeledEnum("ボードID")]
        BoardId,
        /// <summary>
        /// シナリオで利用可能
        /// </summary>
        [Description("任意の変数に現在プレイしているシナリオIDを代入します")]
        [LabeledEnum("シナリオID")]
        ScenarioId,
        /// <summary>
        /// OwnerId gives the user's own ID, whereas OwnCharacterId gives the ID of that user's
        /// character.
        /// </summary>
        [Description("任意の変数に自分のユーザーIDを代入します")]
        [LabeledEnum("自分のユーザーID")]
        OwnerId,
        /// <summary>
        /// アクティブシーン時
        /// </summary>
        [Description("任意の変数に現在のラウンド数を代入します（非アクティブシーンの場合は0）")]
        [LabeledEnum("ラウンド")]
        Round
    }
}
