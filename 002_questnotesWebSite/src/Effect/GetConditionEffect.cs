/*
 * Two effects that give a condition to, or remove one from, a target character. GetConditionEffect
 * keeps a serialized Condition in EffectData.Tag, which DataReflect writes and SetEffect reads,
 * while ClearConditionEffect stores the condition id itself as the Tag. In both, RunEffect marks
 * the effect data as applied by setting ActualValue to 1 and ActualType. ShowEffect acts only when
 * that value is at least 1, passing the Tag contents to CharacterUtility to add or delete the
 * condition on EffectData.TargetCharacterId. In the descriptions, isContinue chooses a clause
 * ending "し、" instead of a sentence ending "する。".
 */
using questnotesWebSite.Attribute;
using QuestNotesCommon.Attribute;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using QuestNotesCommon.Message;
using System.Windows;
using questnotesWebSite.Controls;
namespace questnotesWebSite.Effect
{
    [EditableControl(typeof(Controls.Effect.GetConditionEffectControl))]
    [HeaderAttribute("状態変化")]
    [DescriptionAttribute("対象の状態を変化させます。")]
    public class GetConditionEffect : EffectBase
    {
        [Header("状態"), Description("取得する状態の内容を設定します。")]
        public Condition Condition
        {
            get;
            set;
        }

        protected override void SetEffect()
        {
            if (!string.IsNullOrEmpty(EffectData.Tag))
            {
                // A null or empty Tag leaves Condition as it was.
                Condition = QuestNotesCommon.Utility.SerializeUtility.Deserialize<Condition>(EffectData.Tag);
            }
        }

          public override void DataReflect()
        {
            EffectData.Tag = QuestNotesCommon.Utility.SerializeUtility.Serialize<Condition>(Condition);
        }

        /// <summary>
        /// Returns an empty string when no Condition is set.
        /// </summary>
        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            if (Condition != null)
            {
                string beforeText = "する。";
                if (isContinue)
                {
                    beforeText = "し、";
                }
                return string.Format("状態[{0}]を獲得{1}", Condition.ToString(), beforeText);
            }
            return "";
        }

        public override string GetChainedText()
        {
            return "状態を獲得した場合、";
        }

        public override void RunEffect(IActionData currentData, ServiceReference1.ActionData action = null)
        {
            EffectData.ActualValue = 1;
            EffectData.ActualType = EffectType.GetCondition;

            // Works from the Tag rather than the Condition property, so DataReflect must have
            // stored the condition before the effect runs.
            var condi = QuestNotesCommon.Utility.SerializeUtility.Deserialize<Condition>(EffectData.Tag);
            if (condi != null && condi.ConditionPeriod.Round != null)
            {
                // Expiration is an absolute round: the current tactics round plus the fixed round
                // count plus a DiceUtility.Roll(6, RoundDice) result. Example: round 10, Round 3
                // and a roll of 4 give 17.
                condi.Expiration = MainPage.GetMainViewControl().TacticsWindow.Round + condi.ConditionPeriod.Round + DiceUtility.Roll(6, condi.ConditionPeriod.RoundDice);
                // Writing back into Tag makes the computed expiration part of the condition that
                // ShowEffect reads later.
                EffectData.Tag = QuestNotesCommon.Utility.SerializeUtility.Serialize<Condition>(condi);
            }
        }

        public override Task<bool> ShowEffect(string actionOwner, Controls.BoardObjectControl targetObject, ServiceReference1.Character targetCharacterData)
        {
            // ActualValue is set to 1 only by RunEffect, so nothing is shown for an effect that
            // has not run.
            if (EffectData.ActualValue >= 1)
            {
                Condition condi = QuestNotesCommon.Utility.SerializeUtility.Deserialize<Condition>(EffectData.Tag);

                if (condi != null)
                {
                    // These three condition types also show the tutorial keyed by the same type
                    // string before the condition is applied.
                    if (condi.Type == "knockout"
                       || condi.Type == "death"
                       || condi.Type == "injure")
                    {
                        TutorialUtility.ShowTutorial(condi.Type);
                    }

                    CharacterUtility.GetCondition(EffectData.TargetCharacterId, condi);
                }
            }
            return null;
        }
    }

    [HeaderAttribute("状態解除")]
    [DescriptionAttribute("対象の状態をもとに戻します。")]
    [EditableControl(typeof(Controls.Effect.ClearConditionEffectControl))]
    public class ClearConditionEffect : EffectBase
    {
        [Header("状態ID"), Description("解除する状態のIDを設定します。")]
        public string ConditionId
        {
            set;
            get;
        }

        public override void DataReflect()
        {
            // The Tag is the raw condition id, not serialized data, and SetEffect reads it back
            // unchanged.
            EffectData.Tag = ConditionId;
        }

        protected override void SetEffect()
        {
            ConditionId = EffectData.Tag;
        }

        public override string GetChainedText()
        {
            return "状態を解除した場合、";
        }

        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            string beforeText = "する。";
            if (isContinue)
            {
                beforeText = "し、";
            }
            // The description shows the Tag, which is the stored id, not the ConditionId property.
            return string.Format("状態[{0}]を解除{1}", EffectData.Tag, beforeText);
        }

        public override void RunEffect(IActionData currentData, ServiceReference1.ActionData action = null)
        {
            EffectData.ActualValue = 1;
            EffectData.ActualType = EffectType.ClearCondition;
        }

        public override Task<bool> ShowEffect(string actionOwner, Controls.BoardObjectControl targetObject, ServiceReference1.Character targetCharacterData)
        {
            if (EffectData.ActualValue >= 1)
            {
                // Removes the condition with the stored id from the target character.
                CharacterUtility.DeleteCondition(EffectData.TargetCharacterId, EffectData.Tag);
            }
            return null;
        }
    }
}
