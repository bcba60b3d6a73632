/*
 * Describes and applies an effect that adds damage to a target's Will. RunEffect computes the
 * amount from GetEffectValue, floors it at zero and tags it DamageWill in EffectData. ShowEffect
 * reads that stored ActualValue, so it must come after RunEffect; it adds the amount to the
 * character's DamageWill, capped at RevisionData.Will. When the effect text is visible, the Will
 * actually lost is logged to chat, shown over the board object and marked by a white flash.
 * ToString can end mid-sentence so that further effects can follow.
 */
using System.Windows.Media;
using questnotesWebSite.ServiceReference1;
using System.Threading.Tasks;
using System.Collections.Generic;
using questnotesWebSite.Controls;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Interface;
using questnotesWebSite.Enums;
using questnotesWebSite.Controls.Effect;

namespace questnotesWebSite.Effect
{
    /// <summary>
    /// Willダメージ効果
    /// </summary>
    [Description(@"対象のWillにダメージを与えます。")]
    [Header("Willダメージ")]
    [EditableControl(typeof(ElementalValueEffectControl))]
    public class DamageWillEffect : ElementalValueEffectBase
    {
        #region メソッド
        #region ToString
        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="support">サポート効果情報</param>
        /// <param name="isContinue">無限ループ防止</param>
        /// <returns>文字列</returns>
        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            string statusText = this.GetStatusText();
            string valueString = this.GetValueString(support);
            // isContinue swaps the closing: a full sentence ends in 与える。, while a chained one ends
            // in 与え、 so the next effect's text can continue it.
            string after = "える。";

            if(isContinue)
            {
                after = "え、";
            }

            return string.Format("{0}{1}　Willダメージを与{2}", statusText, valueString, after);
        }
        #endregion

        #region GetChainedText
        /// <summary>
        /// チェイン時に表示するメッセージを取得します。
        /// </summary>
        /// <returns>メッセージ</returns>
        public override string GetChainedText()
        {
            return "Willダメージを与えた場合、";
        }
        #endregion

        #region RunEffect
        /// <summary>
        /// データ処理
        /// </summary>
        /// <param name="currentData">実行中のデータ</param>
        /// <param name="action">実行するデータ</param>
        public override void RunEffect(IActionData currentData, ActionData action = null)
        {
            this.EffectData.ActualValue = this.GetEffectValue(currentData);
            // A negative computed value would lower DamageWill, so it is raised to 0. For example,
            // -3 becomes 0, while 4 stays 4.
            if(this.EffectData.ActualValue < 0)
            {
                this.EffectData.ActualValue = 0;
            }
            this.EffectData.ActualType = EffectType.DamageWill;
        }
        #endregion

        #region ShowEffect
        /// <summary>
        /// 画面演出
        /// </summary>
        /// <param name="actionOwner">処理を担当するキャラクターの名前</param>
        /// <param name="targetObject">効果の対象とされるコントロール</param>
        /// <param name="targetCharacterData">対象となるキャラクターのデータ</param>
        public override Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, Character targetCharacterData)
        {
            // The prior damage is kept so the loss reported below leaves out the part cut off by
            // the cap.
            var previousDamageWill = targetCharacterData.DamageWill;
            targetCharacterData.DamageWill += this.EffectData.ActualValue;

            // The damage is capped to RevisionData.Will before the text check, and the log and
            // popup show the Will actually lost.
            if (targetCharacterData.DamageWill > targetCharacterData.RevisionData.Will)
            {
                #region 限界値調整
                targetCharacterData.DamageWill = targetCharacterData.RevisionData.Will;
                #endregion
            }
            // For example, previous damage 8, a value of 5 and a Will of 10 give 13, which is
            // capped to 10, so 2 is reported.
            var lostWill = targetCharacterData.DamageWill - previousDamageWill;

            if (this.EffectData.IsVisibleEffectText)
            {
                #region ログ表示
                string name = targetObject.ObjectData.DetailData.Name;
                string message = string.Format("{0}は{1}のWillを失った", name, lostWill);
                var mainPage = MainPage.GetMainViewControl();
                mainPage.ChatChildWindow.AddContent("", message, SystemColors.System);
                #endregion

                // The popup shows the same lost amount as the log, using the effect's
                // ClientEffectType.
                targetObject.ShowMessage(lostWill.ToString(), this.EffectData.ClientEffectType);

                targetObject.Flash(Colors.White, false);
            }

            return null;
        }
        #endregion

        #region DamageWillEffect - コンストラクタ
        /// <summary>
        /// <see cref="DamageWillEffect"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public DamageWillEffect()
        {
        }
        #endregion
        #endregion
    }
}
