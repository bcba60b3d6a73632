/*
 * Names a character property to read into a variable. CharacterId picks the character, Type picks
 * the property, and the variable name is "character".
 */
using QuestNotesCommon.Attribute;
using System;

namespace QuestNotesCommon.Variable
{
    /// <summary>
    /// キャラクターのプロパティを変数として扱うクラス。
    /// カード、キャラクター、撃破なら撃破したキャラクター。
    /// </summary>
    [Header("キャラクター")]
    [Description("キャラクターのプロパティを変数に代入します。")]
    public class CharacterVariableSetter : VariableSetterBase
    {
        public CharacterVariableSetter()
        {
            this.CharacterId = "";
            this.Type = CharacterVariableType.Name;
        }

        /// <summary>
        /// type is parsed case-insensitively into CharacterVariableType, so "name" gives Name, and
        /// a null type throws from Enum.Parse. argument replaces the empty CharacterId even when it
        /// is null. A call with no arguments binds to the parameterless constructor.
        /// </summary>
        public CharacterVariableSetter(string type = null, string argument = null)
            : this()
        {
            this.Type = (CharacterVariableType)Enum.Parse(typeof(CharacterVariableType), type, true);
            this.CharacterId = argument;
        }

        public override string ToString()
        {
            return string.Format("{2}　ID：{0}　タイプ:{1}", this.CharacterId, Type,this.Name);
        }

        [Description("対象キャラクターのIDを指定します。")]
        [Header("キャラクターID")]
        [CommandControlMember(CommandControlMemberType.BoardObject)]
        public string CharacterId { get; set; }

        [Description("代入するプロパティの種類を指定します。")]
        [Header("種類")]
        public CharacterVariableType Type { get; set; }

        public override string VariableName
        {
            get { return "character"; }
        }
    }
}
