/*
 * Trigger condition that compares a character's current HP, SP or AP against a fixed threshold
 * using a chosen ComparisonOperator. HP and SP can first be converted to a whole-number percentage
 * of the RevisionData maximum. The comparison is delegated to MathUtility.IsSuitableComparison and
 * its outcome is flipped for counter triggers. ToString builds matching Japanese text, adding a %
 * sign when IsPercent is set.
 */
using System;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Enums;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.Trigger;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Data.Trigger
{
    [Description("キャラクターのステータスで判定します。")]
    [Header("ステータス")]
    [EditableControl(typeof(StatusTriggerControl))]
    public class StatusTrigger : CharacterTriggerBase
    {
        private int threshold;
        [Header("値")]
        [Description("判定する値を設定します。")]
        public int Value
        {
            get { return threshold; }
            set { threshold = value; }
        }

        /// <summary>
        /// Read only in the CurrentHP and CurrentSP branches; the AP branch ignores it.
        /// </summary>
        private bool isPercent;
        [Header("パーセント")]
        [Description("値を百分率にするかどうかを設定します。")]
        public bool IsPercent
        {
            get { return isPercent; }
            set { isPercent = value; }
        }

        private Statuses status;
        [Header("ステータス")]
        [Description("どのステータスで判定するか選択します。")]
        public Statuses Status
        {
            get { return status; }
            set { status = value; }
        }


        private ComparisonOperator comparison;
        [Description("演算子を選択します。")]
        [Header("演算子")]
        public ComparisonOperator Type
        {
            get { return comparison; }
            set { comparison = value; }
        }

        public override bool IsTriggered(Character actor, IActionData actionData = null)
        {
            // Stays 0 for any Status other than the three handled below, so such triggers compare
            // the threshold against 0.
            int tempValue = 0;
            if (Status == Statuses.CurrentHP)
            {
                if (IsPercent)
                {
                    // The division is done in double and truncated by the cast. For example, 37 of
                    // 120 HP gives 30.83, which becomes 30.
                    tempValue = (int)((actor.CurrentHP / (double)actor.RevisionData.HP) * 100);
                }
                else
                {
                    tempValue = actor.CurrentHP;
                }
            }
            else if (Status == Statuses.CurrentSP)
            {
                tempValue = actor.CurrentSP;
                if (IsPercent)
                {
                    tempValue = (int)((actor.CurrentSP / (double)actor.RevisionData.SP) * 100);
                }
            }
            else if (Status == Statuses.CurrentAP)
            {
                // AP reads DamageAP and is never converted to a percent.
                tempValue = actor.DamageAP;
            }
            // The threshold is passed first and the character's value second. Comparing with
            // !IsCounterTrigger returns the result unchanged for a normal trigger and negated for
            // a counter trigger.
            return MathUtility.IsSuitableComparison(Value, tempValue, Type) == !IsCounterTrigger;
        }

        public override string ToString()
        {
            if (IsPercent)
            {
                return string.Format("{0}が{1}%{2}場合", Status, Value, getConnectString(EnumUtility.GetThresholdText(Type, true)));
            }
            else
            {
                return string.Format("{0}が{1}{2}場合", Status, Value, getConnectString(EnumUtility.GetThresholdText(Type, true)));
            }
        }
    }
}
