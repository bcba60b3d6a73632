/*
 * Declares two variable setters that build themselves from a type name and an ID passed to their
 * constructors: one reads a scenario's property and one reads a skill's property. Both parse the
 * type case-insensitively with Enum.Parse and include their header, via Name, in ToString.
 */
using QuestNotesCommon.Attribute;
using System;

namespace QuestNotesCommon.Variable
{
    /// <summary>
    /// シナリオを変数として扱うクラス。
    /// ID指定で特定のシナリオを指定する
    /// </summary>
    [Description("シナリオのプロパティを変数に代入します。")]
    [Header("シナリオ")]
    public class ScenarioVariableSetter : VariableSetterBase
    {
        /// <summary>
        /// Leaves ScenarioId null and Type at its default enum value.
        /// </summary>
        public ScenarioVariableSetter() 
        {
           
        }

        public ScenarioVariableSetter(string type = null, string argument = null):this()
        {
            this.Type = (ScenarioVariableType)Enum.Parse(typeof(ScenarioVariableType), type, true);
            this.ScenarioId = argument;
        }


        [Description("参照するシナリオのIDを指定します。")]
        [Header("シナリオID")]
        public string ScenarioId { get; set; }

        [Description("代入するプロパティの種類を指定します。")]
        [Header("タイプ")]
        public ScenarioVariableType Type { get; set; }

        /// <summary>
        /// Shows only the header and the type; ScenarioId is not part of the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{1} タイプ：{0}", Type, Name);
        }

        public override string VariableName
        {
            get { return "scenario"; }
        }
    }
    [Header("スキル")]
    [Description("スキルのプロパティを変数に代入します。")]
    public class CharacterSkillVariableSetter : VariableSetterBase
    {
        public CharacterSkillVariableSetter()
        {
            this.CharacterSkillId = "";
            this.Type = CharacterSkillVariableType.Name;
        }

        /// <summary>
        /// argument becomes the skill ID before type is parsed, and a null or unknown type throws
        /// from Enum.Parse.
        /// </summary>
        public CharacterSkillVariableSetter(string type = null, string argument = null) 
            :this()
        {
            this.CharacterSkillId = argument;
            this.Type = (CharacterSkillVariableType)Enum.Parse(typeof(CharacterSkillVariableType), type, true);
        }

        public override string ToString()
        {
            return string.Format("{2} ID：{0}　タイプ:{1}", this.CharacterSkillId, Type, this.Name);
        }

        /// <summary>
        /// Tagged explicitly with None, which GetType also returns for untagged properties, so both
        /// cases read the same.
        /// </summary>
        [CommandControlMember(CommandControlMemberType.None)]
        [Description("スキルのIDを指定します。")]
        [Header("スキルID")]
        public string CharacterSkillId { get; set; }

        [Header("タイプ")]
        [Description("代入するプロパティの種類を指定します。")]
        public CharacterSkillVariableType Type { get; set; }

        public override string VariableName
        {
            get { return "skiill"; }
        }
    }
}
