/*
 * Reaction effect that decides whether the target dodges an incoming attack. RunEffect rolls dice,
 * adds the effect value and stores an outcome code in EffectData.ActualValue: 2 for a critical
 * dodge, 1 for a dodge and 0 for a failure. On success, every dodgeable effect of the attacking
 * action that is aimed at this target is marked as a miss. ShowEffect reads the code to play a
 * sound, if effect sounds are allowed, and to post a chat line.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Controls;
using questnotesWebSite.Manager;
using questnotesWebSite.Data;
using System.Threading.Tasks;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.Effect;

namespace questnotesWebSite.Effect
{
    [Header("回避")]
    [Description("回避判定を行います。")]
    [EditableControl(typeof(ValueEffectControl))]
    public class DodgeEffect : questnotesWebSite.Effect.ValueEffectBase
    {
        public override questnotesWebSite.Enums.EditableTimingType EditableTimingType { get { return Enums.EditableTimingType.Reaction; } }

        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            string status = GetStatusText();
            string valueString = GetValueString(support);

            string result = "する。";
            // isContinue replaces the full stop with a connective ending, so the next effect's
            // text can follow in the same sentence.
            if (isContinue)
            {
                result = "し、";
            }

            return string.Format("{0}{1}で回避判定{2}", status, valueString, result);
        }

        public override string GetChainedText()
        {
            return ("回避した場合、");
        }

        public override void RunEffect(IActionData currentData, ActionData actionData = null)
        {
            // Rolled on every call, even when the attack missed and the roll goes unused.
            int diceValue = DiceUtility.Roll(6, 3);
            // ActualValue first holds the numeric dodge bonus; the branches below overwrite it
            // with the outcome code.
            EffectData.ActualValue = GetEffectValue(currentData);

            // Only a hitting attack whose reacting data is not a fumble is checked. Otherwise
            // ActualValue is 0.
            if (QuestNotesCommon.Utility.ActionUtility.IsHit(actionData.HitResult) && currentData.HitResult != QuestNotesCommon.Action.HitResult.Fumble)
            {
                // A critical on the reacting data counts as a critical dodge.
                if (currentData.HitResult == QuestNotesCommon.Action.HitResult.Critical)
                {
                    EffectData.ActualValue = 2;
                }
                else if (actionData.HitResult != QuestNotesCommon.Action.HitResult.Critical && actionData.ActualHitValue < diceValue + EffectData.ActualValue)
                {
                    // Reached only when the attack is not a critical. For example, ActualHitValue
                    // 12 against a roll of 8 plus a bonus of 5 gives 12 < 13, so the dodge
                    // succeeds. A total of 12 against 12 fails.
                    EffectData.ActualValue = 1;
                }
                else
                {
                    // A critical attack always ends here unless the reacting data itself was a
                    // critical.
                    EffectData.ActualValue = 0;
                }

                //命中していて回避成功だったら
                if (EffectData.ActualValue > 0)
                {
                    //この対象への回避可能な効果を全て回避扱いにする。
                    int count = EffectUtility.RecurrenceChangeWithCount(actionData.EffectableData.EffectList, (e) =>
                    {
                        // Only effects that are marked IsDodgeable and aimed at this dodge's
                        // target character are changed; all others keep their hit result.
                        if (e.IsDodgeable && e.TargetCharacterId == this.EffectData.TargetCharacterId)
                        {
                            e.HitResult = QuestNotesCommon.Action.HitResult.Miss;
                            return true;
                        }
                        return false;
                    });

                    // A dodge that changed no effect is reported as a failure.
                    if (count == 0)
                    {
                        EffectData.ActualValue = 0;
                    }
                }
            }
            else
            {
                EffectData.ActualValue = 0;
            }
        }

        /// <summary>
        /// Always returns null. Outcomes 1 and 2 differ only in the sound file and the message
        /// wording.
        /// </summary>
        public override System.Threading.Tasks.Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, ServiceReference1.Character targetCharacterData)
        {
            if (EffectData.ActualValue == 2)
            {
                if (UserDataManager.ConfigData.IsAllowEffectSound)
                {
                    UserDataManager.SoundManager.Play(@"/questnotesWebSite;component/Sound/dodge.mp3", false, ActionUtility.GetSoundId());
                }
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", string.Format("{0}はクリティカルで回避した。", targetObject.ObjectData.DetailData.Name), Enums.SystemColors.System);
            }
            if (EffectData.ActualValue == 1)
            {
                if (UserDataManager.ConfigData.IsAllowEffectSound)
                {
                    UserDataManager.SoundManager.Play(@"/questnotesWebSite;component/Sound/miss.mp3", false, ActionUtility.GetSoundId());
                }
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", string.Format("{0}は回避した。", targetObject.ObjectData.DetailData.Name), Enums.SystemColors.System);
            }
            if (EffectData.ActualValue < 1)
            {
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", string.Format("{0}は回避に失敗した。", targetObject.ObjectData.DetailData.Name), Enums.SystemColors.System);
            }
            return null;
        }
    }
}
