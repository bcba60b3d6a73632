/*
 * Defines the effect check, whose editor text, local roll and result message all centre on
 * EffectData.ActualValue. RunEffect adds the difference of two rolls to ActualValue. When the
 * depended-on status has an opposite status, it also subtracts the target's bonus and a roll based
 * on the target's dice for that opposite. ShowEffect then reports success when ActualValue is at
 * least 1. ToString supplies the editor wording and adds a correction phrase when a value string
 * is present.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Enums;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Effect;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
namespace questnotesWebSite.Effect
{
    [Header("効果判定")]
    [Description("効果判定を行います。")]
    [EditableControl(typeof(ElementalValueEffectControl))]
    public class CheckEffect : ElementalValueEffectBase
    {
        /// <summary>
        /// このエフェクトを編集できるタイミングを表します。
        /// </summary>
        public override EditableTimingType EditableTimingType
        {
            // Available at every timing, so the check can be added regardless of the skill's
            // timing type.
            get { return EditableTimingType.All; }
        }

        /// <summary>
        /// スキルなどの補正値を考慮して編集可能なテキストを取得します。
        /// </summary>
        /// <param name="support">スキルなどの製図値を格納したハッシュセット。</param>
        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            string statusText = this.GetStatusText();

            // GetValueString folds in the support effects. An empty string means there is no
            // correction to mention, which gives the shorter phrase ending in a comma.
            string valueString = GetValueString(support);
            if (string.IsNullOrEmpty(valueString))
            {
                return string.Format("{0}効果判定し、", statusText);
            }

            return string.Format("{0}修正し、{1}効果判定し", valueString, statusText);
        }


        /// <summary>
        /// 効果を実行します。
        /// </summary>
        /// <param name="currentData">現在の状態を取得します。</param>
        /// <param name="actionData">サーバーの処理した効果の結果を格納するための行動の変数。</param>
        public override void RunEffect(IActionData currentData, ServiceReference1.ActionData actionData = null)
        {
            // Both rolls use the same arguments, and their difference is added. For example,
            // results of 12 and 9 add 3 to ActualValue.
            int dice1 = DiceUtility.Roll(6, 3);
            int dice2 = DiceUtility.Roll(6, 3);
            // ActualValue is added to, not replaced, so any value it already holds stays part of
            // the total.
            EffectData.ActualValue += (dice1 - dice2);

            Character target = ServiceDataManager.GetCharacter(currentData.TargetCharacterId);
            var opposite = ActionUtility.GetOppositeStatus(EffectData.DependencyStatus);
            // Statuses.None means there is no opposing status, so the target contributes nothing
            // to the check.
            if (opposite != Statuses.None)
            {
                // Example: a bonus of 2 and a roll of 4 lower ActualValue by 6 in total.
                EffectData.ActualValue -= target.GetStatusBonusValue(opposite);
                EffectData.ActualValue -= DiceUtility.Roll(6,target.GetStatusDice(opposite));
            }
        }

        /// <summary>
        /// 効果の結果を受信した際に使用するための表示テキストを表示します。
        /// </summary>
        /// <param name="actionOwner">この行動を実行した人のキャラクター名を設定します。</param>
        /// <param name="targetObject">ターゲットのオブジェクト。</param>
        /// <param name="targetCharacterData">試用のキャラクターの情報。</param>
        public override Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, Character targetCharacterData)
        {
            // When IsVisibleEffectText is false, nothing is posted to the chat.
            if (EffectData.IsVisibleEffectText)
            {
                // A value of 1 or more counts as success, so exactly 0 is a failure.
                if (EffectData.ActualValue >= 1)
                {
                    var message = string.Format("効果判定成功！");
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", message, SystemColors.System);
                }
                else
                {
                    var message = string.Format("効果判定失敗・・・");
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", message, SystemColors.System);
                }
            }

            return null;
        }
    }
}
