/*
 * Parses a query string that begins with '?' into a dictionary whose names and values are
 * lower-cased.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace questnotesWebSite.Utility
{
    public class QueryStringHelper
    {
        public static Dictionary<string, string> ParseQueryString(string queryString)
        {
            Dictionary<string, string> queryCollection = new Dictionary<string, string>();

            // Each repeat of nv captures one pair, so the n and v capture lists line up by index;
            // "?A=1&b=X" gives a→1 and b→x. Values are not URL-decoded, and a string without '?'
            // gives an empty dictionary.
            string reg = @"\?(?<nv>(?<n>[^=]*)=(?<v>[^&]*)[&]?)*";
            Regex regex = new Regex(reg, RegexOptions.ExplicitCapture);
            var match = regex.Match(queryString);
            for (int i = 0; i < match.Groups["nv"].Captures.Count; i++)
            {
                // The first occurrence of a name wins; a later repeat, in any letter case, is
                // ignored.
                if (!queryCollection.ContainsKey(match.Groups["n"].Captures[i].Value.ToLower()))
                {
                    queryCollection.Add(match.Groups["n"].Captures[i].Value.ToLower(), match.Groups["v"].Captures[i].Value.ToLower());
                }
            }

            return queryCollection; 
        }
    }
}
