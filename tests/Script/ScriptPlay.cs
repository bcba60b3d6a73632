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

        /// <summary>
        /// Enters the game on the scenario's entry board; its enter event starts. The home scenario is
        /// the game's own (its master "questnotes"), so that commands meant for quests run there too.
        /// </summary>
        public static MainViewControl Enter(ScenarioData scenario, System.Action beforeSelect = null)
        {
            return GameSession.EnterGame(homeScenario: SerializeUtility.Serialize(scenario), beforeSelect: () =>
            {
                GameServer.Server.Store.Scenarios.Add(new questnotesWebSite.ServiceReference1.Scenario { Id = GameSession.HomeUrl, Url = GameSession.HomeUrl, Name = "Home", MasterId = "questnotes",
                    GlobalVariable = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.GlobalVariable>() });
                beforeSelect?.Invoke();
            });
        }

        public static MainViewControl Enter(params EventData[] events) => Enter(Scenario(events));

        /// <summary>The chat window's lines.</summary>
        public static System.Collections.Generic.List<string> Chat(MainViewControl view)
        {
            var box = (System.Windows.Controls.RichTextBox)view.ChatChildWindow.FindName("linkTextBox");
            return box.Blocks.OfType<System.Windows.Documents.Paragraph>()
                .Select(p => string.Concat(p.Inlines.OfType<System.Windows.Documents.Run>().Select(r => r.Text))).ToList();
        }
    }
}
namespace QuestNotes.Tests.Script
{
    static class Debugging
    {
        public static string Errors() => string.Join("\n----\n", System.Windows.PluginHost.OpenWindows.OfType<questnotesWebSite.Window.ErrorWindow>().Select(w => w.Error?.ToString()));
    }
}
