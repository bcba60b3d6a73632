/*
 * Implements a variable trigger that compares a scenario variable's value against a configured
 * value, with both resolved through special-text replacement. Equal compares the two as strings.
 * The four ordering operators parse both sides as doubles and fail when either side is not
 * numeric. A match returns the inverse of IsCounterTrigger, and anything else returns
 * IsCounterTrigger itself.
 */
using System;
using questnotesWebSite.Controls.Trigger;
using QuestNotesCommon.Attribute;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Attribute;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using System.Windows;
using questnotesWebSite.Utility;
using System.Windows.Interactivity;
using questnotesWebSite.Interface;

namespace questnotesWebSite.Data.Trigger
{
    [Header("変数")]
    [Description("変数を利用して判定します。")]
    [EditableControl(typeof(VariableTriggerControl))]
    public class VariableTrigger : TriggerBase
    {
        [Header("論理式"),Description("判定方法を選択します。")]
        public ComparisonOperator Type { get; set; }

        [Header("値")]
        [Description("判定する値を設定します。")]
        [CommandControlMember(CommandControlMemberType.String)]
        public string Value { get; set; }

        [Header("変数")]
        [Description("利用する変数を指定します。")]
        [CommandControlMember(CommandControlMemberType.Id)]
        public string VariableId { get; set; }

        /// <summary>
        /// Holds the value as resolved by the latest IsTriggered call. It is excluded from XML
        /// serialization, so only the raw Value is saved.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string ReplacedValue { get; set; }

        public override bool IsTriggered(Character actor, IActionData actionData = null)
        {
            string variableValue = VariableUtility.GetVariableData( TextUtility.ReplaceAllSpecialText(this.VariableId, UserDataManager.ScenarioData.Id), null);
            this.ReplacedValue = TextUtility.ReplaceAllSpecialText(this.Value, UserDataManager.ScenarioData.Id);
            if (this.Type == ComparisonOperator.Equal)
            {
                // This is string equality: a variable holding "10.0" does not equal a value of
                // "10", although GreaterOrEqual would accept it numerically.
                if (variableValue == this.ReplacedValue.ToString())
                {
                    return !IsCounterTrigger;
                }
            }
            else
            {
                bool numFlag = true;
                double doubleThreshold;
                if (!double.TryParse(ReplacedValue.ToString(), out doubleThreshold))
                {
                    numFlag = false;
                }
                double doubleValue;
                if (!double.TryParse(variableValue, out doubleValue))
                {
                    numFlag = false;
                }

                // If either side fails to parse, no operator matches and the method falls through
                // to return IsCounterTrigger.
                if (numFlag)
                {
                    if (this.Type == ComparisonOperator.Greater && doubleValue > doubleThreshold)
                    {
                        return !IsCounterTrigger;
                    }
                    else if (this.Type == ComparisonOperator.GreaterOrEqual && doubleValue >= doubleThreshold)
                    {
                        return !IsCounterTrigger;
                    }
                    else if (this.Type == ComparisonOperator.Less && doubleValue < doubleThreshold)
                    {
                        return !IsCounterTrigger;
                    }
                    else if (this.Type == ComparisonOperator.LessOrEqual && doubleValue <= doubleThreshold)
                    {
                        return !IsCounterTrigger;
                    }
                }
            }

            // Also reached for any operator other than Equal and the four ordering operators.
            return IsCounterTrigger;
        }

        public override string ToString()
        {
            // Passes the operator's threshold text from EnumUtility to getConnectString.
            return string.Format("変数{0}が{1}{2}", this.VariableId, this.Value, this.getConnectString(EnumUtility.GetThresholdText(this.Type)));
        }
    }
}
