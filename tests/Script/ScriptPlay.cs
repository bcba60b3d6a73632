using System.Linq;
using System.Windows;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using QuestNotesCommon.Utility;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;

namespace QuestNotes.Tests.Script
{
    /// <summary>Enters the game on a home board whose events hold the commands under test.</summary>
    static class ScriptPlay
    {
        public static EventData Event(string id, params BaseCommand[] commands)
        {
            var ev = new EventData { Id = id };
            foreach (var c in commands) ev.CommandList.Add(c);
            return ev;
        }

        /// <summary>The home scenario: one 3x2 board with the events, the first run when the board is entered.</summary>
        public static ScenarioData Scenario(params EventData[] events)
        {
            var board = new BoardData { Id = "board:1", Name = "Home", Size = new Point(3, 2) };
            foreach (var e in events) board.EventList.Add(e);
            if (events.Length > 0) board.EnterEvent = events[0].Id;
            var scenario = new ScenarioData { Id = "home", EntryBoardId = board.Id };
            scenario.BoardDataList.Add(board);
            return scenario;
        }

        /// <summary>Enters the game on the scenario's entry board; its enter event starts.</summary>
        public static MainViewControl Enter(ScenarioData scenario, System.Action beforeSelect = null)
        {
            return GameSession.EnterGame(homeScenario: SerializeUtility.Serialize(scenario), beforeSelect: beforeSelect);
        }

        public static MainViewControl Enter(params EventData[] events) => Enter(Scenario(events));
    }
}
namespace QuestNotes.Tests.Script
{
    static class Debugging
    {
        public static string Errors() => string.Join("\n----\n", System.Windows.PluginHost.OpenWindows.OfType<questnotesWebSite.Window.ErrorWindow>().Select(w => w.Error?.ToString()));
    }
}
