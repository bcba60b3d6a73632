/*
 * Holds one autocomplete entry: a display Value and three separate tallies, one for each
 * AutoCompleteType category. AddCount and RemoveCount pick the tally by type: Scenario moves
 * ScenarioCount, Board moves BoardCount and Event moves Count, and any other type changes nothing.
 * IsEmptyCount reports whether all three tallies are zero at once. ToString returns Value, so
 * lists that show the object as text display that string.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Enums;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Controls.CommandControl
{
    public class AutoCompleteItem
    {
        int count;
        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        string val;
        public string Value
        {
            get { return val; }
            set { val = value; }
        }

        int boardCount;
        public int BoardCount
        {
            get { return boardCount; }
            set { boardCount = value; }
        }

        int scenarioCount;
        public int ScenarioCount
        {
            get { return scenarioCount; }
            set { scenarioCount = value; }
        }

        public void AddCount(AutoCompleteType type)
        {
            if (type == AutoCompleteType.Scenario)
            {
                this.ScenarioCount++;
            }
            else if (type == AutoCompleteType.Board)
            {
                this.BoardCount++;
            }
            else if (type == AutoCompleteType.Event)
            {
                this.Count++;
            }
        }

        /// <summary>
        /// Decrements without a lower bound, so removing more often than adding makes a tally
        /// negative.
        /// </summary>
        public void RemoveCount(AutoCompleteType type)
        {
            if (type == AutoCompleteType.Scenario)
            {
                this.ScenarioCount--;
            }
            else if (type == AutoCompleteType.Board)
            {
                this.BoardCount--;
            }
            else if (type == AutoCompleteType.Event)
            {
                this.Count--;
            }
        }

        /// <summary>
        /// Tests for exact zero, so a tally of -1 keeps the item non-empty. Example: Count 0,
        /// BoardCount 1, ScenarioCount 0 gives false.
        /// </summary>
        public bool IsEmptyCount()
        {
            if (this.Count == 0 && this.BoardCount == 0 && this.ScenarioCount == 0)
            {
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            return this.Value;
        }
    }
}
