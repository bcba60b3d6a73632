/*
 * Reaction-timing effect that makes the action it answers fail. It does this by setting the action
 * data's hit result to Interrupt and recording an actual value of 1. It describes itself with a
 * fixed phrase, adds no chained text and has no visual display.
 */
using System.Threading.Tasks;
using questnotesWebSite.ServiceReference1;
using System.Collections.Generic;
using QuestNotesCommon.Attribute;
using QuestNotesCommon;
using QuestNotesCommon.Action;
using questnotesWebSite.Controls.Effect;
using questnotesWebSite.Attribute;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;

namespace questnotesWebSite.Effect
{
    /// <summary>
    /// 失敗効果です
    /// </summary>
    [EditableControl(typeof(NoArgumentEffectControl))]
    [Header("失敗")]
    [Description("アクションを失敗させます。")]
    public class InterruptEffect : EffectBase
    {
        public override EditableTimingType EditableTimingType
        {
            get { return EditableTimingType.Reaction; }
        }

        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            var continueText = "る。";
            // isContinue swaps the sentence ending for a comma so another clause can follow: true
            // gives 行動を失敗させ、 and false gives 行動を失敗させる。
            if (isContinue) continueText = "、";
            return string.Format("行動を失敗させ{0}", continueText);
        }

        public override string GetChainedText()
        {
            return "";
        }

        public override void RunEffect(IActionData currentData, ActionData actionData = null)
        {
            // Only actionData is used, and it must be supplied despite its null default;
            // currentData is ignored.
            actionData.HitResult = HitResult.Interrupt;

            //公式に依存しない
            EffectData.ActualValue = 1;
        }

        public override Task<bool> ShowEffect(string actionOwner, Controls.BoardObjectControl targetObject,
                                              Character targetCharacterData)
        {
            return null;
        }
    }
}
