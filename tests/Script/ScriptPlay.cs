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

        /// <summary>A board of floor tiles with the events, the first run when the board is entered.</summary>
        public static BoardData Board(string id, string name, int width, int height, params EventData[] events)
        {
            var board = new BoardData { Id = id, Name = name, Size = new Point(width, height) };
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    board.TipDataList.Add(new TipData { Location = new Point(x, y), Type = questnotesWebSite.Enums.BoardTipType.Normal });
            foreach (var e in events) board.EventList.Add(e);
            if (events.Length > 0) board.EnterEvent = events[0].Id;
            return board;
        }

        /// <summary>The home scenario: its boards, the first the entry board.</summary>
        public static ScenarioData Scenario(params BoardData[] boards)
        {
            var scenario = new ScenarioData { Id = "home", EntryBoardId = boards[0].Id };
            foreach (var b in boards) scenario.BoardDataList.Add(b);
            return scenario;
        }

        /// <summary>The home scenario of one 3x2 board with the events.</summary>
        public static ScenarioData Scenario(params EventData[] events) => Scenario(Board("board:1", "Home", 3, 2, events));

        /// <summary>
        /// Enters the game on the scenario's entry board; its enter event starts. The home scenario is
        /// the game's own (its master "questnotes"), so that commands meant for quests run there too.
        /// </summary>
        public static MainViewControl Enter(ScenarioData scenario, System.Action beforeSelect = null)
        {
            return Play(SerializeUtility.Serialize(scenario), () =>
            {
                GameServer.Server.Store.Scenarios.Add(new questnotesWebSite.ServiceReference1.Scenario { Id = GameSession.HomeUrl, Url = GameSession.HomeUrl, Name = "Home", MasterId = "questnotes",
                    GlobalVariable = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.GlobalVariable>() });
                beforeSelect?.Invoke();
            });
        }

        public static MainViewControl Enter(params EventData[] events) => Enter(Scenario(events));

        /// <summary>Enters the game on a quest that the character is on (a creator's scenario, kept where the game keeps quests).</summary>
        public static MainViewControl EnterQuest(ScenarioData quest, System.Action beforeSelect = null)
        {
            quest.Id = "quest:1";
            return Play(GameSession.HomeScenario, () =>
            {
                GameSession.Host("http://scenario-storage.example/scenario/quest:1", SerializeUtility.Serialize(quest));
                GameServer.Server.Store.Scenarios.Add(new questnotesWebSite.ServiceReference1.Scenario { Id = "quest:1", Name = "Quest", MasterId = "bob",
                    GlobalVariable = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.GlobalVariable>() });
                GameServer.Server.Store.FindCharacter("alice@0").PlayerCharacter.CurrentScenarioId = "quest:1";
                beforeSelect?.Invoke();
            });
        }

        /// <summary>
        /// Enters the game and waits until the character stands on the board, in the store and in the new
        /// main view. An event left waiting by an earlier test in this process is not the new session's
        /// (a new process starts without one).
        /// </summary>
        static MainViewControl Play(string homeScenario, System.Action beforeSelect)
        {
            AppRunner.Set("CurrentEventInvoker", null);
            var earlier = questnotesWebSite.MainPage.GetMainViewControl();
            GameSession.EnterGame(homeScenario: homeScenario, beforeSelect: beforeSelect);
            var ok = AppRunner.RunUntil(() => questnotesWebSite.MainPage.GetMainViewControl() != earlier && GameServer.Server.Store.FindCharacter("alice@0")?.Board != null
                && ((questnotesWebSite.ServiceReference1.Character)AppRunner.Get("UsingCharacter"))?.Board?.Character != null && AppRunner.Get("BoardData") != null, 30000);
            Xunit.Assert.True(ok);
            return questnotesWebSite.MainPage.GetMainViewControl();
        }

        /// <summary>The host page's script runs the event, through the object the program registered for it.</summary>
        public static void PageRunsEvent(string eventId)
        {
            var bridge = System.Windows.Browser.HtmlPage.GetScriptableObject("ScriptableObject");
            bridge.GetType().GetMethod("InvokeEvent").Invoke(bridge, new object[] { eventId });
            AppRunner.RunUntil(() => false, 0);
        }

        /// <summary>
        /// A second player (there is one client here): registered with a character through the service's own calls
        /// and signed in without a client of its own.
        /// </summary>
        public static questnotesWebSite.ServiceReference1.IdentifyToken OtherPlayer(string id, string name)
        {
            var service = GameServer.Server.Service;
            var characterId = id + "@0";
            service.RegisterUser(id, "secret2", id + "@mail.test");
            service.RegisterCharacter(SerializeUtility.Serialize(new questnotesWebSite.ServiceReference1.CharacterBase { Id = characterId, Name = name, Level = 1 }),
                SerializeUtility.Serialize(new questnotesWebSite.ServiceReference1.PlayerCharacter { Id = characterId, HomePoint = GameSession.HomeUrl }),
                new System.Collections.ObjectModel.ObservableCollection<string>(), id, "secret2");
            var token = service.Login(id, "secret2", characterId);
            GameServer.Server.Store.FindUser(id).Callback = null;
            return token;
        }

        /// <summary>A player's callback that keeps the names of the server's pushes to it, and hands each on to its client's, when it has one.</summary>
        public class Heard : System.Reflection.DispatchProxy
        {
            public readonly System.Collections.Concurrent.ConcurrentQueue<string> Names = new System.Collections.Concurrent.ConcurrentQueue<string>();
            questnotesWebSite.ServiceReference1.IQuestNotesServiceCallback client;

            public static Heard By(string userId)
            {
                var user = GameServer.Server.Store.FindUser(userId);
                var heard = (Heard)(object)Create<questnotesWebSite.ServiceReference1.IQuestNotesServiceCallback, Heard>();
                heard.client = user.Callback;
                user.Callback = (questnotesWebSite.ServiceReference1.IQuestNotesServiceCallback)heard;
                return heard;
            }

            protected override object Invoke(System.Reflection.MethodInfo method, object[] args)
            {
                Names.Enqueue(method.Name);
                return client == null ? null : method.Invoke(client, args);
            }
        }

        /// <summary>Declines tutorials when the game first asks about them.</summary>
        public static void AnswerTutorialPrompt()
        {
            // Each tutorial met before the answer asks again.
            while (AppRunner.Window<questnotesWebSite.NotifyChildWindow>(500) is questnotesWebSite.NotifyChildWindow prompt && prompt.MessageContent == "チュートリアルを表示しますか？")
                AppRunner.Press(prompt.FindName("CancelButton"));
        }

        /// <summary>The chat window's lines.</summary>
        public static System.Collections.Generic.List<string> Chat(MainViewControl view) => Social.SocialSession.Lines(view.ChatChildWindow).ToList();

        /// <summary>The character in use.</summary>
        public static questnotesWebSite.ServiceReference1.Character Me => (questnotesWebSite.ServiceReference1.Character)AppRunner.Get("UsingCharacter");

        /// <summary>Answers the newest notice window, which must say the message, with OK or Cancel.</summary>
        public static void Answer(string message, bool ok = true)
        {
            var window = AppRunner.Window<questnotesWebSite.NotifyChildWindow>();
            Xunit.Assert.Equal(message, window.MessageContent);
            AppRunner.Press(window.FindName(ok ? "OKButton" : "CancelButton"));
        }
    }
}
