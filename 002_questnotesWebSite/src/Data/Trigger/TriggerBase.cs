/*
 * Abstract base for battle triggers. The XmlInclude list lets XmlSerializer read and write the
 * listed derived trigger types wherever a TriggerBase is declared. Each trigger carries
 * IsCounterTrigger, which inverts its meaning. getConnectString uses that flag to build positive
 * or negated Japanese phrase fragments for descriptions. Subclasses decide firing through
 * IsTriggered. Editable timing defaults to every timing, and the display Name comes from the
 * HeaderAttribute via LocalizableAttribute.
 */
using System;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Enums;
using QuestNotesCommon.Interface;
using QuestNotesCommon.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;

namespace questnotesWebSite.Data.Trigger
{
    /// <summary>
    /// トリガー基底
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(ClassTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(RoundTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(SideTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(ConditionTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(RandomTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(StatusTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(ActionOwnerReactionTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(SkillDependencyTypeReactionTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(VariableTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(EffectTypeReactionTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(EquipTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(ActionTargetReactionTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(ActionTypeReactionTrigger))]
    [System.Xml.Serialization.XmlInclude(typeof(CharacterIdTrigger))]
    public abstract class TriggerBase : questnotesWebSite.Interface.ITrigger, ISerializedCloneable
    {
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public virtual questnotesWebSite.Enums.EditableTimingType EditableTimingType
        {
            get
            {
                // Subclasses override this to narrow when the trigger may be edited; the base
                // allows All.
                return EditableTimingType.All;
            }
        }

        /// <summary>
        /// 逆判定か。
        /// </summary>
        public bool IsCounterTrigger { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public string Name
        {
            get
            {
                // Not serialized; the text comes from the HeaderAttribute looked up for this
                // instance.
                return QuestNotesCommon.Attribute.LocalizableAttribute.GetText<HeaderAttribute>(this);
            }
        }

        /// <summary>
        /// Joins beforeText to the rest of a description, negating it when IsCounterTrigger is set.
        /// Text ending in い, む or る is treated as a predicate: it is returned unchanged, or its
        /// last character is replaced with a negative ending. For example, 高い becomes 高くない, 含む
        /// becomes 含まない, and いる becomes いない. Any other text is treated as a noun and gets の, or
        /// ではない when countered.
        /// </summary>
        protected string getConnectString(string beforeText=null)
        {
            if (!string.IsNullOrEmpty(beforeText))
            {
                // 特殊語尾の場合の処理
                if (beforeText.EndsWith("い"))
                {
                    if (this.IsCounterTrigger) 
                    { 
                        // Drops the final い before adding the negative ending.
                        beforeText= beforeText.Remove(beforeText.Length-1);
                        beforeText += "くない";
                        return beforeText;
                    }
                    return beforeText;
                }
                if (beforeText.EndsWith("む"))
                {
                    if (this.IsCounterTrigger)
                    {
                        beforeText = beforeText.Remove(beforeText.Length - 1);
                        beforeText += "まない";
                        return beforeText;
                    }
                    return beforeText;
                }
                if (beforeText.EndsWith("る"))
                {
                    if (this.IsCounterTrigger)
                    {
                        beforeText = beforeText.Remove(beforeText.Length - 1);
                        beforeText += "ない";
                        return beforeText;
                    }
                    return beforeText;
                }
            }

            // A null or empty beforeText also reaches this point and yields just の or ではない,
            // because concatenating null adds nothing.
            string text = beforeText + "の";
            if (this.IsCounterTrigger)
            {
                text = beforeText + "ではない";
            }
            return text;
        }

        /// <summary>
        /// トリガー対象となるか。
        /// </summary>
        /// <param name="actor"></param>
        /// <param name="actionData"></param>
        public abstract bool IsTriggered(Character actor, questnotesWebSite.Interface.IActionData actionData = null);
    }
}
