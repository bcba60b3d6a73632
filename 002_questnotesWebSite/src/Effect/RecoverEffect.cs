/*
 * A recovery effect that restores HP, where HP loss is tracked as DamageHP on the character.
 * RunEffect computes the amount and caps it at the target's current DamageHP. ShowEffect then
 * subtracts that stored amount. When the effect text is visible, ShowEffect also plays a sound,
 * adds a chat line and pops the number over the board object. RunEffect must run before
 * ShowEffect, because ShowEffect reads EffectData.ActualValue.
 */
using System.Collections.Generic;
using System.Windows.Media;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Effect;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using System.Threading.Tasks;
using _ActionData = questnotesWebSite.ServiceReference1.ActionData;

namespace questnotesWebSite.Effect
{
    /// <summary>
    /// 効果: 回復
    /// </summary>
    [HeaderAttribute ("回復")]
    [DescriptionAttribute ("対象のHPを回復させます。")]
    [EditableControl (typeof (ElementalValueEffectControl))]
    public class RecoverEffect : ElementalValueEffectBase
    {
        /// <summary>
        /// 文字列に変換します。
        /// </summary>
        /// <param name="support">補正一覧</param>
        /// <param name="isContinue">最後の文言として存在するか否か</param>
        /// <returns>文章</returns>
        public override string ToString (IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            // The result joins the status text, the value text and an ending. The ending is "する。"
            // for the last clause and "し、" when another clause follows, as in "{status}{value}
            // 回復し、".
            string status = this.GetStatusText ();
            string value = this.GetValueString (support);
            string continueText = "する。";
            if (isContinue)
            {
                continueText = "し、";
            }

            return string.Format (
                "{0}{1} 回復{2}",
                status, value, continueText
            );
        }

        /// <summary>
        /// This text is placed before an effect that is chained on this recovery.
        /// </summary>
        public override string GetChainedText ()
        {
            return "回復した場合、";
        }


        /// <summary>
        /// 効果を適用する
        /// </summary>
        /// <param name="currentData">各データ</param>
        /// <param name="action">行動データ</param>
        public override void RunEffect (IActionData currentData, _ActionData action = null)
        {
            // The amount computed from currentData is stored in EffectData, where ShowEffect later
            // reads it.
            this.EffectData.ActualValue = this.GetEffectValue (currentData);

            Character targetCharacter = ServiceDataManager.GetCharacter (currentData.TargetCharacterId);
            // This caps the amount at the current damage. With DamageHP 30 and a computed 50, 30 −
            // 50 < 0, so ActualValue becomes 30 and ShowEffect leaves DamageHP at 0.
            if (targetCharacter.DamageHP - this.EffectData.ActualValue < 0)
            {
                this.EffectData.ActualValue = targetCharacter.DamageHP;
            }

            // ActualType is set only after the value is final.
            this.EffectData.ActualType = EffectType.Recover;
        }

        /// <summary>
        /// 効果を演出をを実際に表示する
        /// </summary>
        /// <returns>すべての処理が終了したか否か</returns>
        /// <param name="actionOwner">行動定義所有者名</param>
        /// <param name="targetObject">対象とするオブジェクト</param>
        /// <param name="targetCharacterData">対象とするキャラクターデータ</param>
        public override Task<bool> ShowEffect (
            string actionOwner,
            BoardObjectControl targetObject,
            Character targetCharacterData)
        {
            // The HP change is applied before the IsVisibleEffectText check, so an effect without
            // visible text still heals.
            targetCharacterData.DamageHP -= this.EffectData.ActualValue;

            if (this.EffectData.IsVisibleEffectText)
            {
                // The sound plays only when the configuration allows effect sounds.
                if (UserDataManager.ConfigData.IsAllowEffectSound)
                {
                    UserDataManager.SoundManager.Play (
                        "/questnotesWebSite;component/Sound/recover.mp3",
                        false,
                        ActionUtility.GetSoundId (),
                        1.0,
                        true);
                }

                // The chat line names the target and shows the capped amount, not the uncapped
                // computed value.
                string message = string.Format (
                                     "{0}は{1}回復した",
                                     targetObject.ObjectData.DetailData.Name,
                                     this.EffectData.ActualValue);
                MainPage.GetMainViewControl ().ChatChildWindow.AddContent (
                    "",
                    message,
                    SystemColors.System);

                // The popup shows the same capped value, styled by ClientEffectType.
                targetObject.ShowMessage (this.EffectData.ActualValue.ToString (), this.EffectData.ClientEffectType);
                targetObject.Flash (Colors.White, false);
            }
            return null;
        }
    }
}
