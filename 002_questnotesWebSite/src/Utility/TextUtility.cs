/*
 * Expands the scripting markers used in scenario text into values: invoker arguments, scalar
 * variables, indexed variable collections and typed variable getters, all looked up for the
 * scenario held by an EventInvoker. ReplaceAllSpecialText drives the work, running the replacement
 * passes in a fixed order and recursing until the text stops changing or ten nested passes are
 * done, so markers produced by a substitution are expanded too. It appends an end marker before
 * the first pass so that patterns needing a following character can match at the end of the text,
 * and it hides escaped percent signs until the last step. Smaller helpers substitute names, strip
 * table separators and format dice expressions.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using questnotesWebSite.Manager;
using QuestNotesCommon.Utility;
using questnotesWebSite.Data;
using questnotesWebSite.ServiceReference1;
using QuestNotesCommon.Variable;
using questnotesWebSite.Command.VariableSetter;
using questnotesWebSite.Command;

namespace questnotesWebSite.Utility
{
    public static class TextUtility
    {
        /// <summary>
        /// Appended at depth 0 and removed at the end; it gives ReplaceVariable the trailing
        /// character its pattern needs, and it ends getter and snippet names, which run until a
        /// backslash.
        /// </summary>
        private const string EndMarkerText = @"\:";
        /// <summary>
        /// Takes the place of each escaped percent sign (\%) while passes run; it holds no percent
        /// sign, so the snippet patterns skip it, and the final step turns it into a plain %, e.g.
        /// "50\%" ends as "50%".
        /// </summary>
        private const string EscapeSpecialText = @"\percent";

        public static string ReplaceCollection(string text)
        {
            return text.Replace(QuestNotesCommon.TextData.TableSeparater, "");
        }

        /// <summary>
        /// \n becomes the character name and \t the target name; the target defaults to empty, so
        /// \t is simply removed when none is given.
        /// </summary>
        public static string ReplaceName(string text, string characterName, string targetName = "")
        {
            return text.Replace(@"\n", characterName).Replace(@"\t", targetName);
        }

        private static string replaceEventInvokerVariable(string baseText, EventInvoker eventInvoker)
        {
            // Both spellings of the argument marker take the invoker's Argument.
            var res = baseText.Replace("@argument", eventInvoker.Argument)
                              .Replace(@"\e[argument]", eventInvoker.Argument);

            return res;
        }

        public static string ReplaceAllSpecialTextForVariable(string baseText, EventInvoker eventInvoker)
        {
            // A bare name such as hp becomes %hp, so that ReplaceVariableSnippet resolves it as a
            // variable; text already starting with @, % or a backslash is passed through
            // unchanged.
            if (!baseText.StartsWith("@") && !baseText.StartsWith("%") && !baseText.StartsWith(@"\"))
            {
                baseText = "%" + baseText;
            }

            return ReplaceAllSpecialText(baseText, eventInvoker);
        }

        public static string ReplaceAllSpecialText(this string baseText, EventInvoker eventInvoker, int deep = 0)
        {
            if (!string.IsNullOrEmpty(baseText))
            {
                var res = baseText;
                if (deep == 0)
                {
                    res += EndMarkerText;
                }

                res = res.Replace(@"\%", EscapeSpecialText);
                res = replaceEventInvokerVariable(res, eventInvoker);

                // Collection forms run before the scalar forms so their index brackets are
                // consumed first; ReplaceVariableSnippet also skips any text that still holds a
                // bracket.
                res = ReplaceVariableCollection(res, eventInvoker);
                res = ReplaceVariableCollectionSnippet(res, eventInvoker);
                res = ReplaceVariable(res, eventInvoker);

                res = ReplaceVarialbeGetter(res, eventInvoker);

                res = ReplaceVariableSnippet(res, eventInvoker);

                // At depth 0 the appended end marker makes res differ from baseText unless
                // substitutions happen to offset it, so normally at least one more pass runs. An
                // unchanged pass means every marker is expanded, so the escape and the end marker
                // are undone.
                if (baseText == res)
                {
                    res = res.Replace(EscapeSpecialText, "%");
                    return res.Replace(EndMarkerText, "");
                }
                else
                {
                    // Recursion stops after ten nested passes and returns the text as it then
                    // stands, which bounds markers that keep expanding into further markers.
                    if(deep < 10)
                    return ReplaceAllSpecialText(res,eventInvoker,deep + 1);
                    else
                        return res;
                }
            }
            return baseText;
        }
        
        private static string ReplaceVarialbeGetter(string baseText, EventInvoker invoker)
        {
            var variableList=EditableUtility.GetVariableList();

            // Names are joined into a regex alternation in reverse order; Aggregate without a seed
            // needs at least one variable in the list.
            var variableListString=variableList.Select(p => p.VariableName).Aggregate((p,s)=>s +"|"+  p);

            // A text like \item[sword].count, where item is a listed name, gives variable item,
            // argument sword and type count; the argument is optional, and the type runs until a
            // backslash, caret or whitespace.
            Regex regex = new Regex(@"\\(?<variable>(" + variableListString  + @"))(\[(?<argument>([^\[])*?)\])?\.(?<type>[^\\^\s]+)");

            var res = baseText;

            var matchs = regex.Matches(baseText);
            foreach (Match item in matchs)
            {
                string type = item.Groups["type"].Value;

                // The argument is expanded against the current user scenario, not the invoker's
                // scenario.
                var arg=ReplaceAllSpecialText(item.Groups["argument"].Value);
                var variable=variableList.Where(p=>p.VariableName == item.Groups["variable"].Value).FirstOrDefault();
                if (variable != null)
                {
                    // A fresh object of the matched variable's own runtime type is built from the
                    // type and argument, and its consumer computes the value for this invoker.
                    var getter =Activator.CreateInstance(variable.GetType(),new object[]{type,arg}) as VariableSetterBase;

                    var consumer = ConsumerUtility.GetConsumer<VariableConsumerBase, IVariableGetter>(getter);

                    var variableText = consumer.GetValue(invoker);

                    res = res.Replace(item.Value, variableText);
                }

            }

            return res;
        }

        public static string ReplaceAllSpecialText(string baseText, string scenarioId)
        {
            if (!string.IsNullOrEmpty(baseText))
            {
                // The new invoker carries only the scenario id, so its other fields keep their
                // defaults.
                var invoker = new EventInvoker();
                invoker.ScenarioId = scenarioId;
                return ReplaceAllSpecialText(baseText, invoker);
            }
            return baseText;
        }

        public static string ReplaceAllSpecialText(string baseText)
        {
            var scenarioId = UserDataManager.ScenarioData.Id;
            return ReplaceAllSpecialText(baseText, scenarioId);
        }

        public static string ReplaceVariableCollection(string baseText, EventInvoker invoker)
        {
            var scenario = UserDataManager.GetCharacterScenario(invoker.ScenarioId);

            Regex regex = new Regex(@"\\(v|variable)\[(?<variable>([^\[^\]])+?)\]\[(?<index>([^\[])*?)\]");

            var res = baseText;

            var matchs = regex.Matches(baseText);
            foreach (Match item in matchs)
            {
                var index = item.Groups["index"].Value;
                // The index is expanded first, so it may be a snippet; e.g. \v[items][%pos] with
                // pos set to 1 takes the second element.
                var indexText = ReplaceAllSpecialText(index, invoker.ScenarioId);

                int indexNum = 0;
                // An index that doesn't parse as an integer leaves the marker untouched; an
                // unknown collection or an out-of-range index removes it, e.g. index 3 on a
                // three-element collection gives empty text.
                if (int.TryParse(indexText, out indexNum))
                {
                    var variableCollection = VariableUtility.GetVariableCollectionData(item.Groups["variable"].Value, invoker);

                    if (variableCollection != null && indexNum >= 0 && variableCollection.Count() > indexNum)
                    {
                        res = res.Replace(item.Value, variableCollection[indexNum]);
                    }
                    else
                    {
                        res = res.Replace(item.Value, "");
                    }
                }
            }

            return res;
        }

        public static string ReplaceVariable(string baseText, EventInvoker invoker)
        {
            // The name ends at the first ] and one more character, not [, must follow; it is
            // captured as end and put back. This is why the end marker is appended: \v[hp] at the
            // very end of the text would otherwise not match.
            Regex regex = new Regex(@"\\(v|variable)\[(?<variable>([^\[])+?)\](?<end>[^\[])");

            var res = baseText;

            var matchs = regex.Matches(baseText);
            foreach (Match item in matchs)
            {
                var variable = VariableUtility.GetVariableData(item.Groups["variable"].Value, invoker);

                if (variable == null)
                {
                    variable = "";
                }

                res = res.Replace(item.Value, variable+item.Groups["end"].Value);
            }

            return res;
        }

        public static string ReplaceVariableCollectionSnippet(string baseText, EventInvoker invoker)
        {
            var scenario = UserDataManager.GetCharacterScenario(invoker.ScenarioId);

            // Same as the \v collection form but for %name[index]; the name stops at [, backslash,
            // caret or whitespace, and the index is parsed as written rather than expanded first.
            Regex regex = new Regex(@"\%(?<variable>([^\[^\\^\s])+)\[(?<index>([^\[])*?)\]");

            var res = baseText;

            var matchs = regex.Matches(baseText);
            foreach (Match item in matchs)
            {
                var index = item.Groups["index"].Value;

                int indexNum = 0;
                if (int.TryParse(index, out indexNum))
                {
                    var variableCollection = VariableUtility.GetVariableCollectionData(item.Groups["variable"].Value, invoker);

                    if (variableCollection != null && indexNum >= 0 && variableCollection.Count() > indexNum)
                    {
                        res = res.Replace(item.Value, variableCollection[indexNum]);
                    }
                    else
                    {
                        res = res.Replace(item.Value, "");
                    }
                }
            }

            return res;

        }

        private static string ReplaceVariableSnippet(string baseText, EventInvoker invoker)
        {
            // Any [ left anywhere in the text blocks this pass, so %name snippets wait until the
            // bracketed markers are gone.
            if (!baseText.Contains("["))
            {
                var scenario = UserDataManager.GetCharacterScenario(invoker.ScenarioId);

                // The name runs until a backslash, caret or whitespace, so in %hp\: the end marker
                // ends it; names without a value become empty text.
                Regex regex = new Regex(@"\%(?<variable>([^\\^\s])+)");

                var res = baseText;

                var matchs = regex.Matches(baseText);
                foreach (Match item in matchs)
                {
                    var variable = VariableUtility.GetVariableData(item.Groups["variable"].Value, invoker);

                    if (variable == null)
                    {
                        variable = "";
                    }

                    res = res.Replace(item.Value, variable);
                }

                return res;                         
            }
            return baseText;
        }

        /// <summary>
        /// Traces: dice 2, value 3 gives "2d + 3"; dice 1, value -2 gives "1d -2"; dice 0, value 5
        /// gives " + 5", or " 5" when hasSignOnlyValue is false; both zero give empty text.
        /// </summary>
        public static string GetDiceValueText(int dice,int value,bool hasSignOnlyValue=true)
        {
            var text = "";
            if (dice != 0)
            {
                text += dice.ToString()+"d";
            }
            if (value != 0)
            {
                if (dice != 0 || hasSignOnlyValue)
                {
                    if (value > 0)
                    {
                        text += " +";
                    }
                }
                text +=" "+ value.ToString();
            }

            return text;
        }

        public static bool IsSpecialText(string text)
        {
            // Only @ and % prefixes count here, whereas ReplaceAllSpecialTextForVariable also
            // accepts a leading backslash.
            if (text.StartsWith("@") || text.StartsWith("%"))
            {
                return true;
            }
            return false;
        }

    }
}
