/*
 * Effect that retargets an action: it copies the current action's location and target character
 * onto the given action data.
 */
using System;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls;
using questnotesWebSite.Manager;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;
using System.Windows.Browser;
using System.Collections.Generic;
using questnotesWebSite.Utility;
using System.Windows;
using questnotesWebSite.Data;
using questnotesWebSite.Effect;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace questnotesWebSite.Effect
{
    [Header("効果のターゲット変更")]
    [Description("効果のターゲットを変更します。")]
    public class TargetChangeEffect : EffectBase
    {
        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            // The only format argument is empty, so the result is just the literal suffix,
            // whatever support and isContinue are.
            return string.Format("{0}" + "に", new object[] { string.Empty });
        }

        /// <summary>
        /// actionData is dereferenced directly, so callers must pass it despite its null default.
        /// ActualValue is fixed at 1.
        /// </summary>
        public override void RunEffect(Interface.IActionData currentData, ActionData actionData = null)
        {
            actionData.LocationX = currentData.LocationX;
            actionData.LocationY = currentData.LocationY;

            EffectData.ActualValue = 1;

            actionData.TargetCharacterId = currentData.TargetCharacterId;
        }

        public override System.Threading.Tasks.Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, Character targetCharacterData)
        {
            // No visual step: returns null instead of a task.
            return null;
        }

    }
}
