/*
 * Defines three effects that recover SP, AP and Will, each following the same two-step pattern.
 * RunEffect computes the amount through the base class, caps it at the target character's current
 * damage for that stat, and records the effect type. ShowEffect reads that ActualValue, so it must
 * run afterwards; it subtracts the value from the given character's damage. When effect text is
 * visible, ShowEffect also plays a sound, posts a chat message, and shows a number and a white
 * flash on the board object. ToString and GetChainedText produce the Japanese description text.
 */
using System.Collections.Generic;
using QuestNotesCommon.Attribute;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Controls.Effect;
using System.Windows.Resources;
using questnotesWebSite.Manager;
using questnotesWebSite.Controls;
using questnotesWebSite.Utility;
using System.Threading.Tasks;
using System.Windows.Media;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Effect
{
    [EditableControl(typeof(ElementalValueEffectControl))]
    [Header("SP回復")]
    [Description("対象のSPを回復させます。")]
    public class RecoverSpEffect : ElementalValueEffectBase
    {
        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            string statusText = GetStatusText();
            string valueString = GetValueString(support);
            // isContinue selects "し、" to continue into the next effect's text, or "する。" to end the
            // sentence.
            string continueText = isContinue ? "し、" : "する。";
            return string.Format("{0}{1} SPを回復{2}", statusText, valueString, continueText);
        }

        public override string GetChainedText()
        {
            return string.Format("SPを回復した場合、");
        }

        public override void RunEffect(IActionData currentData, ActionData action = null)
        {
            EffectData.ActualValue = GetEffectValue(currentData);
            Character targetCharacter = ServiceDataManager.GetCharacter(currentData.TargetCharacterId);
            // Caps recovery at the damage taken. With DamageSP 5 and a computed value of 8, 5 − 8
            // < 0, so ActualValue becomes 5 and damage ends at 0 rather than −3.
            if (targetCharacter.DamageSP - EffectData.ActualValue < 0)
            {
                EffectData.ActualValue = targetCharacter.DamageSP;
            }
            EffectData.ActualType = EffectType.RecoverSP;
        }

        public override Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, Character targetCharacterData)
        {
            // The damage change is applied whether or not effect text is visible; only the
            // feedback below depends on that flag.
            targetCharacterData.DamageSP -= EffectData.ActualValue;

            // targetObject is used only inside this block, so it must be non-null when
            // IsVisibleEffectText is set.
            if (EffectData.IsVisibleEffectText)
            {
                if (UserDataManager.ConfigData.IsAllowEffectSound)
                {
                    // The sound plays only when the user's config allows effect sounds, and it
                    // uses an id from ActionUtility.
                    UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/recover.mp3", false, ActionUtility.GetSoundId());
                }
                string message = string.Format("{0}は{1}のSPを回復した", targetObject.ObjectData.DetailData.Name, EffectData.ActualValue);
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", message, SystemColors.System);
                // Shows the recovered amount over the board object, styled by the effect's
                // ClientEffectType.
                targetObject.ShowMessage(EffectData.ActualValue.ToString(), EffectData.ClientEffectType);
                targetObject.Flash(Colors.White, false);
            }
            // Nothing is awaited for this effect; the method returns null instead of a task.
            return null;
        }
    }

    /// <summary>
    /// Same pattern as the SP effect, applied to DamageAP and EffectType.RecoverAP.
    /// </summary>
    [EditableControl(typeof(ElementalValueEffectControl))]
    [Description("対象のAPを回復させます。")]
    [Header("AP回復")]
    public class RecoverApEffect : ElementalValueEffectBase
    {
        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            string statusText = GetStatusText();
            string valueString = GetValueString(support);
            string continueText = isContinue ? "し、" : "する。";
            return string.Format("{0}{1} APを回復{2}", statusText, valueString, continueText);
        }

        public override string GetChainedText()
        {
            return string.Format("APを回復した場合、");
        }

        public override void RunEffect(IActionData currentData, ActionData action = null)
        {
            EffectData.ActualValue = GetEffectValue(currentData);

            Character targetCharacter = ServiceDataManager.GetCharacter(currentData.TargetCharacterId);
            // Example: with DamageAP 0, any positive value makes this negative, so ActualValue
            // becomes 0 and nothing is recovered.
            if (targetCharacter.DamageAP - EffectData.ActualValue < 0)
            {
                EffectData.ActualValue = targetCharacter.DamageAP;
            }

            EffectData.ActualType = EffectType.RecoverAP;
        }

        public override Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, Character targetCharacterData)
        {
            // Subtracts from the character passed in, not from the one looked up by id in
            // RunEffect.
            targetCharacterData.DamageAP -= EffectData.ActualValue;

            if (EffectData.IsVisibleEffectText)
            {
                if (UserDataManager.ConfigData.IsAllowEffectSound)
                {
                    UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/recover.mp3", false, ActionUtility.GetSoundId());
                }
                string message = string.Format("{0}は{1}のAPを回復した", targetObject.ObjectData.DetailData.Name, EffectData.ActualValue);
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", message, SystemColors.System);
                targetObject.ShowMessage(EffectData.ActualValue.ToString(), EffectData.ClientEffectType);
                targetObject.Flash(Colors.White, false);
            }
            
            return null;
        }
    }

    /// <summary>
    /// Same pattern again, applied to DamageWill and EffectType.RecoverWill.
    /// </summary>
    [EditableControl(typeof(ElementalValueEffectControl))]
    [Header("Will回復")]
    [Description("対象のWillを回復させます。")]
    public class RecoverWillEffect : ElementalValueEffectBase
    {
        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            string statusText = GetStatusText();
            string valueString = GetValueString(support);
            string continueText = isContinue ? "し、" : "する。";
            return string.Format("{0}{1} Willを回復{2}", statusText, valueString, continueText);
        }

        public override string GetChainedText()
        {
            return string.Format("Willを回復した場合、");
        }

        public override void RunEffect(IActionData currentData, ActionData action = null)
        {
            EffectData.ActualValue = GetEffectValue(currentData);
            Character targetCharacter = ServiceDataManager.GetCharacter(currentData.TargetCharacterId);
            // A value equal to DamageWill, such as 4 against 4, is not capped because 4 − 4 is 0,
            // not below zero. Both the capped and uncapped paths bring damage to exactly 0.
            if (targetCharacter.DamageWill - EffectData.ActualValue < 0)
            {
                EffectData.ActualValue = targetCharacter.DamageWill;
            }
            EffectData.ActualType = EffectType.RecoverWill;
        }

        public override Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, Character targetCharacterData)
        {
            // Like the SP and AP versions, this relies on the ActualValue set by RunEffect for the
            // same effect data.
            targetCharacterData.DamageWill -= EffectData.ActualValue;

            if (EffectData.IsVisibleEffectText)
            {
                if (UserDataManager.ConfigData.IsAllowEffectSound)
                {
                    UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/recover.mp3", false, ActionUtility.GetSoundId());
                }
                string message = string.Format("{0}は{1}のWillを回復した", targetObject.ObjectData.DetailData.Name, EffectData.ActualValue);
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", message, SystemColors.System);
                targetObject.ShowMessage(EffectData.ActualValue.ToString(), EffectData.ClientEffectType);
                targetObject.Flash(Colors.White, false);
            }
            return null;
        }
    }
}
