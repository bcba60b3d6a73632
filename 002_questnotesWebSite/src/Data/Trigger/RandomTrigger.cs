/*
 * Implements a chance-based trigger. The Percent text, after special-text replacement, is parsed
 * as an integer and compared against a random roll from 0 to 99. The result is inverted when the
 * trigger is a counter trigger.
 */
using System;
using questnotesWebSite.Controls.Trigger;
using QuestNotesCommon.Attribute;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Attribute;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using System.Windows;
using questnotesWebSite.Utility;
using System.Windows.Interactivity;
using questnotesWebSite.Interface;

namespace questnotesWebSite.Data.Trigger
{
    [Header("確率")]
    [Description("確率で判定します。")]
    [EditableControl(typeof(RandomTriggerControl))]
    public class RandomTrigger : TriggerBase
    {
        [Header("パーセント"), Description("指定した数値％の確率を判定します。"), CommandControlMember(CommandControlMemberType.Text)]
        public string Percent { get; set; }

        public override bool IsTriggered(Character actor, IActionData actionData = null)
        {
            string percent = TextUtility.ReplaceAllSpecialText(this.Percent, UserDataManager.ScenarioData.Id);
            int percentValue = 0;
            // Text that does not parse as an integer counts as not firing.
            if (int.TryParse(percent, out percentValue))
            {
                Random rand = new Random();
                // The roll is 0–99, so a value of 30 fires on rolls 0–29 (30 of 100). A value of 0
                // or less never fires, and 100 or more always fires.
                int number = rand.Next(100);
                if (percentValue > number)
                {
                    return !IsCounterTrigger;
                }
            }
            return IsCounterTrigger;
        }

        public override string ToString()
        {
            return string.Format("{0}%{1}場合", this.Percent, this.getConnectString());
        }
    }
}
