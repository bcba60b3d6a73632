/*
 * Three tests enter a home board whose enter event drives the screen elements a scenario builds on
 * the client. The first test builds text, image, XAML and button controls, animates one of them,
 * hides the message log and disables chat. It then presses the button to run a second event that
 * reuses the same control ids. The second test sets the background and plays, mutes and stops
 * sounds keyed by media id; the third opens notice, detail, item and config windows. Remote files
 * are served in-process through GameSession.Host, registered in the beforeSelect callback before
 * the story starts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using questnotesWebSite;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using Xunit;
using static QuestNotes.Tests.Script.ScriptPlay;

namespace QuestNotes.Tests.Script
{
    /// <summary>What the scenario builds on the screen, its background and sound, and the windows it opens.</summary>
    public class ScenarioUiTests
    {
        /// <summary>
        /// The client's map from control id to the element a scenario built, read fresh on each
        /// use.
        /// </summary>
        static Dictionary<string, FrameworkElement> Controls => (Dictionary<string, FrameworkElement>)AppRunner.Get("ControlDictionary");

        [Fact]
        public void TheScenarioBuildsItsOwnControlsAndTheirButtonRunsAnEvent()
        {
            // The same address feeds the XAML command and the hosted markup registered below.
            const string xamlUrl = "http://service.example/clientBin/sign.xaml";
            var enter = Event("enter",
                new TextControlCommand { TargetId = "title", Content = "Welcome", LocationX = "10", LocationY = "20" },
                new ImageControlCommand { TargetId = "picture", ImageUrl = "http://service.example/clientBin/gate.png", Width = "64", Height = "32" },
                new XAMLControlCommand { TargetId = "sign", XamlUrl = xamlUrl },
                new ButtonControlCommand { TargetId = "go", Text = "Go", ClickEventId = "clicked" },
                new AnimationCommand { TargetId = "title", Property = questnotesWebSite.Enums.ControlPropertyType.Opacity, From = "1", To = "0.5", Duration = "100", Waits = true },
                // A control that is not there is passed over.
                new AnimationCommand { TargetId = "nothing", Property = questnotesWebSite.Enums.ControlPropertyType.Opacity, To = "0.5" },
                new SystemControlCommand { ControlType = SystemControlType.MessageLog, ControlCommandType = ControlCommandBase.ControlCommandType.Hide },
                new DisableCommand { DisableType = DisableType.Chat, IsDisabled = true });
            // Runs only when the button is pressed, and it targets ids made by the enter event.
            var clicked = Event("clicked",
                new TextControlCommand { TargetId = "title", Content = "Off we go" },
                new ImageControlCommand { TargetId = "picture", Type = ControlCommandBase.ControlCommandType.Hide });
            // Enter comes first in the board's event list, so it is the board's enter event. The
            // hosted Border holding an Inn text block is what the XAML command loads.
            var view = Enter(Scenario(Board("board:1", "Home", 3, 2, enter, clicked)), () =>
                GameSession.Host(xamlUrl, "<Border xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Width=\"40\"><TextBlock Text=\"Inn\" /></Border>"));

            // Four controls, because the animation aimed at a missing id adds none. The opacity
            // reaches 0.5 only after the waiting animation, and the read-only chat box shows the
            // disable took effect.
            Assert.True(AppRunner.RunUntil(() => Controls.Count == 4 && Controls["title"].Opacity == 0.5 && ((TextBox)view.ChatChildWindow.FindName("textBoxContent")).IsReadOnly));;
            var container = (Panel)view.FindName("controlContainer");
            var title = (TextBlock)Controls["title"];
            Assert.Equal("Welcome", title.Text);
            // The string locations become the Canvas left and top.
            Assert.Equal((10.0, 20.0), (Canvas.GetLeft(title), Canvas.GetTop(title)));
            Assert.Equal((64.0, 32.0), (Controls["picture"].Width, Controls["picture"].Height));
            Assert.Equal("Inn", ((TextBlock)((Border)Controls["sign"]).Child).Text);
            // Every control built is a child of the view's control container.
            Assert.All(Controls.Values, c => Assert.Contains(c, container.Children));
            // Hiding the message log collapses the chat window.
            Assert.Equal(Visibility.Collapsed, view.ChatChildWindow.Visibility);
            // Enter in the disabled chat sends nothing: the notice stays.
            var content = (TextBox)view.ChatChildWindow.FindName("textBoxContent");
            AppRunner.KeyDown(content, System.Windows.Input.Key.Enter);
            // The box still holds the disabled-chat notice text.
            Assert.Equal("現在チャットが禁止されています", content.Text);

            var button = (QNButtonControl)Controls["go"];
            Assert.Equal("Go", ((TextBlock)button.FindName("textBlockContent")).Text);
            // Pressing the button's inner buttonBase runs the clicked event.
            AppRunner.Press(button.FindName("buttonBase"));
            Assert.True(AppRunner.RunUntil(() => title.Text == "Off we go"));
            // The same id shows the control it made before.
            Assert.Same(title, Controls["title"]);
            // The image command with Hide collapses the existing picture.
            Assert.Equal(Visibility.Collapsed, Controls["picture"].Visibility);
        }
    
        [Fact]
        public void TheStorySetsTheBackgroundAndPlaysMutesAndStopsSounds()
        {
            const string forest = "http://service.example/clientBin/forest.png", rain = "http://service.example/clientBin/rain.mp3", bell = "http://service.example/clientBin/bell.mp3", theme = "http://service.example/clientBin/theme.mp3";
            // The EventData overload puts the event on a 3x2 home board. Sounds are keyed by
            // MediaId, so the later Mute and Stop commands find their player by that id.
            var view = Enter(Event("enter",
                new BackgroundCommand { FilePath = forest, WaitsLoading = true },
                new SoundCommand { FilePath = theme, MediaId = 0 },
                new SoundCommand { FilePath = rain, MediaId = 5, IsRepeat = true, Volume = 0.5 },
                new SoundCommand { FilePath = bell, MediaId = 6 },
                new SoundCommand { OperationType = SoundOperation.Mute, MediaId = 5 },
                new MessageCommand { Content = "Listen." },
                // A name that is no address shows and plays nothing, and the story goes on.
                new BackgroundCommand { FilePath = "forest.png", WaitsLoading = true },
                new SoundCommand { FilePath = "rain mp3", MediaId = 7, WaitsLoading = true },
                new SoundCommand { OperationType = SoundOperation.Stop, MediaId = 6 },
                // No sound plays under this id: nothing to stop.
                new SoundCommand { OperationType = SoundOperation.Stop, MediaId = 9 },
                new MessageCommand { Content = "Quiet." }));
            var conversation = AppRunner.Window<ConversationChildWindow>();
            // Waiting for the first message means every command before it has run.
            Assert.True(AppRunner.RunUntil(() => ((TextBlock)conversation.FindName("textBlockContent")).Text == "Listen."));

            var background = (Image)view.FindName("imageBackground");
            // GetLeftPart with UriPartial.Path drops any query, so only the scheme, host and path
            // are compared.
            Assert.Equal(forest, ((System.Windows.Media.Imaging.BitmapImage)background.Source).UriSource.GetLeftPart(System.UriPartial.Path));
            // Finds the one MediaElement in the layout root playing the address; Single fails if
            // there is none or more than one.
            MediaElement Player(string url) => MainPage.GetLayoutRoot().Children.OfType<MediaElement>().Single(m => m.Source?.OriginalString == url);
            Assert.True(Player(rain).IsMuted);
            // A muted sound keeps playing.
            Assert.Equal(MediaElementState.Playing, Player(rain).CurrentState);
            Assert.Equal(MediaElementState.Playing, Player(bell).CurrentState);
            Assert.Equal(MediaElementState.Playing, Player(theme).CurrentState);
            var board = GameServer.Server.Store.Boards.Single();
            // The server's board records the forest image and the theme, the sound under MediaId
            // 0, not rain or bell.
            Assert.True(AppRunner.RunUntil(() => board.Image == forest && board.Sound == theme));

            AppRunner.Press(conversation.FindName("OKButton"));
            Assert.True(AppRunner.RunUntil(() => ((TextBlock)conversation.FindName("textBlockContent")).Text == "Quiet."));
            // Stop under media id 6 ends the bell; rain, which was only muted, plays on.
            Assert.Equal(MediaElementState.Stopped, Player(bell).CurrentState);
            Assert.Equal(MediaElementState.Playing, Player(rain).CurrentState);
        }
    
        [Fact]
        public void TheStoryOpensWindowsForThePlayer()
        {
            // Hosted text for the text window; the other notice address is not hosted.
            const string rules = "http://service.example/clientBin/rules.txt";
            var view = Enter(Scenario(Event("enter",
                new WindowCommand { WindowCommandType = WindowCommandType.TextWindow, TargetId = rules },
                // A notice that is not there opens nothing.
                new WindowCommand { WindowCommandType = WindowCommandType.TextWindow, TargetId = "http://service.example/clientBin/missing.txt" },
                new WindowCommand { WindowCommandType = WindowCommandType.DetailWindowForCharacter, TargetId = "alice@0" },
                new WindowCommand { WindowCommandType = WindowCommandType.ItemWindow },
                new WindowCommand { WindowCommandType = WindowCommandType.ConfigWindowBookmark })),
                () => GameSession.Host(rules, "No running in the inn."));

            var notice = AppRunner.Window<NotifyChildWindow>();
            // The notice's gridContent holds a single ScrollViewer whose content is the text block
            // with the hosted text.
            Assert.Equal("No running in the inn.", ((TextBlock)((ScrollViewer)((Panel)notice.FindName("gridContent")).Children.Single()).Content).Text);
            // The detail window opened for the character id alice@0.
            Assert.Equal("alice@0", ((Character)AppRunner.Window<DetailChildWindow>().Data).Id);
            Assert.Contains(view.ItemWindow, PluginHost.OpenWindows);
            // This check polls until the config window is among the open windows.
            Assert.True(AppRunner.RunUntil(() => PluginHost.OpenWindows.Contains(view.ConfigWindow)));
            // The bookmark variant opens with tabItemFavorite selected.
            Assert.Same(view.ConfigWindow.FindName("tabItemFavorite"), ((TabControl)view.ConfigWindow.FindName("tabControl1")).SelectedItem);
            // Exactly one notice titled Notice is open, because the missing text file opened none.
            Assert.Single(PluginHost.OpenWindows.OfType<NotifyChildWindow>(), n => (string)n.Title == "Notice");
        }
    }
}
