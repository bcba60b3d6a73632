using System.Windows;
using System.Windows.Controls;
using questnotesWebSite;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;
using questnotesWebSite.Controls;
using System.Linq;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Account
{
    /// <summary>Starts the game server's stand-in and the program, and takes a user through the login page's windows.</summary>
    static class GameSession
    {
        public static MainPage Start()
        {
            GameServer.Server.Start();
            // As in a new process: no character is in use yet (an earlier test may have left one).
            AppRunner.Set("UsingCharacter", null);
            // Nor have any requests been counted against the API limit (a window of 40 seconds).
            typeof(AsyncUtility).GetField("requestCount", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, 0);
            System.IO.IsolatedStorage.IsolatedStorageSettings.ApplicationSettings.Remove("userId");
            QuestNotesClientFactory.CurrentBindingConfigurationName = QuestNotesClientFactory.TcpBindingConfigurationName;
            return Assert.IsType<MainPage>(AppRunner.Start().RootVisual);
        }

        /// <summary>Registers through the registration window; returns it (closed when it worked).</summary>
        public static RegistrationChildWindow Register(MainPage page, string id, string password, string mail = "user@mail.test")
        {
            AppRunner.Click((Image)page.FindName("image1"));
            var window = AppRunner.Window<RegistrationChildWindow>();
            ((TextBox)window.FindName("textBoxUserID")).Text = id;
            ((PasswordBox)window.FindName("passwordBox")).Password = password;
            ((PasswordBox)window.FindName("passwordBoxConfirm")).Password = password;
            ((TextBox)window.FindName("textBoxMailAddress")).Text = mail;
            ((CheckBox)window.FindName("checkBox1")).IsChecked = true;
            var ok = (Button)window.FindName("OKButton");
            AppRunner.Press(ok);
            AppRunner.RunUntil(() => ok.IsEnabled || !PluginHost.OpenWindows.Contains(window));
            return window;
        }

        /// <summary>Logs in from the login page; returns the character selection window (null when none opens in the time).</summary>
        public static CharacterSelectChildWindow LogIn(MainPage page, string id, string password, int milliseconds = 10000)
        {
            ((TextBox)page.FindName("idTextbox")).Text = id;
            ((PasswordBox)page.FindName("passwordTextbox")).Password = password;
            AppRunner.Press((Button)page.FindName("buttonLogin"));
            return AppRunner.Window<CharacterSelectChildWindow>(milliseconds);
        }
    
        /// <summary>Answers the newest notice window with OK.</summary>
        public static void AnswerNotice()
        {
            AppRunner.Press((Button)AppRunner.Window<NotifyChildWindow>().FindName("OKButton"));
            AppRunner.RunUntil(() => false, 0);
        }

        /// <summary>Creates a character in the selected empty slot through the creation window.</summary>
        public static CreateCharacterChildWindow CreateCharacter(CharacterSelectChildWindow select, int slot, string name)
        {
            var list = (ListBox)select.FindName("listboxView");
            AppRunner.RunUntil(() => list.Items.Count == 3);
            list.SelectedIndex = slot;
            AppRunner.Press((Button)select.FindName("OKButton"));
            var create = AppRunner.Window<CreateCharacterChildWindow>();
            ((TextBox)create.FindName("textboxName")).Text = name;
            var tabs = (TabControl)create.FindName("tabControl");
            var ok = (Button)create.FindName("OKButton");
            while (tabs.SelectedIndex < tabs.Items.Count - 1) AppRunner.Press(ok);
            AppRunner.Press(ok);
            // The unused skill point is turned into character points when asked.
            if (PluginHost.OpenWindows.LastOrDefault() is NotifyChildWindow) AnswerNotice();
            AppRunner.RunUntil(() => !PluginHost.OpenWindows.Contains(create));
            return create;
        }

        /// <summary>The home point that a new character starts from.</summary>
        public const string HomeUrl = "http://service.example/clientBin/lean.qns";

        /// <summary>Serves a scenario from the stand-in's HTTP side, as the game's site hosts it.</summary>
        public static void Host(string url, string scenarioXml)
        {
            GameServer.Server.Store.Files[GameServer.Store.FileKey(new System.Uri(url))] = System.Text.Encoding.UTF8.GetBytes(scenarioXml);
        }

        /// <summary>A home scenario of one 3x2 board.</summary>
        public const string HomeScenario = "<ScenarioData><BoardDataList><BoardData><Id>board:1</Id><Name>Home</Name><Size><X>3</X><Y>2</Y></Size></BoardData></BoardDataList><Id>home</Id><EntryBoardId>board:1</EntryBoardId></ScenarioData>";

        /// <summary>Registers, logs in, creates a character in slot 0, selects it and enters the game on the home board (of the scenario given, or the one-board home); the test's own setup of the store may run before the character is selected.</summary>
        public static MainViewControl EnterGame(string id = "alice", string character = "Alice", string homeScenario = HomeScenario, System.Action beforeSelect = null)
        {
            var page = Start();
            Host(HomeUrl, homeScenario);
            Register(page, id, "secret1");
            var select = LogIn(page, id, "secret1");
            CreateCharacter(select, 0, character);
            if (PluginHost.OpenWindows.LastOrDefault() is NotifyChildWindow) AnswerNotice();
            beforeSelect?.Invoke();
            return Play(page, select);
        }

        /// <summary>Selects the character in slot 0 and enters the game with it; returns the main view once its board is shown.</summary>
        public static MainViewControl Play(MainPage page, CharacterSelectChildWindow select)
        {
            var list = (ListBox)select.FindName("listboxView");
            AppRunner.RunUntil(() => list.Items.Count == 3 && ((SelectCharacterItem)list.Items[0]).Character != null);
            list.SelectedIndex = 0;
            AppRunner.Press((Button)select.FindName("OKButton"));
            MainViewControl view = null;
            var root = (Panel)page.FindName("LayoutRoot");
            AppRunner.RunUntil(() => (view = root.Children.OfType<MainViewControl>().FirstOrDefault()) != null && ((UIElement)view.FindName("mapContainer1")).Visibility == Visibility.Visible);
            return view;
        }
    }
}
