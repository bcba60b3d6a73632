/*
 * Trigger condition that tests whether a character currently has a given condition. A
 * ConditionType enum value other than None takes priority. Only when it is None is the string
 * ConditionTypeId looked up in the character's Condition list. When neither finds a match, or both
 * are unset, the result is IsCounterTrigger, so a counter trigger fires exactly when the condition
 * is absent.
 */
using System;
using System.Linq;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.Trigger;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Data.Trigger
{
    [Header("状態")]
    [Description("キャラクターの状態で判定します。")]
    [EditableControl(typeof(ConditionTriggerControl))]
    public class ConditionTrigger : questnotesWebSite.Data.Trigger.CharacterTriggerBase
    {
        private ConditionType conditionType;
        [Header("判定に利用する状態")]
        [Description("どの状態を判定に利用するか選択します。")]
        public ConditionType ConditionType
        {
            get { return conditionType; }
            set { conditionType = value; }
        }

        /// <summary>
        /// Used only when ConditionType is None; a null or empty value means no string lookup is
        /// made.
        /// </summary>
        private string conditionTypeId;
        public string ConditionTypeId
        {
            get { return conditionTypeId; }
            set { conditionTypeId = value; }
        }

        public override bool IsTriggered(ServiceReference1.Character character, IActionData actionData = null)
        {
            //状態で判定します。
            if (ConditionType != questnotesWebSite.Enums.ConditionType.None)
            {
                //キャラクターが選択した状態を持っていれば
                if (character.HasCondition(ConditionType))
                {
                    return !IsCounterTrigger;
                }
            }
            else if (!string.IsNullOrEmpty(ConditionTypeId))
            {
                // Matches by exact string equality on each condition's Type, and the first match
                // is enough.
                var cond = character.Condition.Where(p => p.Type == ConditionTypeId).FirstOrDefault();

                if (cond != null)
                {
                    return !IsCounterTrigger;
                }
            }

            return IsCounterTrigger;
        }

        public override string ToString()
        {
            return string.Format("状態が{0}{1}場合", ConditionType, getConnectString());
        }
    }
}
