/*
 * Rolls dice from text and classifies totals. RollByText accepts either a plain count of six-sided
 * dice or the form countdmax, and rolls each die through Roll. Roll draws from the shared
 * UserDataManager.Random. GetDiceResult maps a total to a HitResult.
 */
using QuestNotesCommon.Action;
using questnotesWebSite.Manager;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace questnotesWebSite.Utility
{
    public static class DiceUtility
    {
        /// <summary>
        /// ｘｄｙ
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static List<int> RollByText(string text)
        {
            List<int> list = new List<int>();

            int count = 0;
            // A plain number rolls that many six-sided dice, e.g. "3" gives three values from 1 to
            // 6.
            if (int.TryParse(text, out count))
            {
                for (int i = 0; i < count; i++)
                {
                    list.Add(Roll(6, 1));
                }
            }
            else
            {
                // The greedy groups split at the last "d", e.g. "2d10" gives count "2" and max
                // "10". A missing or zero max becomes 6, and a non-numeric count leaves the list
                // empty.
                Regex regex = new Regex(@"(?<count>.*)d(?<max>.*)");
                var m = regex.Match(text);
                var counttext = m.Groups["count"].Value;
                var maxtext = m.Groups["max"].Value;
                int max = 0;
                int.TryParse(maxtext, out max);
                if (max == 0)
                {
                    max = 6;
                }
                if (int.TryParse(counttext, out count))
                {
                    for (int i = 0; i < count; i++)
                    {
                        list.Add(Roll(max, 1));
                    }
                }
            }

            return list;
        }

        public static int Roll(int maxValue,int count)
        {
            // Both arguments must lie in 1 to 99, otherwise the result is 0, e.g. "2d100" yields
            // [0,0].
            if(maxValue > 0 && maxValue < 100 && count < 100 && count > 0)
            {
                int value = 0;
                Random random = UserDataManager.Random;
                for (int i = 0; i < count; i++)
                {
                    // The upper bound of Next is exclusive, so adding 1 gives values from 1 to
                    // maxValue.
                    value += random.Next(1, maxValue + 1);
                }
                return value;
            }
            return 0;
        }
        public static HitResult GetDiceResult(int value)
        {
            // High totals count as fumbles and low totals as criticals, e.g. 18 gives Fumble, 3
            // gives Critical and 10 gives None.
            if (value >= 17)
            {
                return HitResult.Fumble;
            }
            if (value <= 4)
            {
                return HitResult.Critical;
            }

            return HitResult.None;
        }
    }
}
