/*
 * Effect that tests a trigger and records the outcome as 1 (met) or 0 (not met) in
 * EffectData.ActualValue. The trigger travels serialized in EffectData.Tag: SetEffect reads it
 * back and DataReflect writes it. RunEffect clears Tag after evaluating, so the result is stored
 * without the serialized trigger. ShowEffect posts a chat message to the main view whenever the
 * recorded value is not 1.
 */
using System;
using System.Collections.Generic;
using questnotesWebSite.Attribute;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Utility;
using System.Threading.Tasks;
using questnotesWebSite.Enums;
using questnotesWebSite.Controls.Effect;
using questnotesWebSite.Data.Trigger;

namespace questnotesWebSite.Effect
{
    /// <summary>
    /// トリガーエフェクト
    /// </summary>
    [EditableControl(typeof(TriggerEffectControl))]
    [HeaderAttribute("トリガー")]
    [DescriptionAttribute("トリガーの判定を行います。")]
    public class TriggerEffect : EffectBase
    {
        public override EditableTimingType EditableTimingType
        {
            get
            {
                // Offered for every timing.
                return EditableTimingType.All;
            }
        }

        /// <summary>
        /// トリガー
        /// </summary>
        [DescriptionAttribute("条件とするトリガーを設定します。")]
        [HeaderAttribute("トリガー")]
        public TriggerBase Trigger { get; set; }

        protected override void SetEffect()
        {
            // A null or empty Tag leaves Trigger as it was.
            if (String.IsNullOrEmpty(EffectData.Tag) == false)
            {
                Trigger = SerializeUtility.Deserialize<TriggerBase>(EffectData.Tag);
            }
        }

        public override void DataReflect()
        {
            EffectData.Tag = SerializeUtility.Serialize(Trigger);
        }

        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            if (Trigger != null)
            {
                // Ends with an ideographic comma after the trigger text; with no trigger the
                // result is empty.
                return Trigger.ToString() + "、";
            }
            else return "";
        }

        public override void RunEffect(IActionData currentData, ActionData actionData = null)
        {
            // The owner comes from the current action's character ID and is passed with actionData
            // to IsTriggered.
            var owner = ServiceDataManager.GetCharacter(currentData.CharacterId);

            //トリガーが満たすかどうか。
            if (Trigger != null)
            {
                if (Trigger.IsTriggered(owner,actionData))
                {
                    EffectData.ActualValue = 1;
                }
                else
                {
                    EffectData.ActualValue = 0;
                }
            }
            else
            {
                // No trigger counts as not met.
                EffectData.ActualValue = 0;
            }
            // After this, a later SetEffect on the same data finds no trigger to restore.
            EffectData.Tag = null;
        }

        public override Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, Character targetCharacterData)
        {
            // Any value other than 1 shows the message, including 0 from a failed or missing
            // trigger.
            if (EffectData.ActualValue != 1)
            {
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", String.Format("条件があいません。"),SystemColors.System);
            }
            return null;
        }
    }
}
