using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Data;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>Takes a signed-in user into the scenario editor: the master menu of the main view on a scenario of its own.</summary>
    static class EditorSession
    {
        public static MasterMenuControl Menu => (MasterMenuControl)MainPage.GetMainViewControl().FindName("masterMenu");

        /// <summary>Chooses an item of the master menu.</summary>
        public static void Choose(string item) => AppRunner.Click((UIElement)Menu.FindName(item));

        public static ScenarioData Scenario => (ScenarioData)AppRunner.Get("ScenarioData");

        /// <summary>The board data shown.</summary>
        public static BoardData Board => (BoardData)AppRunner.Get("BoardData");

        /// <summary>Answers the newest notice window with OK, once one is open.</summary>
        public static string AnswerNotice()
        {
            var notice = AppRunner.Window<NotifyChildWindow>();
            var text = notice.MessageContent;
            GameSession.AnswerNotice();
            return text;
        }

        /// <summary>Creates a scenario through the new-scenario window; returns the window once the scenario's entry board is shown.</summary>
        public static CreateNewChildWindow NewScenario(string name, string description = "")
        {
            var before = Scenario;
            Choose("menuNew");
            var window = AppRunner.Window<CreateNewChildWindow>();
            ((TextBox)window.FindName("textBoxName")).Text = name;
            ((TextBox)window.FindName("textBoxDescription")).Text = description;
            AppRunner.Press(window.FindName("OKButton"));
            var view = MainPage.GetMainViewControl();
            Assert.True(AppRunner.RunUntil(() => Scenario != before && ((UIElement)view.FindName("mapContainer1")).Visibility == Visibility.Visible
                && Board != null && Board.Id == Scenario.EntryBoardId));
            return window;
        }

        /// <summary>The text box bound to the member (the editors name their boxes by binding).</summary>
        public static TextBox Box(DependencyObject root, string path) => Find<TextBox>(root, t => t.GetBindingExpression(TextBox.TextProperty)?.ParentBinding.Path.Path == path);

        /// <summary>Chooses the kind of command in the command window and waits for its editor.</summary>
        public static FrameworkElement ChooseCommand<T>(CommandChildWindow window)
        {
            var kinds = (ComboBox)((FrameworkElement)window.FindName("editManagerControl1")).FindName("comboBoxType");
            kinds.SelectedItem = kinds.Items.OfType<T>().Single();
            Assert.True(AppRunner.RunUntil(() => window.CommandControl?.EditableDataPreview is T));
            return window.CommandControl;
        }

        /// <summary>The first element of the type under the root that matches.</summary>
        public static T Find<T>(DependencyObject root, System.Func<T, bool> match = null) where T : DependencyObject
        {
            if (root is T t && (match == null || match(t))) return t;
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(root); i++)
            {
                var found = Find(System.Windows.Media.VisualTreeHelper.GetChild(root, i), match);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The button under the root that shows the text.</summary>
        public static Button Button(DependencyObject root, string content) => Find<Button>(root, b => (b.Content as string) == content);

        /// <summary>Raises a mouse event of the element (MouseEnter, MouseLeftButtonDown, MouseRightButtonUp...) as if over the source; clicks is a press's click count.</summary>
        public static void Mouse(UIElement element, string name, object source = null, int clicks = 1)
        {
            var args = name == "MouseEnter" || name == "MouseLeave" || name == "MouseMove" ? new System.Windows.Input.MouseEventArgs() : new System.Windows.Input.MouseButtonEventArgs { ClickCount = clicks };
            args.OriginalSource = source ?? element;
            typeof(UIElement).GetMethod("Raise" + name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(element, new object[] { args });
        }

        /// <summary>The grid of tiles of the board shown.</summary>
        public static Grid Map => (Grid)((FrameworkElement)((FrameworkElement)MainPage.GetMainViewControl().FindName("mapContainer1")).FindName("map1")).FindName("gridMap");

        /// <summary>The face of the tile at the point (what the mouse is over).</summary>
        public static UIElement Tile(int x, int y)
            => (UIElement)Map.Children.OfType<BoardTipControl>().Single(t => t.Location == new Point(x, y)).FindName("rectangle");

        /// <summary>Clicks the tile at the point.</summary>
        public static void ClickTile(int x, int y)
        {
            Mouse(Map, "MouseLeftButtonDown", Tile(x, y));
            Mouse(Map, "MouseLeftButtonUp", Tile(x, y));
        }

        /// <summary>Chooses a tool of the board's tool bar (toggleButtonPointer, toggleButton, toggleButtonEraser, toggleButtonObject).</summary>
        public static void Tool(string name)
            => AppRunner.Click((UIElement)((FrameworkElement)MainPage.GetMainViewControl().FindName("utilityButtonMenu")).FindName(name));

        /// <summary>The program's one instance of a context menu (its static "instance").</summary>
        public static T ContextMenu<T>() where T : VIBlend.Silverlight.Controls.ContextMenu
            => (T)typeof(T).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);

        /// <summary>Chooses an item of an open context menu.</summary>
        public static void ChooseFrom(VIBlend.Silverlight.Controls.ContextMenu menu, string item)
        {
            Assert.True(menu.IsOpen);
            AppRunner.Click((UIElement)menu.FindName(item));
        }

        /// <summary>The stored file of the scenario (what the editor saved), as text; null when there is none.</summary>
        public static string StoredScenario(string id)
        {
            byte[] bytes;
            return GameServer.Server.Store.Files.TryGetValue(GameServer.Store.FileKey(new System.Uri("http://scenario-storage.example/scenario/" + id)), out bytes)
                ? System.Text.Encoding.UTF8.GetString(bytes) : null;
        }

        /// <summary>As EnterEditor, for a user that the test makes administrator once registered.</summary>
        public static MainViewControl EnterEditorAsAdministrator(string name = "Cave")
        {
            var page = GameSession.Start();
            GameSession.Host(GameSession.HomeUrl, GameSession.HomeScenario);
            GameSession.Register(page, "alice", "secret1");
            GameServer.Server.MakeAdministrator("alice");
            var select = GameSession.LogIn(page, "alice", "secret1");
            GameSession.CreateCharacter(select, 0, "Alice");
            if (PluginHost.OpenWindows.LastOrDefault() is NotifyChildWindow) GameSession.AnswerNotice();
            var list = (ListBox)select.FindName("listboxView");
            AppRunner.RunUntil(() => list.Items.Count == 3 && ((questnotesWebSite.Controls.SelectCharacterItem)list.Items[0]).Character != null);
            list.SelectedIndex = 0;
            AppRunner.Press(select.FindName("OKButton"));
            MainViewControl view = null;
            Assert.True(AppRunner.RunUntil(() => (view = MainPage.GetMainViewControl()) != null && ((UIElement)view.FindName("mapContainer1")).Visibility == Visibility.Visible));
            NewScenario(name);
            return view;
        }

        /// <summary>Enters the game and creates a scenario of the user's own; the editor's menu is then shown.</summary>
        public static MainViewControl EnterEditor(string name = "Cave")
        {
            var view = GameSession.EnterGame();
            NewScenario(name);
            return view;
        }
    }
}
