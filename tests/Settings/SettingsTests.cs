/*
 * Tests the settings window, bookmarks, window shortcuts, the chat box menu, feedback, tutorials,
 * hover help and the host page's script bridge. Each test enters the game on an empty home board
 * through ScriptPlay, finds controls by name, presses or sets them, then checks ConfigData, the
 * server store or the chat lines. xUnit makes a new instance for each test, so the constructor
 * gives every test a fresh ConfigData and Dispose puts back the one the process had before.
 * Private members such as the sound manager, the context menu and the tutorial texts are reached
 * by reflection.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotes.Tests.Start;
using questnotesWebSite;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using Xunit;
using static QuestNotes.Tests.Script.ScriptPlay;

namespace QuestNotes.Tests.Settings
{
    /// <summary>Settings, bookmarks, windows and shortcuts, feedback, tutorials and help, the host page.</summary>
    public class SettingsTests : System.IDisposable
    {
        // Each test plays a first-time player (no settings kept yet); the settings of this process are put back after.
        readonly object kept = AppRunner.Get("ConfigData");
        /// <summary>
        /// A ConfigData that is newly built but not loaded, so nothing saved earlier affects the
        /// test.
        /// </summary>
        public SettingsTests() { AppRunner.Set("ConfigData", new ConfigData()); }
        /// <summary>
        /// Restores the object saved in "kept", so settings changed by a test don't carry into the
        /// next one.
        /// </summary>
        public void Dispose() { AppRunner.Set("ConfigData", kept); }

        /// <summary>
        /// Read again on each use, so it always returns the ConfigData the program holds at that
        /// moment.
        /// </summary>
        static ConfigData Config => (ConfigData)AppRunner.Get("ConfigData");
        static object Sound => AppRunner.Get("SoundManager");
        /// <summary>
        /// Reads a sound manager property by name; a missing property or one that isn't a double
        /// makes the test fail here.
        /// </summary>
        static double SoundValue(string name) => (double)Sound.GetType().GetProperty(name).GetValue(Sound);

        /// <summary>A tutorial's text, as the program keeps it (its TutorialResource).</summary>
        static string Tutorial(string key) => ((System.Resources.ResourceManager)typeof(App).Assembly.GetType("questnotesWebSite.TutorialResource")
            .GetProperty("ResourceManager", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(null)).GetString(key);

        [Fact]
        public void SoundAndDisplaySettingsTakeEffectAreKeptAndWindowPlacesAreReset()
        {
            // Removing the "Config" key means Load starts from no saved settings.
            var stored = System.IO.IsolatedStorage.IsolatedStorageSettings.ApplicationSettings;
            stored.Remove("Config");
            Config.Load();
            // With no events the board gets no enter event, so nothing runs on entry.
            var view = Enter(new EventData[0]);
            // Menu item 4 is the settings item; the window is then reached as view.ConfigWindow.
            Items.Gear.OpenFromMenu(view, 4);
            // A first-time player may be asked about tutorials first; declining clears that
            // prompt.
            AnswerTutorialPrompt();
            var config = view.ConfigWindow;
            Assert.Contains(config, PluginHost.OpenWindows);

            ((Slider)config.FindName("sliderVolume")).Value = 0.3;
            // The music slider updates both the sound manager and the config.
            Assert.Equal((0.3, 0.3), (SoundValue("BaseVolume"), Config.Volume));
            ((CheckBox)config.FindName("checkBoxMute")).IsChecked = true;
            // Mute sets the playing volume to 0.
            Assert.Equal(0, SoundValue("BaseVolume"));
            Assert.True(Config.IsMute);
            // Moving the music slider takes the mute off.
            ((Slider)config.FindName("sliderVolume")).Value = 0.4;
            Assert.False(((CheckBox)config.FindName("checkBoxMute")).IsChecked);
            Assert.Equal(0.4, SoundValue("BaseVolume"));
            Assert.False(Config.IsMute);

            ((Slider)config.FindName("sliderSoundVolume")).Value = 0.2;
            ((CheckBox)config.FindName("checkBoxSoundMute")).IsChecked = true;
            // Muting effects silences the sound manager, but the config still keeps the chosen
            // 0.2.
            Assert.Equal(0, SoundValue("BaseSoundVolume"));
            Assert.Equal(0.2, Config.VolumeSound);
            ((Slider)config.FindName("sliderEffectInterval")).Value = 750.6;
            ((CheckBox)config.FindName("checkBoxDetail")).IsChecked = true;
            ((CheckBox)config.FindName("checkBoxSound")).IsChecked = false;
            // The interval 750.6 is kept as 750, not rounded to 751.
            Assert.Equal((750, true, false), (Config.EffectInterval, Config.IsAllowShowDetailData, Config.IsAllowEffectSound));
            // The next start reads them back.
            var next = new ConfigData();
            // A second ConfigData loaded from storage behaves like the next start of the program.
            next.Load();
            // Removed before the assertion, so a failing check doesn't leave saved settings behind
            // for later tests.
            stored.Remove("Config");
            Assert.Equal((0.4, 0.2, 750, true, false), (next.Volume, next.VolumeSound, next.EffectInterval, next.IsAllowShowDetailData, next.IsAllowEffectSound));

            // A window moved by the player keeps its place until the places are reset, also at a next start with no other setting saved.
            config.Location = new Point(120, 80);
            // Moving a window records its place under the window's Name in WindowConfigList.
            Assert.Contains(Config.WindowConfigList, w => w.Id == config.Name && w.Location == new Point(120, 80));
            var restarted = new ConfigData();
            // The "Config" key was removed above, so finding the place here shows window places
            // are saved on their own.
            restarted.Load();
            Assert.Contains(restarted.WindowConfigList, w => w.Id == config.Name && w.Location == new Point(120, 80));
            AppRunner.Press(config.FindName("buttonReset"));
            // Reset moves the open window back to (0, 0) and empties the list.
            Assert.Equal(new Point(0, 0), config.Location);
            Assert.Empty(Config.WindowConfigList);
        }

        [Fact]
        public void TheBoardIsBookmarkedOnceFromTheTravelWindowAndTheBookmarkDeletedAndAddedInTheSettings()
        {
            var view = Enter(new EventData[0]);
            var user = GameServer.Server.Store.FindUser("alice").User;
            // The store's board id holds extra text after "@"; a bookmark keeps only the part
            // before it.
            var boardId = GameServer.Server.Store.FindCharacter("alice@0").Board.Id.Split('@')[0];
            var utility = (UtilityButtonControl)view.FindName("utilityButtonMenu");
            // The click goes to the icon inside the travel button, not to the button itself.
            AppRunner.Click((UIElement)((FrameworkElement)utility.FindName("buttonNavigate")).FindName("imageIcon"));
            var navigate = AppRunner.Window<NavigateWindow>();
            AppRunner.Press(navigate.FindName("buttonFavorite"));
            var question = AppRunner.Window<NotifyChildWindow>().MessageContent;
            // The question is kept and used again below, when the bookmark is added from the
            // settings.
            Assert.StartsWith("現在のボード(", question);
            Answer(question);
            // Waits until both the server's user and the client's own User object hold one
            // bookmark.
            Assert.True(AppRunner.RunUntil(() => user.Favorite.Count == 1 && ((User)AppRunner.Get("User")).Favorite.Count == 1));
            Assert.Equal(boardId, user.Favorite.Single().Url);
            Assert.Contains("Homeをブックマークに追加しました。", Chat(view));
            AppRunner.Press(navigate.FindName("buttonFavorite"));
            // A second press gives a different notice, and the count stays at one.
            Answer("既にブックマークされています。");

            Items.Gear.OpenFromMenu(view, 4);
            AnswerTutorialPrompt();
            var config = view.ConfigWindow;
            ((TabControl)config.FindName("tabControl1")).SelectedItem = config.FindName("tabItemFavorite");
            // Switching to the bookmark tab may ask about a tutorial again.
            AnswerTutorialPrompt();
            var list = (ListBox)config.FindName("listBoxFavorite");
            Assert.Single(list.Items);
            list.SelectedIndex = 0;
            AppRunner.Press(config.FindName("buttonDeleteFavorite"));
            // The deletion is done only once both the server list is empty and the chat has its
            // line.
            Assert.True(AppRunner.RunUntil(() => user.Favorite.Count == 0 && Chat(view).Contains("ブックマークを削除しました。")));
            Assert.Empty(list.Items);

            AppRunner.Press(config.FindName("buttonAddFavorite"));
            // Cancelling the same question adds nothing; only the OK after it adds the bookmark.
            Answer(question, ok: false);
            AppRunner.Press(config.FindName("buttonAddFavorite"));
            Answer(question);
            Assert.True(AppRunner.RunUntil(() => user.Favorite.Count == 1 && list.Items.Count == 1));
        }
    
        [Fact]
        public void WindowsOpenAndCloseFromTheMenuAndTheKeyboardAndTheChatBoxHasItsEditMenu()
        {
            var view = Enter(new EventData[0]);
            // Menu item 1 is the item window.
            Items.Gear.OpenFromMenu(view, 1);
            AnswerTutorialPrompt();
            Assert.Equal(Visibility.Visible, view.ItemWindow.Visibility);
            Assert.Contains(view.ItemWindow, PluginHost.OpenWindows);
            // The same item again puts the window away.
            Items.Gear.OpenFromMenu(view, 1);
            Assert.Equal(Visibility.Collapsed, view.ItemWindow.Visibility);

            var root = (UIElement)view.FindName("LayoutRoot");
            // Alt+S toggles the item window, just as the menu item does.
            AppRunner.KeyDown(root, System.Windows.Input.Key.S, System.Windows.Input.ModifierKeys.Alt);
            Assert.Equal(Visibility.Visible, view.ItemWindow.Visibility);
            AppRunner.KeyDown(root, System.Windows.Input.Key.S, System.Windows.Input.ModifierKeys.Alt);
            Assert.Equal(Visibility.Collapsed, view.ItemWindow.Visibility);
            // Alt+O opens the travel window; Escape then shows the system window.
            AppRunner.KeyDown(root, System.Windows.Input.Key.O, System.Windows.Input.ModifierKeys.Alt);
            var navigate = AppRunner.Window<NavigateWindow>();
            AppRunner.KeyDown(root, System.Windows.Input.Key.Escape);
            Assert.True(AppRunner.RunUntil(() => PluginHost.OpenWindows.Contains(view.SystemWindow) && view.SystemWindow.Visibility == Visibility.Visible));
            // Alt+P puts every window away.
            AppRunner.KeyDown(root, System.Windows.Input.Key.P, System.Windows.Input.ModifierKeys.Alt);
            Assert.DoesNotContain(navigate, PluginHost.OpenWindows);
            Assert.Equal(Visibility.Collapsed, view.SystemWindow.Visibility);

            var box = (TextBox)view.ChatChildWindow.FindName("textBoxContent");
            // The program shares a single context menu, held in a private static field and read
            // here by reflection.
            var menu = (questnotesWebSite.Menu.TextBoxContextMenu)typeof(questnotesWebSite.Menu.TextBoxContextMenu).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            box.Text = "hello world";
            // With nothing chosen there is nothing to copy, cut or delete.
            box.Select(0, 0);
            AppRunner.RightClick(box);
            Assert.True(menu.IsOpen);
            Assert.False(((Control)menu.FindName("copyMenu")).IsEnabled);
            menu.Close();
            // Selects "world" (start 6, length 5) and copies it.
            box.Select(6, 5);
            AppRunner.RightClick(box);
            AppRunner.Click((UIElement)menu.FindName("copyMenu"));
            // Choosing a menu item closes the menu.
            Assert.False(menu.IsOpen);
            // Pasting over the selected "hello" gives "world world".
            box.Select(0, 5);
            AppRunner.RightClick(box);
            Assert.True(((Control)menu.FindName("pasteMenu")).IsEnabled);
            AppRunner.Click((UIElement)menu.FindName("pasteMenu"));
            Assert.Equal("world world", box.Text);
        }
    
        [Fact]
        public void FeedbackIsSentThroughTheRelayOrNotAtAll()
        {
            var view = Enter(new EventData[0]);
            // The view holds a single feedback control; its one button opens the feedback window.
            var feedback = BoardPlay.BoardPlaySession.Descendants(view).OfType<FeedbackControl>().Single();

            AppRunner.Press(BoardPlay.BoardPlaySession.Descendants(feedback).OfType<Button>().Single());
            var window = AppRunner.Window<FeedbackWindow>();
            AnswerTutorialPrompt();
            ((TextBox)window.FindName("textBoxContent")).Text = "Never mind.";
            AppRunner.Press(window.FindName("CancelButton"));
            // Cancel closes the window without sending anything.
            Assert.DoesNotContain(window, PluginHost.OpenWindows);

            AppRunner.Press(BoardPlay.BoardPlaySession.Descendants(feedback).OfType<Button>().Single());
            window = AppRunner.Window<FeedbackWindow>();
            ((TextBox)window.FindName("textBoxContent")).Text = "The inn's door sticks.";
            AppRunner.Press(window.FindName("OKButton"));
            Assert.Equal("送信しました。" + System.Environment.NewLine + "ありがとうございます。", AppRunner.Window<NotifyChildWindow>().MessageContent);
            var store = GameServer.Server.Store;
            // The store is read under a lock on the store object while the sent text arrives.
            Assert.True(AppRunner.RunUntil(() => { lock (store) return store.Feedback.Count == 1; }));
            // Only the start is compared, because the stored entry has more after the text and a
            // line break.
            Assert.StartsWith("The inn's door sticks." + System.Environment.NewLine, store.Feedback.Single());
        }
    
        [Fact]
        public void TutorialsTurnedOnAreShownOnceEachAndHoveringShowsHelp()
        {
            var view = Enter(new EventData[0]);
            var help = (TextBlock)((FrameworkElement)view.FindName("helpTextControl1")).FindName("ScrollText");
            var menu = (SilverlightContrib.Controls.CoolMenu)BoardPlay.BoardPlaySession.Descendants(view).OfType<MainMenuControl>().First().FindName("coolMenu");
            // Hovering is simulated by calling the non-public RaiseMouseEnter on the menu's second
            // item.
            typeof(UIElement).GetMethod("RaiseMouseEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(menu.Items[1], new object[] { new System.Windows.Input.MouseEventArgs() });
            Assert.Equal("アイテム", help.Text);

            // The player turns tutorials on in the settings.
            Items.Gear.OpenFromMenu(view, 4);
            ((CheckBox)view.ConfigWindow.FindName("checkBoxTutorial")).IsChecked = true;
            Assert.True(Config.IsEnableTutorial);
            // With tutorials now on, the next use of the settings item shows the settings
            // tutorial.
            Items.Gear.OpenFromMenu(view, 4);
            Answer(Tutorial("ConfigBasic"));

            Items.Gear.OpenFromMenu(view, 1);
            var tutorial = AppRunner.Window<NotifyChildWindow>();
            Assert.Equal(Tutorial("Item"), tutorial.MessageContent);
            AppRunner.Press(tutorial.FindName("OKButton"));
            // TutorialSet records the keys of the tutorials seen, in the order they were shown.
            Assert.Equal(new[] { "ConfigBasic", "Item" }, Config.TutorialSet);
            // Seen once, not shown again.
            Items.Gear.OpenFromMenu(view, 1);
            Items.Gear.OpenFromMenu(view, 1);
            // No notice window appears within 500, so the item tutorial is not shown a second
            // time.
            Assert.False(AppRunner.RunUntil(() => PluginHost.OpenWindows.OfType<NotifyChildWindow>().Any(), 500));
            Items.Gear.OpenFromMenu(view, 2);
            // A tutorial not yet seen (menu item 2) is still shown.
            Assert.Equal(Tutorial("Skill"), AppRunner.Window<NotifyChildWindow>().MessageContent);
            // The setting is kept on this machine: turned off again for the players that come after.
            ((CheckBox)view.ConfigWindow.FindName("checkBoxTutorial")).IsChecked = false;
            Assert.False(Config.IsEnableTutorial);
        }

        [Fact]
        public void TheHostPageSetsAVariableAndRunsAnEvent()
        {
            // The first event is the enter event and is empty, so "greet" runs only when the page
            // asks for it.
            Enter(Scenario(Board("board:1", "Home", 3, 2, Event("enter"),
                Event("greet", new questnotesWebSite.Command.MessageCommand { Type = questnotesWebSite.Command.MessageType.Bar, Content = @"Hello \v[visitor]" }))));
            var page = System.Windows.Browser.HtmlPage.GetScriptableObject("ScriptableObject");
            // SetVariable on the registered scriptable object sets the script variable that the
            // greeting shows.
            page.GetType().GetMethod("SetVariable").Invoke(page, new object[] { "visitor", "Carol" });
            // An event the board does not hold runs nothing.
            PageRunsEvent("nothing");
            // Waits 300 for a bar window that must not appear.
            Assert.False(AppRunner.RunUntil(() => PluginHost.OpenWindows.OfType<BarMessageWindow>().Any(), 300));
            PageRunsEvent("greet");
            var bar = AppRunner.Window<BarMessageWindow>();
            Assert.True(AppRunner.RunUntil(() => ((TextBlock)bar.FindName("textBlockContent")).Text == "Hello Carol"));
        }
    }
}
