using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QuestNotes.Tests.Start;
using QuestNotesCommon.Utility;
using QuestNotes.Tests.Account;
using questnotesWebSite;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Window;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;

namespace QuestNotes.Tests.BoardPlay
{
    /// <summary>
    /// Runs the action with the tasks the program starts on the pool (its workers, its background loads)
    /// held until the dispatcher's current work is done, as on a busy machine; afterwards they go to the pool at once.
    /// </summary>
    sealed class BusyMachine : System.Threading.Tasks.TaskScheduler
    {
        bool busy = true;

        public static void Run(System.Action action)
        {
            var machine = new BusyMachine();
            var task = new System.Threading.Tasks.Task(action);
            task.RunSynchronously(machine);
            machine.busy = false;
            task.GetAwaiter().GetResult();
        }

        protected override void QueueTask(System.Threading.Tasks.Task task)
        {
            System.Action run = () => System.Threading.ThreadPool.QueueUserWorkItem(_ => TryExecuteTask(task));
            if (busy) System.Windows.Deployment.Current.Dispatcher.BeginInvoke(run);
            else run();
        }

        protected override bool TryExecuteTaskInline(System.Threading.Tasks.Task task, bool queued) { return !queued && TryExecuteTask(task); }

        protected override System.Collections.Generic.IEnumerable<System.Threading.Tasks.Task> GetScheduledTasks() { return null; }
    }

    /// <summary>Scenarios to host and the board's clicks, for the play-on-the-board tests.</summary>
    static class BoardPlaySession
    {
        /// <summary>A board whose tiles are all walkable.</summary>
        public static BoardData Board(string id, string name, int width = 3, int height = 2)
        {
            var board = new BoardData { Id = id, Name = name, Size = new Point(width, height) };
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                    board.TipDataList.Add(new TipData { Location = new Point(x, y), Type = BoardTipType.Normal });
            return board;
        }

        /// <summary>An event that writes the text to the chat log.</summary>
        public static EventData Say(string id, string text)
        {
            var e = new EventData { Id = id };
            e.CommandList.Add(new MessageCommand { Type = questnotesWebSite.Command.MessageType.Log, Content = text });
            return e;
        }

        /// <summary>A tile at the point whose stepping on sends the character to the place (a board, a quest, an address).</summary>
        public static BoardData Portal(BoardData board, int x, int y, string to)
        {
            board.TipObjectList.Add(new CreateTipObjectCommand { LocationX = x.ToString(), LocationY = y.ToString(), BoardObject = new BoardObject { EnterEventId = "to " + to } });
            var e = new EventData { Id = "to " + to };
            e.CommandList.Add(new NavigateCommand { Destination = to });
            board.EventList.Add(e);
            return board;
        }

        /// <summary>A tile object at the point whose event opens the window (a notice board).</summary>
        public static BoardData Sign(BoardData board, int x, int y, WindowCommandType window)
        {
            var id = "open " + window;
            board.TipObjectList.Add(new CreateTipObjectCommand { LocationX = x.ToString(), LocationY = y.ToString(), BoardObject = new BoardObject { EventId = id } });
            var e = new EventData { Id = id };
            e.CommandList.Add(new WindowCommand { WindowCommandType = window });
            board.EventList.Add(e);
            return board;
        }

        /// <summary>Walks to the tile and clicks it again to use what stands there.</summary>
        public static void Use(MainViewControl view, int x, int y)
        {
            ClickTile(view, x, y);
            AppRunner.RunUntil(() => Piece(UsingCharacterId).Location == new Point(x, y));
            ClickTile(view, x, y);
        }

        static string UsingCharacterId { get { return ((Character)AppRunner.Get("UsingCharacter")).Id; } }

        /// <summary>Registers a user on the stand-in by the service's own calls (another player, here a quests' master) and signs it in.</summary>
        public static IdentifyToken OtherUser(string id)
        {
            GameServer.Server.Service.RegisterUser(id, "secret2", id + "@mail.test");
            return GameServer.Server.Service.Login(id, "secret2", id + "@0");
        }

        /// <summary>
        /// A second player (there is one client here): registered with a character through the service's own calls,
        /// signed in without a client of its own and put on the board alice stands on.
        /// </summary>
        public static IdentifyToken OtherPlayer(string id, string name)
        {
            var service = GameServer.Server.Service;
            var characterId = id + "@0";
            service.RegisterUser(id, "secret2", id + "@mail.test");
            service.RegisterCharacter(SerializeUtility.Serialize(new CharacterBase { Id = characterId, Name = name, Level = 1 }),
                SerializeUtility.Serialize(new PlayerCharacter { Id = characterId, HomePoint = GameSession.HomeUrl }), new System.Collections.ObjectModel.ObservableCollection<string>(), id, "secret2");
            var token = service.Login(id, "secret2", characterId);
            GameServer.Server.Store.FindUser(id).Callback = null;
            service.CharacterJoin(token, GameServer.Server.Store.FindCharacter("alice@0").Board.Id, 1, 1);
            var board = ((Character)AppRunner.Get("UsingCharacter")).Board;
            AppRunner.RunUntil(() => board.Character.Any(c => c.Id == characterId));
            return token;
        }

