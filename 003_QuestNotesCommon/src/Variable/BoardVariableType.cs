/*
 * Lists the board properties a script can read. Each member carries a display label and a
 * Description text through attributes, and members have no explicit numbers, so their values
 * follow declaration order.
 */
using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Variable
{
    /// <summary>
    /// ボードで利用可能な変数
    /// </summary>
    public enum BoardVariableType
    {
        #region Enums
        /// <summary>
        /// As its description says, this leaves out fainted characters, and an optional input value
        /// narrows the result to one side.
        /// </summary>
        [LabeledEnum("キャラクター")]
        [Description("ボードにいる気絶していないキャラクターの配列を返します。値を入力した場合には、そのサイドのキャラクターのみを返します。")]
        ActiveBoardCharacter,
        [LabeledEnum("BGMのURL")]
        [Description("ボードのBGMとして再生される音楽ファイルのURLを返します。")]
        Sound,
        /// <summary>
        /// This differs from Sound in being the BGM that plays during the board's active scene
        /// rather than the usual BGM.
        /// </summary>
        [LabeledEnum("アクティブ時のBGMのURL")]
        [Description("ボードのアクティブシーン時のBGMとして再生される音楽ファイルのURLを返します。")]
        ActiveSound,
        [LabeledEnum("背景のURL")]
        [Description("ボードの背景として表示している画像ファイルのURLを返します。")]
        Background,
        [LabeledEnum("ボード名")]
        [Description("ボードの名称を返します。")]
        Name,
        [LabeledEnum("ボードID")]
        [Description("ボードのIDを返します。")]
        Id,
        [LabeledEnum("縦")]
        [Description("ボードの縦サイズを返します。")]
        SizeX,
        [LabeledEnum("横")]
        [Description("ボードの横サイズを返します。")]
        SizeY
        #endregion
    }
}
