/*
 * Implements a round-count trigger that fires on rounds of the form A·x+B. A (EveryCount) and B
 * (StartCount) are read as text that may contain special text, and the current round comes from
 * the main view's tactics window. Unparsable values count as not firing, and IsCounterTrigger
 * inverts the outcome.
 */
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
    [Header("ラウンド")]
    [Description("現在のラウンド数で判定します。")]
    [EditableControl(typeof(RoundTriggerControl))]
    public class RoundTrigger : TriggerBase
    {
        [Header("A"), Description("Ax+Bラウンドを条件にします。"), CommandControlMember(CommandControlMemberType.Text)]
        public string EveryCount { get; set; }

        [CommandControlMember(CommandControlMemberType.Text), Description("Ax+Bラウンドを条件にします。"), Header("B")]
        public string StartCount { get; set; }

        /// <summary>
        /// The defaults of A=1 and B=0 fire on every round from 0 onward.
        /// </summary>
        public RoundTrigger()
        {
            EveryCount = "1";
            StartCount = "0";
        }

        public override bool IsTriggered(Character actor, IActionData actionData = null)
        {
            string everyCount = TextUtility.ReplaceAllSpecialText(this.EveryCount, UserDataManager.ScenarioData.Id);
            string startCount = TextUtility.ReplaceAllSpecialText(this.StartCount, UserDataManager.ScenarioData.Id);
            int everyCountValue = 0;
            int startCountValue = 0;
            if (int.TryParse(everyCount, out everyCountValue) && int.TryParse(startCount, out startCountValue))
            {
                // Example: with A=3 and B=2, round 8 gives 6, which divides by 3 and is positive,
                // so it fires. Round 7 gives 5 and does not fire. With B=4, round 1 gives −3,
                // which passes the modulo check but is rejected by the inner check.
                int currentNumber = MainPage.GetMainViewControl().TacticsWindow.Round - startCountValue;
                // When A is 0, the || short-circuits before the modulo, which would otherwise
                // throw DivideByZeroException.
                if (everyCountValue == 0 || (currentNumber % everyCountValue == 0))
                {
                    // Rounds from B onward reach here; with A of 0 only round B itself fires.
                    if (currentNumber == 0 || (everyCountValue != 0 && currentNumber > 0))
                    {
                        return !IsCounterTrigger;
                    }
                }
            }
            return IsCounterTrigger;
        }

        public override string ToString()
        {
            return string.Format("ラウンドが{0} x + {1}{2}場合", this.EveryCount, this.StartCount, this.getConnectString());
        }
    }
}
