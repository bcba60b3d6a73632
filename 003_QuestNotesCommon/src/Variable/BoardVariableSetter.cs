/*
 * Setter that assigns a board property, picked by BoardVariableType, to a variable, with Value as
 * an optional string argument. Header and Description supply its display labels and help text, and
 * VariableName is the fixed key "board".
 */
using System;

using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Variable
{
    [Header("ボード")]
    [Description( "ボードのプロパティを変数に代入します。" )]
    public class BoardVariableSetter : VariableSetterBase
    {
        #region 変数
        private string value;
        private BoardVariableType type;
        #endregion

        #region プロパティ
        /// <summary>
        /// 値
        /// </summary>
        [Description( "参照する値を指定します。" )]
        [Header("値")]
        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        /// <summary>
        /// 値の種類
        /// </summary>
        [Header("タイプ")]
        [Description( "代入するプロパティの種類を指定します。" )]
        public BoardVariableType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
        /// <summary>
        /// 変数名
        /// </summary>
        override public string VariableName
        {
            get { return "board"; }
        }
        #endregion

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BoardVariableSetter()
        {
            // new BoardVariableSetter() binds here rather than to the all-optional overload, since
            // C# prefers a candidate that fills in no defaults; Type starts at
            // ActiveBoardCharacter.
            this.Type = BoardVariableType.ActiveBoardCharacter;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type"></param>
        /// <param name="argument"></param>
        public BoardVariableSetter( string type = null, string argument = null )
        {
            // Parsing ignores case, so "activeboardcharacter" gives ActiveBoardCharacter. An
            // unknown name throws ArgumentException and a null one ArgumentNullException.
            this.Type = (BoardVariableType)Enum.Parse( typeof( BoardVariableType ), type, true );
            this.Value = argument;
        }
        #endregion

        #region 表示

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Name "hp" with ActiveBoardCharacter prints "hp タイプ：ActiveBoardCharacter"; Value is
            // left out.
            return String.Format( "{1} タイプ：{0}", this.Type, this.Name );
        }
        #endregion
    }
}
