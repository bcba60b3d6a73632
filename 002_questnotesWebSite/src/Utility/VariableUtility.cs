/*
 * Reads and writes named event variables across four scopes in a fixed order. The first is the
 * scenario's own VariableManager, then the board of the character in use, then the character's
 * scenario record, and last the given EventInvoker. Reads return the value from the first scope
 * that has one. Writes go to the first scope that already holds the variable, and otherwise go to
 * the invoker, where the id "@return" sets ReturnValue instead. IsSuitableComparison expands
 * special text on both sides and then compares them as text for equality or as numbers for
 * ordering. Every method except IsSuitableComparison finds the character scenario by the current
 * ScenarioData.Id.
 */
using System.Windows.Controls;
using System.Collections.ObjectModel;
using QuestNotesCommon.Utility;
using questnotesWebSite.Command;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using System.Windows.Interactivity;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Windows.Resources;

namespace questnotesWebSite.Utility
{
    public static class VariableUtility
    {
        public const string NoLocker = "@nolock";
        /// <summary>
        /// When no other scope holds the variable, the setters send a value for this id to
        /// invoker.ReturnValue.
        /// </summary>
        public const string Return = "@return";

        //static メソッド-----------------------------------------------------

        static public string GetVariableData(string id, EventInvoker invoker=null)
        {
            // The checks follow scope order. An empty string counts as missing here, so lookup
            // moves on to the next scope.
            CharacterScenario ccscenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            string value = ccscenario.Scenario.VariableManager.GetVariableData(id);
            if (!string.IsNullOrEmpty(value)) { return value; }
            string value1 = UserDataManager.UsingCharacter.Board.VariableManager.GetVariableData(id);
            if (!string.IsNullOrEmpty(value1)) { return value1; }
            string value2 = ccscenario.VariableManager.GetVariableData(id);
            if (!string.IsNullOrEmpty(value2)) { return value2; }
            // The invoker scope is checked only when an invoker is given. If no scope has a
            // non-empty value, the result is null.
            if (invoker != null)
            {
                string value3 = invoker.VariableManager.GetVariableData(id);
                if (!string.IsNullOrEmpty(value3))
                {
                    return value3;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses HasVariableData instead of a non-empty test, so a collection that exists with empty
        /// content still ends the search in its scope.
        /// </summary>
        static public ObservableCollection<string> GetVariableCollectionData(string id, EventInvoker invoker = null)
        {
            CharacterScenario ccscenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            if (ccscenario.Scenario.VariableManager.HasVariableData(id))
            {
                return ccscenario.Scenario.VariableManager.GetVariableCollectionData(id);
            }
            else if (UserDataManager.UsingCharacter.Board.VariableManager.HasVariableData(id))
            {
                return UserDataManager.UsingCharacter.Board.VariableManager.GetVariableCollectionData(id);
            }
            else if (ccscenario.VariableManager.HasVariableData(id))
            {
                return ccscenario.VariableManager.GetVariableCollectionData(id);
            }
            else if (invoker != null)
            {
                // If an invoker is given, its result is returned as is, even when the variable is
                // not there. The empty collection below is returned only when no invoker is given.
                return invoker.VariableManager.GetVariableCollectionData(id);
            }
            return new ObservableCollection<string>();
        }

        static public bool IsSuitableComparison(EventInvoker eventInvoker, string variableId, string value, questnotesWebSite.Enums.ComparisonOperator comparisonOperator)
        {
            string scenarioId = eventInvoker.ScenarioId;
            CharacterScenario ccscenario = UserDataManager.GetCharacterScenario(scenarioId);
            // From here on, replacedVariableId is the expanded left-hand value that is compared,
            // not the variable name.
            var replacedVariableId = TextUtility.ReplaceAllSpecialTextForVariable(variableId, eventInvoker);
            var replacedValue = TextUtility.ReplaceAllSpecialText(value, eventInvoker);

            bool isParseableValue = true;
            double valueValue;
            if (!double.TryParse(replacedValue.ToString(), out valueValue))
            {
                isParseableValue = false;
            }
            // Tries to read the left side as a serialized list so that an empty collection can be
            // detected.
            var serializedVariable = SerializeUtility.DeserializeList<string>(replacedVariableId);
            if (isParseableValue)
            {
                // When the right side is numeric, an empty left side or an empty list counts as
                // "0". For example, an unset variable compared Equal to "0" gives true.
                if (string.IsNullOrEmpty(replacedVariableId) || (serializedVariable != null && serializedVariable.Count == 0))
                {
                    replacedVariableId = "0";
                }
            }
            else
            {
                // When the right side is not numeric, an empty list becomes "" so it matches empty
                // text.
                if (serializedVariable != null && serializedVariable.Count == 0)
                {
                    replacedVariableId = "";
                }
            }

            // Equality is plain string comparison, so "1" and "1.0" are not equal. The result is
            // true when the string match agrees with whether the operator is Equal.
            if (comparisonOperator == Enums.ComparisonOperator.Equal || comparisonOperator == Enums.ComparisonOperator.NotEqual)
            {
                if ((replacedVariableId == replacedValue.ToString()) == (comparisonOperator == Enums.ComparisonOperator.Equal))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // The ordering operators need both sides to parse as doubles. If either side
                // fails, the result is false.
                double variableValue;
                if (!double.TryParse(replacedVariableId.ToString(), out variableValue))
                {
                    isParseableValue = false;
                }
                if (isParseableValue)
                {
                    // The left side is the variable and the right side is the value, so with 5 and
                    // 3 and a greater-than operator, MathUtility compares 5 against 3.
                    bool isSuitable = MathUtility.IsSuitableComparison(variableValue, valueValue, comparisonOperator);
                    if (isSuitable)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// This setter tests for null, not for empty. A variable holding an empty string in an
        /// earlier scope still takes the write, even though GetVariableData skips it.
        /// </summary>
        static public void SetVariableData(string id, object newValue, EventInvoker invoker = null)
        {
            CharacterScenario ccscenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            string value = ccscenario.Scenario.VariableManager.GetVariableData(id);
            string value1 = UserDataManager.UsingCharacter.Board.VariableManager.GetVariableData(id);
            string value2 = ccscenario.VariableManager.GetVariableData(id);
            if (value != null)
            {
                ccscenario.Scenario.VariableManager.SetVariableData(id, newValue);
            }
            else if (value1 != null)
            {
                UserDataManager.UsingCharacter.Board.VariableManager.SetVariableData(id, newValue);
            }
            else if (value2 != null) 
            {
                ccscenario.VariableManager.SetVariableData(id, newValue);
            }
            else if (invoker != null) 
            {
                if (id == Return)
                {
                    // newValue must not be null, because ToString is called on it.
                    invoker.ReturnValue = newValue.ToString();
                }
                else
                {
                    invoker.VariableManager.SetVariableData(id, newValue);
                }
            }
        }

        /// <summary>
        /// Unlike SetVariableData, this setter skips scopes whose stored text is null or empty.
        /// </summary>
        static public void SetVariableCollectionData(string id, ObservableCollection<string> newValue, EventInvoker invoker = null)
        {
            CharacterScenario ccscenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            string value = ccscenario.Scenario.VariableManager.GetVariableData(id);
            string value1 = UserDataManager.UsingCharacter.Board.VariableManager.GetVariableData(id);
            string value2 = ccscenario.VariableManager.GetVariableData(id);
            if (!string.IsNullOrEmpty(value))
            {
                ccscenario.Scenario.VariableManager.SetVariableCollectionData(id, newValue);
            }
            else if (!string.IsNullOrEmpty(value1))
            {
                UserDataManager.UsingCharacter.Board.VariableManager.SetVariableCollectionData(id, newValue);
            }
            else if (!string.IsNullOrEmpty(value2))
            {
                ccscenario.VariableManager.SetVariableCollectionData(id, newValue);
            }
            else if (invoker != null) 
            {
                if (id == Return)
                {
                    // A collection written to "@return" is stored in ReturnValue as serialized
                    // list text.
                    var serializedValue = SerializeUtility.SerializeList(newValue);
                    invoker.ReturnValue = serializedValue;
                }
                else
                {
                    invoker.VariableManager.SetVariableCollectionData(id, newValue);
                }
            }
        }

        /// <summary>
        /// A negative index is ignored. Otherwise the collection is padded with "" until the index
        /// exists. For example, with a count of 2 and an index of 4, the loop adds 3 items, giving
        /// a count of 5, and then item 4 is set. When the index is already inside the collection,
        /// no padding is added.
        /// </summary>
        static public void SetVariableCollectionData(string id, int index, object newValue, EventInvoker invoker = null)
        {
            if (index < 0) { return; }
            ObservableCollection<string> value = GetVariableCollectionData(id, invoker);
            for (int n = 0, count = value.Count; n <= index - count; n++)
            {
                value.Add("");
            }
            value[index] = newValue.ToString();
        }

        /// <summary>
        /// Only the first three scopes are checked. When the first two hold no non-empty value, the
        /// flag goes to the character's scenario manager, whether or not the variable is there. The
        /// invoker is never used.
        /// </summary>
        static public void ChangeVariableEdited(string id, bool isEdited)
        {
            CharacterScenario ccscenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);   
            string value = ccscenario.Scenario.VariableManager.GetVariableData(id);
            string value1 = UserDataManager.UsingCharacter.Board.VariableManager.GetVariableData(id);
            if (!string.IsNullOrEmpty(value))
            {
                ccscenario.Scenario.VariableManager.ChangeVariableEdited(id, isEdited);
            }
            else if (!string.IsNullOrEmpty(value1))
            {
                UserDataManager.UsingCharacter.Board.VariableManager.ChangeVariableEdited(id, isEdited);
            }
            else
            {
                ccscenario.VariableManager.ChangeVariableEdited(id, isEdited);
            }
        }
    }
}