        /// <summary>The other player makes a party and invites alice, who accepts in the notice that asks her.</summary>
        public static void PartyWith(IdentifyToken other)
        {
            GameServer.Server.Service.CharacterCreateParty(other, "party");
            GameServer.Server.Service.CharacterInvite(other, "alice@0", InviteType.Party);
            Answer(true);
            AppRunner.RunUntil(() => ((Character)AppRunner.Get("UsingCharacter")).Party != null);
        }

        /// <summary>Serves a quest's scenario where the game's scenario storage keeps it.</summary>
        public static void HostQuest(string id, ScenarioData scenario)
        {
            GameSession.Host("http://scenario-storage.example/scenario/" + id, Xml(scenario));
        }

        /// <summary>Answers the newest notice window with OK or Cancel.</summary>
        public static void Answer(bool ok)
        {
            AppRunner.Press(AppRunner.Window<NotifyChildWindow>().FindName(ok ? "OKButton" : "CancelButton"));
        }

        /// <summary>Opens the system window from the board's button.</summary>
        public static SystemChildWindow OpenSystemWindow(MainViewControl view)
        {
            ClickIcon((IconButtonControl)Bar(view).FindName("buttonSystem"));
            return AppRunner.Window<SystemChildWindow>();
        }

        /// <summary>A scenario of the boards, entered on the first.</summary>
        public static ScenarioData Scenario(string id, params BoardData[] boards)
        {
            var scenario = new ScenarioData { Id = id, EntryBoardId = boards[0].Id };
            foreach (var b in boards) scenario.BoardDataList.Add(b);
            return scenario;
        }

        /// <summary>
        /// GameSession.EnterGame on the home scenario given. What a freshly started program does
        /// not have yet is dropped first: the static main view (the previous test's) and the count
        /// of requests made in the last 40 seconds and the windows the window manager keeps (the
        /// previous tests').
        /// </summary>
        public static MainViewControl Enter(ScenarioData home, System.Action beforeSelect = null)
        {
            var statics = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            typeof(MainPage).GetField("staticMainViewControl", statics).SetValue(null, null);
            questnotesWebSite.Manager.WindowManager.Windows.Clear();
            typeof(questnotesWebSite.Utility.AsyncUtility).GetField("time", statics).SetValue(null, System.DateTime.MinValue);
            return GameSession.EnterGame(homeScenario: Xml(home), beforeSelect: beforeSelect);
        }

        public static string Xml(ScenarioData scenario) { return SerializeUtility.Serialize(scenario); }

        /// <summary>Serves the scenario at the URL from the stand-in's HTTP side.</summary>
        public static void Host(string url, ScenarioData scenario)
        {
            GameSession.Host(url, Xml(scenario));
        }

        /// <summary>The text of the view's chat window.</summary>
        public static string ChatText(MainViewControl view)
        {
            var box = (RichTextBox)view.ChatChildWindow.FindName("linkTextBox");
            box.SelectAll();
            return box.Selection.Text;
        }

        /// <summary>Opens the travel window from the board's button.</summary>
        public static NavigateWindow OpenTravelWindow(MainViewControl view)
        {
            var before = PluginHost.OpenWindows.OfType<NavigateWindow>().LastOrDefault();
            ClickIcon((IconButtonControl)Bar(view).FindName("buttonNavigate"));
            NavigateWindow window = null;
            AppRunner.RunUntil(() => (window = PluginHost.OpenWindows.OfType<NavigateWindow>().LastOrDefault()) != before);
            return window;
        }

        static AutoCompleteBox PlaceBox(NavigateWindow window)
        {
            return (AutoCompleteBox)((UserControl)window.FindName("comboBoxExtend1")).FindName("myAutoCompleteBox1");
        }

        /// <summary>Types the place in the travel window and presses OK.</summary>
        public static void TravelTo(MainViewControl view, string url)
        {
            var window = OpenTravelWindow(view);
            PlaceBox(window).Text = url;
            AppRunner.Press(window.FindName("OKButton"));
        }

