/*
 * Item-drop effect. RunEffect sets the effect's actual value to 1. When that value is above zero,
 * ShowEffect plays a tip sound and, if this client is the board event notifier, sends the service
 * a GetDropEffectMessage with the acting and target character IDs. ToString supplies the console
 * wording.
 */
using System.Threading.Tasks;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;
using System.Collections.Generic;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;
using questnotesWebSite.Attribute;
using QuestNotesCommon.Attribute;
using System.Windows;
using questnotesWebSite.Controls.Effect;
using questnotesWebSite.Interface;
using QuestNotesCommon.Message;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;

namespace questnotesWebSite.Effect
{
    /// <summary>
    /// 作成したエフェクト
    /// </summary>
    [Header("アイテム取得")]
    [Description("対象からアイテムを取得します。")]
    [EditableControl(typeof(NoArgumentEffectControl))]
    public class GetDropEffect : EffectBase
    {
        /// <summary>
        /// コンソールに表示する効果の説明
        /// </summary>
        public override string ToString(IEnumerable<SupportEffect> supportEffects = null, bool isContinue = false)
        {
            string str = "する。";
            // isContinue swaps the closing 'する。' for 'し、' so that a chained description reads on
            // into the next effect.
            if (isContinue)
                str = "し、";
            return string.Format("アイテム取得判定{0}", str);
        }

        public override string GetChainedText()
        {
            return "";
        }

        public override void RunEffect(IActionData currentData, ActionData actionData = null)
        {
            EffectData.ActualValue = 1;
        }

        public override Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, Character targetCharacterData)
        {
            // Nothing is shown while ActualValue is zero or below, e.g. before RunEffect has run.
            if (EffectData.ActualValue > 0)
            {
                UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/tips.mp3", false, ActionUtility.GetSoundId(), 1d, true);

                if (UserDataManager.IsBoardEventNotifier)
                {
                    var msg = new GetDropEffectMessage();
                    msg.CharacterId = actionOwner;
                    // targetCharacterData must be non-null whenever the message is sent.
                    msg.TargetId = targetCharacterData.Id;
                    UserDataManager.QuestNotesClient.SendMessage(msg, true);
                }
            }

            // Returns null rather than a Task, so a caller awaiting it must check for null first.
            return null;
        }
    }
}
