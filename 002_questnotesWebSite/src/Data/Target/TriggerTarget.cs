/*
 * Filters the target list to the characters for which the configured trigger fires. Each candidate
 * is passed, with the action data, to TriggerBase.IsTriggered. With no trigger set, the list is
 * left as it is.
 */
using System.Collections.Generic;
using System.Linq;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;
using System.Windows;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;
using QuestNotesCommon;
using System.Windows.Controls;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.Target;
using questnotesWebSite.Data.Trigger;
using questnotesWebSite.Interface;

namespace questnotesWebSite.Data.Target
{
    [HeaderAttribute("トリガー")]
    [DescriptionAttribute("様々な条件で判定し対象を絞ります。")]
    [EditableControl(typeof(TriggerTargetControl))]
    public class TriggerTarget : TargetBase
    {
        private TriggerBase _Trigger;
        [HeaderAttribute("トリガー")]
        [DescriptionAttribute("判定するためのトリガーを設定します。")]
        public TriggerBase Trigger
        {
            get { return _Trigger; }
            set { _Trigger = value; }
        }


        public override void SetTargetCharacter(ITargetResult targetResult, Character actor, ActionData actionData = null)
        {
            if (Trigger != null)
            {
                // The filter runs once over the list held on entry and replaces it with a new
                // list; TargetPoint is not changed.
                List<Character> targets = targetResult.TargetCharacters.Where(p => this.Trigger.IsTriggered(p, actionData)).ToList();
                targetResult.TargetCharacters = targets;
            }
        }


        public override string ToString()
        {
            if (Trigger != null)
                return Trigger.ToString();

            // With no trigger set, callers get null here rather than any text.
            return null;
        }


    }
}