        /// <summary>Picks the place (home point or a bookmark) from the travel window's suggestions and presses OK.</summary>
        public static void TravelBy(MainViewControl view, System.Func<Favorite, bool> pick)
        {
            var window = OpenTravelWindow(view);
            var box = PlaceBox(window);
            box.SelectedItem = box.ItemsSource.Cast<Favorite>().First(pick);
            AppRunner.Press(window.FindName("OKButton"));
        }

        /// <summary>Clicks the link with the text in the chat window, once it is there.</summary>
        public static void ClickLink(MainViewControl view, string text)
        {
            var box = (RichTextBox)view.ChatChildWindow.FindName("linkTextBox");
            System.Windows.Documents.Hyperlink link = null;
            AppRunner.RunUntil(() => (link = box.Blocks.OfType<System.Windows.Documents.Paragraph>().SelectMany(p => p.Inlines).OfType<System.Windows.Documents.Hyperlink>()
                .LastOrDefault(h => h.Inlines.OfType<System.Windows.Documents.Run>().Any(r => r.Text == text))) != null);
            typeof(System.Windows.Documents.Hyperlink).GetMethod("RaiseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(link, null);
        }

        /// <summary>The board's button bar.</summary>
        public static UserControl Bar(MainViewControl view) { return (UserControl)view.FindName("utilityButtonMenu"); }

        /// <summary>Returns to the title from the system window, logs in again and selects the character; returns the new view once it shows a board.</summary>
        public static MainViewControl LeaveAndComeBack(MainViewControl view, string id = "alice", bool busy = false)
        {
            AppRunner.Press(OpenSystemWindow(view).FindName("buttonTitle"));
            var root = MainPage.GetLayoutRoot();
            AppRunner.RunUntil(() => root.Children.OfType<MainPage>().Any());
            MainViewControl fresh = null;
            System.Action comeBack = () =>
            {
                var page = root.Children.OfType<MainPage>().Last();
                fresh = GameSession.Play(page, GameSession.LogIn(page, id, "secret1"));
                AppRunner.RunUntil(() => fresh != null && BoardShown(fresh) != null && ((Control)fresh.FindName("mapContainer1")).IsEnabled);
            };
            if (busy) BusyMachine.Run(comeBack);
            else comeBack();
            return fresh;
        }

        /// <summary>The id of the board the view shows (null while none is loaded).</summary>
        public static string BoardShown(MainViewControl view)
        {
            var map = (UIElement)view.FindName("mapContainer1");
            var data = (BoardData)AppRunner.Get("BoardData");
            return map.Visibility == Visibility.Visible && data != null ? data.Id : null;
        }

        /// <summary>Waits until the view shows the board, ready to play on.</summary>
        public static bool WaitForBoard(MainViewControl view, string boardId)
        {
            return AppRunner.RunUntil(() => MainPage.GetMainViewControl() is MainViewControl v && BoardShown(v) == boardId && ((Control)v.FindName("mapContainer1")).IsEnabled);
        }

        /// <summary>The piece on the board of the object (character, item) with the id.</summary>
        public static BoardObjectControl Piece(string id)
        {
            return ((System.Collections.Generic.IEnumerable<BoardObjectControl>)AppRunner.Get("ObjectDataControlList")).FirstOrDefault(c => c.ObjectData.Id == id);
        }

        /// <summary>Clicks a tile of the board: the click goes up from the tile to the map's grid, as Silverlight routes it.</summary>
        public static void ClickTile(MainViewControl view, int x, int y)
        {
            var map = (MapViewControl)((UserControl)view.FindName("mapContainer1")).FindName("map1");
            var grid = (Grid)map.FindName("gridMap");
            var tip = grid.Children.OfType<BoardTipControl>().First(t => t.Location == new Point(x, y));
            var source = (UIElement)tip.FindName("rectangle");
            foreach (var name in new[] { "RaiseMouseLeftButtonDown", "RaiseMouseLeftButtonUp" })
                for (DependencyObject e = source; e != null; e = System.Windows.Media.VisualTreeHelper.GetParent(e))
                {
                    var args = new MouseButtonEventArgs { OriginalSource = source };
                    typeof(UIElement).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(e, new object[] { args });
                    if (args.Handled || e == grid) break;
                }
        }

        /// <summary>The element and everything under it.</summary>
        public static System.Collections.Generic.IEnumerable<DependencyObject> Descendants(DependencyObject element)
        {
            yield return element;
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(element); i++)
                foreach (var d in Descendants(System.Windows.Media.VisualTreeHelper.GetChild(element, i))) yield return d;
        }

        /// <summary>Clicks one of the view's icon buttons.</summary>
        public static void ClickIcon(IconButtonControl button)
        {
            AppRunner.Click((UIElement)button.FindName("imageIcon"));
        }
    }
}
