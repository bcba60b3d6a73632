/*
 * Abstract base for the variable setters. The XmlInclude list lets XmlSerializer write and read
 * the listed subclasses where a VariableSetterBase is declared, for example in a
 * List<VariableSetterBase>. Both properties here are XmlIgnore, so they are computed when read and
 * never stored.
 */
using QuestNotesCommon.Attribute;
using System.Xml.Serialization;

namespace QuestNotesCommon.Variable
{
    /// <summary>
    /// 変数に値を代入するクラスの基底クラス。
    /// </summary>
    [XmlInclude(typeof(RandomDiceVariableSetter))]
    [XmlInclude(typeof(EnvironmentVariableSetter))]
    [XmlInclude(typeof(BoardVariableSetter))]
    [XmlInclude(typeof(CharacterItemVariableSetter))]
    [XmlInclude(typeof(RandomVariableSetter))]
    [XmlInclude(typeof(ScenarioVariableSetter))]
    [XmlInclude(typeof(ControlVariableSetter))]
    [XmlInclude(typeof(CharacterVariableSetter))]
    [XmlInclude(typeof(WebVariableSetter))]
    [XmlInclude(typeof(CharacterSkillVariableSetter))]
    public abstract class VariableSetterBase : IVariableGetter, QuestNotesCommon.Interface.IEntity, QuestNotesCommon.Interface.ISerializedCloneable
    {
        protected VariableSetterBase()
        {
        }

        /// <summary>
        /// 変数の種類を表す名前
        /// </summary>
        [XmlIgnore]
        public abstract string VariableName { get; }

        /// <summary>
        /// クラスに付けられた見出し
        /// </summary>
        [XmlIgnore]
        public string Name
        {
            // Reads the Header attribute of the runtime class, so a RandomVariableSetter gives
            // "乱数" and a class without a Header gives null.
            get { return LocalizableAttribute.GetText<HeaderAttribute>(this); }
        }
    }
}
