/*
 * Setter that assigns a property of one character item, picked by CharacterItemVariableType, to a
 * variable. CharacterItemId names the item, and VariableName is the fixed key "item". The None
 * control type marks the ID as a field that, per its label, takes a string or a variable.
 */
using System;

using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Variable
{
    [Header("アイテム")]
    [Description( "アイテムのプロパティを変数に代入します。" )]
    public class CharacterItemVariableSetter : VariableSetterBase
    {
        #region 変数
        private string characterItemId;
        private CharacterItemVariableType type;
        #endregion

        #region プロパティ
        /// <summary>
        /// CharacterItemのID
        /// </summary>
        [CommandControlMember( CommandControlMemberType.None )]
        [Header( "アイテムID" )]
        [Description( "アイテムのIDを指定します。" )]
        public string CharacterItemId
        {
            get { return this.characterItemId; }
            set { this.characterItemId = value; }
        }
        /// <summary>
        /// 値のタイプ
        /// </summary>
        [Description( "代入するプロパティの種類を指定します。" )]
        [Header( "タイプ" )]
        public CharacterItemVariableType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
        /// <summary>
        /// 変数名
        /// </summary>
        override public string VariableName
        {
            get { return "item"; }
        }
        #endregion

        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CharacterItemVariableSetter()
        {
            // This parameterless overload is the one new CharacterItemVariableSetter() binds to;
            // it starts the ID as empty, not null.
            this.CharacterItemId = "";
            this.Type = CharacterItemVariableType.Name;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type"></param>
        /// <param name="argument"></param>
        public CharacterItemVariableSetter( string type = null, string argument = null )
        {
            // A missing argument leaves the ID null here, unlike the empty string set by the
            // parameterless constructor.
            this.CharacterItemId = argument;
            // Case is ignored, so "name" parses to Name; an unknown or null type throws.
            this.Type = (CharacterItemVariableType)Enum.Parse( typeof( CharacterItemVariableType ), type, true );
        }
        #endregion

        #region 表示処理

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return String.Format( "{2} ID：{0}　タイプ:{1}", this.CharacterItemId, this.Type, this.Name );
        }
        #endregion
    }
}
