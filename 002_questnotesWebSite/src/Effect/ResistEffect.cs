/*
 * Reaction effect that lets the affected character try to resist an incoming action. RunEffect
 * compares the attacker's hit value with a dice roll plus this effect's value. On a resist, it
 * halves each resistable effect of the incoming action and turns it into a plain success.
 * ShowEffect then reads the outcome code left in EffectData.ActualValue to play a sound and post a
 * chat line. ToString and GetChainedText provide the effect's description text. RunEffect must run
 * before ShowEffect, because only RunEffect sets the code.
 */
namespace questnotesWebSite.Effect
{
    using QuestNotesCommon.Action;
    using QuestNotesCommon.Utility;
    using questnotesWebSite;
    using questnotesWebSite.Attribute;
    using questnotesWebSite.Controls;
    using questnotesWebSite.Controls.Effect;
    using questnotesWebSite.Enums;
    using questnotesWebSite.Interface;
    using questnotesWebSite.Manager;
    using questnotesWebSite.ServiceReference1;
    using questnotesWebSite.Utility;
    using QuestNotesCommon.Attribute;
    using QuestNotesCommon.Model;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    [QuestNotesCommon.Attribute.DescriptionAttribute("抵抗判定を行います。")]
    [QuestNotesCommon.Attribute.HeaderAttribute("抵抗"), questnotesWebSite.Attribute.EditableControl(typeof(ValueEffectControl))]
    public class ResistEffect : ValueEffectBase
    {
        /// <summary>
        /// This effect is offered only at the reaction timing.
        /// </summary>
        public override EditableTimingType EditableTimingType
        {
            get
            {
                return EditableTimingType.Reaction;
            }
        }

        /// <summary>
        /// isContinue swaps the sentence ending for a connecting form, so the next effect's text
        /// can follow in the same sentence.
        /// </summary>
        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            string statusText = base.GetStatusText();
            string valueString = base.GetValueString(support);
            string sentenceEnd = "する。";
            if (isContinue)
            {
                sentenceEnd = "し、";
            }
            return string.Format("{0}{1} 抵抗判定{2}", statusText, valueString, sentenceEnd);
        }

        public override string GetChainedText()
        {
            return "抵抗した場合、";
        }

        /// <summary>
        /// After this runs, ActualValue holds the outcome code read by ShowEffect: 2 for a critical
        /// resist, 1 for a resist, 0 for a failed one. If the incoming action does not hit, or this
        /// check fumbles, the value is 0.
        /// </summary>
        public override void RunEffect(IActionData currentData, ActionData actionData = null)
        {
            // Begins as the effect's own value. It serves as the resist bonus in the comparison
            // below and is then replaced by the outcome code.
            base.EffectData.ActualValue = base.GetEffectValue(currentData);
            // Rolled on every call, even when the branch below never uses it.
            int diceValue = DiceUtility.Roll(6, 3);
            // actionData defaults to null but is read here, so callers must always pass the
            // incoming action.
            if (QuestNotesCommon.Utility.ActionUtility.IsHit(actionData.HitResult) && (currentData.HitResult != QuestNotesCommon.Action.HitResult.Fumble))
            {
                if (currentData.HitResult == QuestNotesCommon.Action.HitResult.Critical)
                {
                    // A critical on this check succeeds outright, whatever the attacker rolled.
                    base.EffectData.ActualValue = 2;
                }
                else if ((actionData.HitResult != QuestNotesCommon.Action.HitResult.Critical) && (actionData.ActualHitValue < (diceValue + base.EffectData.ActualValue)))
                {
                    // Reached only when the attacker is not critical and its hit value is strictly
                    // below roll plus bonus. With roll 10 and bonus 2, a hit of 11 is resisted and
                    // a hit of 12 is not.
                    base.EffectData.ActualValue = 1;
                }
                else
                {
                    // A tie, or a critical by the attacker, means the resist fails.
                    base.EffectData.ActualValue = 0;
                }
                if (base.EffectData.ActualValue > 0)
                {
                    // The lambda returns true for each effect it changes, and the helper's
                    // returned count decides below whether anything was resisted.
                    int resistedCount = EffectUtility.RecurrenceChangeWithCount(actionData.EffectableData.EffectList, e =>
                    {
                        if (e.IsResistable)
                        {
                            // Each resisted effect gets a plain Success and a cleared Tag,
                            // replacing any earlier result or tag it had.
                            e.HitResult = QuestNotesCommon.Action.HitResult.Success;
                            e.Tag = null;
                            // Halves with truncation toward zero: 7 becomes 3 and -5 becomes -2.
                            e.ActualValue = (int) ((e.ActualValue * 1.0) / 2.0);
                            return true;
                        }
                        return false;
                    });
                    if (resistedCount == 0)
                    {
                        // If the incoming action had nothing resistable, the resist counts as
                        // failed even though the check succeeded.
                        base.EffectData.ActualValue = 0;
                    }
                }
            }
            else
            {
                base.EffectData.ActualValue = 0;
            }
        }

        /// <summary>
        /// Returns null rather than a Task, so callers that await the result must handle null.
        /// </summary>
        public override Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, Character targetCharacterData)
        {
            if (base.EffectData.ActualValue == 2)
            {
                // The sound plays only when ConfigData allows effect sounds; the chat line is
                // posted either way.
                if (UserDataManager.ConfigData.IsAllowEffectSound)
                {
                    UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/dodge.mp3", false, questnotesWebSite.Utility.ActionUtility.GetSoundId(), 1.0, true, null);
                }
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", string.Format("{0}はクリティカルで抵抗した。", targetObject.ObjectData.DetailData.Name), SystemColors.System, null);
            }
            if (base.EffectData.ActualValue == 1)
            {
                if (UserDataManager.ConfigData.IsAllowEffectSound)
                {
                    UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/miss.mp3", false, questnotesWebSite.Utility.ActionUtility.GetSoundId(), 1.0, true, null);
                }
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", string.Format("{0}は抵抗した。", targetObject.ObjectData.DetailData.Name), SystemColors.System, null);
            }
            // Covers 0 and any negative value, so each of the codes 0, 1 and 2 posts exactly one
            // chat line.
            if (base.EffectData.ActualValue < 1)
            {
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", string.Format("{0}は抵抗に失敗した。", targetObject.ObjectData.DetailData.Name), SystemColors.System, null);
            }
            return null;
        }
    }
}
