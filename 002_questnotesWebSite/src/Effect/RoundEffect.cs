/*
 * Round-end effect: RunEffect appends every effect in EffectData.ChainedEffect to
 * ActionManager.RoundEffect, and the effect is editable at all timing types. It shows nothing
 * itself, and its console text is only the 'at round end,' lead-in.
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
using questnotesWebSite.Controls;

namespace questnotesWebSite.Effect
{
    /// <summary>
    /// 作成したエフェクト
    /// </summary>
    [Header("ラウンド")]
    [EditableControl(typeof(NoArgumentEffectControl))]
    [Description("ラウンド終了時に効果を与えます。")]
    public class RoundEffect : EffectBase
    {
        public override questnotesWebSite.Enums.EditableTimingType EditableTimingType
        {
            get
            {
                return EditableTimingType.All;
            }
        }

        /// <summary>
        /// コンソールに表示する効果の説明
        /// </summary>
        public override string ToString(IEnumerable<SupportEffect> supportEffects = null, bool isContinue = false)
        {
            return string.Format("ラウンド終了時に、");
        }

        public override void RunEffect(IActionData currentData, ActionData actionData = null)
        {
            // Nothing is deduplicated, so running the effect twice adds the chained effects twice.
            foreach(var an in EffectData.ChainedEffect)
            {
                ActionManager.RoundEffect.Add(an);
            }
        }

        public override Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, Character targetCharacterData)
        {
            // Returns null rather than a Task.
            return null;
        }
    }
}
