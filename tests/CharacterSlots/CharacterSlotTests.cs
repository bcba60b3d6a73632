/*
 * Tests the character selection window: logging in, creating characters in slots, refusing a taken
 * name, deleting with confirmation, returning to the title from the game, and sending a stuck
 * character home. Each test drives the UI through AppRunner and GameSession, then checks the list
 * box and the stored characters in GameServer.Server.Store. Stored characters are looked up by ids
 * of the form user@slot, such as "alice@0". Many steps start server work and then wait with
 * AppRunner.RunUntil, so assertions must follow those waits.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite;
using questnotesWebSite.Controls;
using questnotesWebSite.Window;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.CharacterSlots
{
    public class CharacterSlotTests
    {
        static ListBox Slots(CharacterSelectChildWindow select) { return (ListBox)select.FindName("listboxView"); }

        /// <summary>
        /// Gives the character shown in a slot, or null. It also returns null whenever the list
        /// does not hold exactly three items, so a wait on it also waits for the list to load:
        /// before loading, Items.Count is 0 and the call gives null.
        /// </summary>
        static questnotesWebSite.ServiceReference1.Character SlotCharacter(CharacterSelectChildWindow select, int slot)
        {
            var items = Slots(select).Items;
            return items.Count == 3 ? ((SelectCharacterItem)items[slot]).Character : null;
        }

        /// <summary>Logs in as a new user and creates a character in the slot; returns the selection window.</summary>
        static CharacterSelectChildWindow LogInWithCharacter(int slot, string name)
        {
            // The order matters: the home scenario is hosted before registering and logging in, so
            // a character created afterwards starts on the home board that later tests compare
            // against.
            var page = GameSession.Start();
            GameSession.Host(GameSession.HomeUrl, GameSession.HomeScenario);
            GameSession.Register(page, "alice", "secret1");
            var select = GameSession.LogIn(page, "alice", "secret1");
            Create(select, slot, name);
            return select;
        }

        /// <summary>
        /// Creates a character and then waits until the list shows it in the slot. Any notice
        /// window that creation leaves open on top is answered first.
        /// </summary>
        static void Create(CharacterSelectChildWindow select, int slot, string name)
        {
            GameSession.CreateCharacter(select, slot, name);
            // Only a notice that is the last open window is answered, so creation without a notice
            // goes straight to the wait.
            if (PluginHost.OpenWindows.LastOrDefault() is NotifyChildWindow) GameSession.AnswerNotice();
            AppRunner.RunUntil(() => SlotCharacter(select, slot) != null);
        }

        [Fact]
        public void ReturningToTitleFromTheGameBringsBackTheLoginPage()
        {
            var view = GameSession.EnterGame();
            // A second player joins Alice's board, so the board keeps an operator after Alice
            // leaves.
            Social.SocialSession.OtherPlayer("bob", "Bob");
            var store = GameServer.Server.Store;
            var board = store.Boards.Single(b => b.Character.Any(c => c.Id == "bob@0"));
            Assert.Equal("alice", board.OperatorId);
            var system = (IconButtonControl)((FrameworkElement)view.FindName("utilityButtonMenu")).FindName("buttonSystem");
            AppRunner.Click((UIElement)system.FindName("imageIcon"));
            // The system window is kept by the main view and shown in its layout root.
            var window = view.SystemWindow;
            // The system window opens in the main view's layout root after the icon inside the
            // system button is clicked.
            Assert.Equal(Visibility.Visible, window.Visibility);
            Assert.Same(view.FindName("LayoutRoot"), window.Parent);
            AppRunner.Press(window.FindName("buttonTitle"));
            // Runs the app with a condition that never holds and an argument of 0 before the
            // session state is checked.
            AppRunner.RunUntil(() => false, 0);
            // The closed connection ends Alice's session: Bob runs the board's events.
            Assert.True(AppRunner.RunUntil(() => !store.FindCharacter("alice@0").IsLogin));
            Assert.Equal("bob", board.OperatorId);
            // After the return to title, the layout root holds only the login page, and the
            // "UsingCharacter" value has been cleared.
            var page = Assert.IsType<MainPage>(Assert.Single(MainPage.GetLayoutRoot().Children));
            Assert.Null(AppRunner.Get("UsingCharacter"));
            var select = GameSession.LogIn(page, "alice", "secret1");
            // Logging in again proves that the earlier session no longer blocks the account,
            // because slot 0 loads Alice's character.
            Assert.True(AppRunner.RunUntil(() => SlotCharacter(select, 0) != null));
        }

        [Fact]
        public void CharactersAreCreatedInTwoSlotsAndATakenNameIsRefused()
        {
            var select = LogInWithCharacter(0, "Alice");
            Create(select, 1, "Bob");
            Assert.Equal("Alice", SlotCharacter(select, 0).CharacterBase.Name);
            Assert.Equal("Bob", SlotCharacter(select, 1).CharacterBase.Name);
            Assert.Null(SlotCharacter(select, 2));

            // The same steps with a name that is taken: the creation window stays with an error.
            Slots(select).SelectedIndex = 2;
            AppRunner.Press(select.FindName("OKButton"));
            var create = AppRunner.Window<CreateCharacterChildWindow>();
            ((TextBox)create.FindName("textboxName")).Text = "Bob";
            var tabs = (TabControl)create.FindName("tabControl");
            while (tabs.SelectedIndex < tabs.Items.Count - 1) AppRunner.Press(create.FindName("OKButton"));
            AppRunner.Press(create.FindName("OKButton"));
            GameSession.AnswerNotice(); // the unused skill point
            var error = AppRunner.Window<NotifyChildWindow>();
            Assert.Equal("既に使用されているキャラクター名です。", error.MessageContent);
            // A refused name leaves the creation window open, and the server stores nothing for
            // slot 2.
            Assert.Contains(create, PluginHost.OpenWindows);
            Assert.Null(GameServer.Server.Store.FindCharacter("alice@2"));
        }

        [Fact]
        public void ACharacterIsDeletedOnlyWhenTheUserConfirms()
        {
            var select = LogInWithCharacter(0, "Alice");
            Slots(select).SelectedIndex = 0;
            var delete = select.FindName("buttonDelete");
            AppRunner.Press(delete);
            // Cancelling the confirmation must leave the stored character in place.
            AppRunner.Press(AppRunner.Window<NotifyChildWindow>().FindName("CancelButton"));
            AppRunner.RunUntil(() => false, 0);
            Assert.NotNull(GameServer.Server.Store.FindCharacter("alice@0"));

            AppRunner.Press(delete);
            GameSession.AnswerNotice();
            // After a confirmed delete the list reloads. The test waits for three items again,
            // with slot 0 empty.
            Assert.True(AppRunner.RunUntil(() => Slots(select).Items.Count == 3 && SlotCharacter(select, 0) == null));
            Assert.Null(GameServer.Server.Store.FindCharacter("alice@0"));
        }

        [Fact]
        public void AStuckCharacterIsSentHomeAndEntersTheGameThere()
        {
            var select = LogInWithCharacter(0, "Alice");
            // The character was left in a quest whose scenario is no longer served.
            var token = GameServer.Server.Service.Login("alice", "secret1", "alice@0");
            GameServer.Server.Service.GetCharacterScenario(token, "http://service.example/clientBin/gone.qns", true);

            var earlier = MainPage.GetMainViewControl();
            Slots(select).SelectedIndex = 0;
            var listed = Slots(select).Items[0];
            AppRunner.Press(select.FindName("buttonReturnHome"));
            GameSession.AnswerNotice();
            // The list is loaded again; the character enters the game when the user chooses it.
            Assert.True(AppRunner.RunUntil(() => Slots(select).Items.Count == 3 && Slots(select).Items[0] != listed));
            // Returning home alone does not change the main view. A new main view appears only
            // after the character is chosen with OK.
            Assert.Same(earlier, MainPage.GetMainViewControl());
            Slots(select).SelectedIndex = 0;
            AppRunner.Press(select.FindName("OKButton"));
            MainViewControl view = null;
            Assert.True(AppRunner.RunUntil(() => (view = MainPage.GetMainViewControl()) != earlier && ((UIElement)view.FindName("mapContainer1")).Visibility == Visibility.Visible));
            var stored = GameServer.Server.Store.FindCharacter("alice@0");
            // Once home, the character has no current scenario, and its board id begins with the
            // home URL.
            Assert.Null(stored.PlayerCharacter.CurrentScenarioId);
            Assert.StartsWith(GameSession.HomeUrl, stored.Board.Id);
        }
    }
}
