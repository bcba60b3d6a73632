/*
 * Holds period settings: a recovery action, a round count with dice, a dependent status and a
 * required value. ToString renders only the round part as a Japanese phrase.
 */
using QuestNotesCommon.Enums;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Data
{
    public class ConditionPeriod
    {
        public Skill RecoverAction { get; set; }
        public int? Round { get; set; }
        public int RoundDice { get; set; }
        public Statuses DependencyStatus { get; set; }
        public int? RequireValue { get; set; }

        public ConditionPeriod()
        {
            RecoverAction = null;
            Round = null;
            DependencyStatus = Statuses.None;
            RequireValue = null;

        }

        public override string ToString()
        {
            if (Round != null || RoundDice != 0)
            {
                // A fixed 0 rounds with no dice gives the number-less "until end of round" phrase.
                // Any other case formats dice and count through GetDiceValueText, with a null
                // Round treated as 0. For example, RoundDice 1 with Round null formats dice 1 and
                // value 0.
                if (RoundDice == 0 && Round != null && Round.Value == 0)
                {
                    return "ラウンド終了時まで、";
                }
                else
                {
                    return string.Format("{0}ラウンド終了時まで、", TextUtility.GetDiceValueText(RoundDice, Round.GetValueOrDefault(), hasSignOnlyValue: false));
                }
            }

            // Neither a round count nor dice is set, so no period text is produced.
            return "";
        }
    }

}
