/*
 * Plays on the board end to end. Each test builds scenario data with the BoardPlaySession
 * builders, enters through the program's start, drives the UI with tile clicks, icon clicks and
 * button presses, and then checks both what the view shows and what the server's store holds.
 * Asynchronous work is awaited with AppRunner.RunUntil polling, and RunUntil(() => false, n)
 * serves as a fixed pause to show that something did not happen. Japanese strings are the
 * program's own messages, matched verbatim. Dispose idles between tests, which relies on the tests
 * running one at a time.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Window;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using Xunit;
using static QuestNotes.Tests.BoardPlay.BoardPlaySession;

namespace QuestNotes.Tests.BoardPlay
{
    /// <summary>Play on the board, from the program's start through the stand-in.</summary>
    public class BoardPlayTests : System.IDisposable
    {
        /// <summary>Lets the calls the program still has under way finish against this test's stand-in, not the next test's.</summary>
        public void Dispose() { AppRunner.RunUntil(() => false, 500); }

        /// <summary>
        /// The same scenario objects are reused by every test that refers to this field, so a test
        /// must not change them.
        /// </summary>
        static readonly ScenarioData TwoBoards = Scenario("home", Board("board:1", "Home"), Board("board:2", "Field"));

        [Fact]
        public void ACharacterEntersOnTheEntryBoardAndComesBackToTheBoardItLeftOn()
        {
            // The field holds one of the scenario's own NPCs.
            var field = Board("board:2", "Field");
            // The NPC is local to the scenario and refers to its base by id; coordinates are given
            // as strings, as the command takes them.
            field.ObjectList.Add(new CreateObjectCommand { IsLocal = true, BaseCharacterId = "npc:guard", LocationX = "2", LocationY = "1", BoardObject = new BoardObject { ObjectType = ObjectType.NonPlayer } });
            var scenario = Scenario("home", Board("board:1", "Home"), field);
            // The base carries the name that the piece must show later; without it, the check for
            // "Guard" after coming back cannot pass.
            scenario.Characters.Add(new CharacterBase { Id = "npc:guard", Name = "Guard" });
            var view = Enter(scenario);
            Assert.Equal("board:1", BoardShown(view));
            // A substring check: the server's board id only has to contain the scenario's board
            // id.
            Assert.Contains("board:1", GameServer.Server.Store.FindCharacter("alice@0").Board.Id);

            // A board of a scenario is addressed as the scenario's URL with ?id= and the board id.
            TravelTo(view, GameSession.HomeUrl + "?id=board:2");
            Assert.True(WaitForBoard(view, "board:2"));
            // The board's setup (its name, its NPC) has reached the server before Alice leaves.
            var store = GameServer.Server.Store;
            // Waits until the board's setup is in the server store, so leaving does not race the
            // upload that the return depends on.
            Assert.True(AppRunner.RunUntil(() => store.Characters.Any(c => c.LocalSourceId == "npc:guard") && store.Boards.Any(b => b.Name == "Field")));
            // The NPC comes without its base; the base is found after its piece is drawn (as on a busy machine).
            view = LeaveAndComeBack(view, busy: true);
            Assert.Equal("board:2", BoardShown(view));
            // Polls the drawn pieces until one shows the base's name, proving that the name is
            // applied after the piece exists.
            Assert.True(AppRunner.RunUntil(() => ((System.Collections.Generic.IEnumerable<BoardObjectControl>)AppRunner.Get("ObjectDataControlList")).Any(p => ((TextBlock)p.FindName("textBlockName")).Text == "Guard")));

            // The scenario no longer has that board: the character comes back on its entry board.
            Host(GameSession.HomeUrl, Scenario("home", Board("board:1", "Home")));
            view = LeaveAndComeBack(view);
            Assert.Equal("board:1", BoardShown(view));
            // The program reports in the chat why it did not rejoin the stored board.
            Assert.Contains("指定したボードは直接参加できません。", ChatText(view));
        }
    
        [Fact]
        public void WhenThePlayerRunningTheBoardsEventsLeavesAPlayerStillLoggedInTakesThemOver()
        {
            var shared = Board("board:2", "Square");
            // Set false so that the three players, who share no party, can be on the same square.
            shared.IsIsolatedByParty = false;
            var view = Enter(Scenario("home", Board("board:1", "Home"), shared));
            var bob = OtherPlayer("bob", "Bob");
            var hal = OtherPlayer("hal", "Hal");
            var square = GameSession.HomeUrl + "?id=board:2";
            GameServer.Server.Service.CharacterJoin(bob, square, 0, 1);
            GameServer.Server.Service.CharacterJoin(hal, square, 1, 1);
            // hal stays placed on the square but is logged out, so only bob and alice count as
            // logged-in players there.
            GameServer.Server.Service.Logout(hal);
            TravelTo(view, square);
            Assert.True(WaitForBoard(view, "board:2"));
            var label = (UIElement)view.FindName("textBlockIsBn");
            // While bob is still on the square, alice is not the one running its events, and the
            // label stays hidden.
            Assert.Equal(Visibility.Collapsed, label.Visibility);

            // Moving bob away leaves alice as the only logged-in player, because hal logged out
            // earlier; the label must then appear.
            GameServer.Server.Service.CharacterJoin(bob, "board:elsewhere", 0, 0);
            Assert.True(AppRunner.RunUntil(() => label.Visibility == Visibility.Visible));
        }

        [Fact]
        public void ClickingATileWalksTheCharacterThereButNotOntoAnUnpaintedTile()
        {
            var board = Board("board:1", "Home", 4, 2);
            // Removing the tile data at (3,0) makes that tile unpainted on a 4 by 2 board.
            board.TipDataList.RemoveAll(t => t.Location == new Point(3, 0));
            var view = Enter(Scenario("home", board));
            var me = GameServer.Server.Store.FindCharacter("alice@0");

            ClickTile(view, 2, 1);
            // Both the drawn piece and the server's stored position must reach (2,1), so the walk
            // is checked on each side.
            Assert.True(AppRunner.RunUntil(() => Piece("alice@0").Location == new Point(2, 1) && me.LocationX == 2 && me.LocationY == 1));

            ClickTile(view, 3, 0);
            // A fixed pause gives any walk toward the unpainted tile time to start before the
            // position is checked.
            AppRunner.RunUntil(() => false, 300);
            Assert.Equal(new Point(2, 1), Piece("alice@0").Location);
            // The server position is compared as a tuple, so both coordinates must be unchanged.
            Assert.Equal((2, 1), (me.LocationX, me.LocationY));
        }

        [Fact]
        public void ATileObjectsEventRunsWhenClickedWhereTheCharacterStandsAndAnEnterEventWhenSteppedOn()
        {
            var board = Board("board:1", "Home");
            // EventId fires on a click where the character stands; the object at (2,1) uses
            // EnterEventId, which fires on stepping.
            board.TipObjectList.Add(new CreateTipObjectCommand { LocationX = "1", LocationY = "0", BoardObject = new BoardObject { EventId = "sign" } });
            board.TipObjectList.Add(new CreateTipObjectCommand { LocationX = "2", LocationY = "1", BoardObject = new BoardObject { EnterEventId = "trap" } });
            board.EventList.Add(Say("sign", "The sign reads: home."));
            board.EventList.Add(Say("trap", "A trap springs!"));
            var view = Enter(Scenario("home", board));

            // From afar the click walks the character to the sign; standing there, it reads it.
            ClickTile(view, 1, 0);
            Assert.True(AppRunner.RunUntil(() => Piece("alice@0").Location == new Point(1, 0)));
            // The first click only walked the character there, so the sign's text must not be in
            // the chat yet.
            Assert.DoesNotContain("The sign reads", ChatText(view));
            ClickTile(view, 1, 0);
            Assert.True(AppRunner.RunUntil(() => ChatText(view).Contains("The sign reads: home.")));

            ClickTile(view, 2, 1);
            // Stepping onto (2,1) alone fires the enter event, with no second click.
            Assert.True(AppRunner.RunUntil(() => ChatText(view).Contains("A trap springs!")));
        }
    
        [Fact]
        public void TheCharacterTravelsByALinkInTheChatByABookmarkAndHomeButNotToATypedNonAddress()
        {
            const string FieldUrl = "http://service.example/clientBin/field.qns";
            var home = Board("board:1", "Home");
            // Entering home writes the field's address into the chat, where it becomes the link
            // that is clicked below.
            home.EnterEvent = "welcome";
            home.EventList.Add(Say("welcome", "The field: " + FieldUrl));
            var yard = Board("board:2", "Yard");
            // The yard allows no bookmark, which the later bookmark trip from it relies on.
            yard.IsAllowFavorite = false;
            var view = Enter(Scenario("home", home, yard));
            // The field is served at its own address as a separate scenario.
            Host(FieldUrl, Scenario("field", Board("board:f", "Field")));

            ClickLink(view, FieldUrl);
            Assert.True(WaitForBoard(view, "board:f"));

            // Bookmark the field, go home, then back by the bookmark.
            var window = OpenTravelWindow(view);
            AppRunner.Press(window.FindName("buttonFavorite"));
            AppRunner.Press(AppRunner.Window<NotifyChildWindow>().FindName("OKButton"));
            AppRunner.RunUntil(() => GameServer.Server.Store.FindUser("alice").User.Favorite.Any());
            // The stored bookmark is the field's address plus ?id= and the board it was made on.
            Assert.Equal(FieldUrl + "?id=board:f", GameServer.Server.Store.FindUser("alice").User.Favorite.Single().Url);
            // Closes the travel window that the bookmark was made from before the next trip opens
            // a new one.
            AppRunner.Press(window.FindName("CancelButton"));
            // Picks the home point suggestion by the name the program gives it.
            TravelBy(view, f => f.Name == "ホームポイント");
            Assert.True(WaitForBoard(view, "board:1"));
            // Back on a board whose owner came from the server, a board of the same scenario that
            // allows no bookmark is entered by its address.
            TravelTo(view, GameSession.HomeUrl + "?id=board:2");
            Assert.True(WaitForBoard(view, "board:2"));
            // Even on a board that allows no bookmark, travelling by an existing bookmark works.
            TravelBy(view, f => f.Name == "Field");
            Assert.True(WaitForBoard(view, "board:f"));

            TravelTo(view, "field");
            // A typed place that is not an address is rejected with a notice, and no travel
            // starts.
            Assert.Equal("入力した値が正しくありません。", AppRunner.Window<NotifyChildWindow>().MessageContent);
        }
    
        [Fact]
        public void FromAQuestTheCharacterGoesHomeOnlyOnceConfirmedOrBackToItsQuestPoint()
        {
            // Each board's portal stands at (2,1), so one repeated click chains board:1 to board:2
            // to the quest q1, whose gate then leads to board:q2.
            var view = Enter(Scenario("home", Portal(Board("board:1", "Home"), 2, 1, "board:2"), Portal(Board("board:2", "Square"), 2, 1, "q1")));
            // The quest is served where the game's scenario storage keeps it, by its id.
            HostQuest("q1", Scenario("q1", Portal(Board("board:q1", "Gate"), 2, 1, "board:q2"), Board("board:q2", "Cave")));
            var me = GameServer.Server.Store.FindCharacter("alice@0").PlayerCharacter;
            void IntoQuest()
            {
                // Three clicks at (2,1), each on the board the previous one reached, end in the
                // cave.
                foreach (var board in new[] { "board:2", "board:q1", "board:q2" })
                {
                    ClickTile(view, 2, 1);
                    Assert.True(WaitForBoard(view, board));
                }
                Assert.Equal("q1", me.CurrentScenarioId);
            }
            // Walked off the quest board's entry point, the character arrives at the entry point of the board it goes back to.
            void GoBack(string button, string board)
            {
                // Moves the character off (0,0) first, so arriving at (0,0) afterwards proves the
                // entry point was applied.
                ClickTile(view, 1, 1);
                Assert.True(AppRunner.RunUntil(() => GameServer.Server.Store.FindCharacter("alice@0").LocationX == 1));
                AppRunner.Press(OpenSystemWindow(view).FindName(button));
                Answer(true);
                Assert.True(WaitForBoard(view, board));
                Assert.True(AppRunner.RunUntil(() => Piece("alice@0") != null));
                // A pause lets any late position update land before the location is read.
                AppRunner.RunUntil(() => false, 300);
                Assert.Equal(new Point(0, 0), Piece("alice@0").Location);
            }
            IntoQuest();

            // Going home cancels the quest: the warning's Cancel keeps the character where it is.
            AppRunner.Press(OpenSystemWindow(view).FindName("buttonHome"));
            // Cancel on the warning keeps the quest running, so the board must still be the cave.
            Answer(false);
            AppRunner.RunUntil(() => false, 300);
            Assert.Equal("board:q2", BoardShown(view));
            GoBack("buttonHome", "board:1");
            Assert.Null(me.CurrentScenarioId);
            // Going home leaves the quest's record on the server as Canceled.
            Assert.Equal(QuestState.Canceled, GameServer.Server.Store.CharacterScenarios.Single(r => r.Scenario.Id == "q1").QuestState);

            // Started again, the cancelled quest is on again. The quest point is the board the quest was entered from; going back cancels the quest.
            IntoQuest();
            // buttonReturnEnter goes back to board:2, the board the quest was entered from.
            GoBack("buttonReturnEnter", "board:2");
            Assert.Null(me.CurrentScenarioId);
            // Single shows that starting the quest again reused its one record, which is Canceled
            // again.
            Assert.Equal(QuestState.Canceled, GameServer.Server.Store.CharacterScenarios.Single(r => r.Scenario.Id == "q1").QuestState);
        }
    
        /// <summary>
        /// Types the query, searches, and returns the listed quest names in order.
        /// </summary>
        static string[] Search(QuestSearchWindow window, string text)
        {
            var control = (UserControl)window.FindName("questSearchControl1");
            ((TextBox)control.FindName("textBoxQuery")).Text = text;
            AppRunner.Press(control.FindName("buttonSearch"));
            var list = (ListBox)control.FindName("listBoxSearch");
            // Waits up to 2000 ms for results and for the loading indicator to hide; the result is
            // read even if the wait ran out.
            AppRunner.RunUntil(() => list.ItemsSource != null && ((UIElement)control.FindName("loadingControlSearch")).Visibility != Visibility.Visible, 2000);
            return list.Items.Cast<questnotesWebSite.ServiceReference3.Scenario>().Select(s => s.Name).ToArray();
        }

        [Fact]
        public void TheQuestSearchFindsQuestsByTheirTextAndTheBoardSearchOnlyBoards()
        {
            // Sign returns the board it was given, so the calls nest: quest search at (1,0), board
            // search at (2,0).
            var home = Sign(Sign(Board("board:1", "Home"), 1, 0, WindowCommandType.ScenarioSearchWindow), 2, 0, WindowCommandType.BoardSearchWindow);
            var view = Enter(Scenario("home", home));
            var bob = OtherUser("bob");
            // Quests are created through the service by another user, so they exist only on the
            // server.
            GameServer.Server.Service.CreateScenario(bob, "Dragon Hunt", "Slay the dragon of the north.");
            GameServer.Server.Service.CreateScenario(bob, "Herb Picking", "Pick herbs for the healer.");

            Use(view, 1, 0);
            var quests = AppRunner.Window<QuestSearchWindow>();
            // "dragon" finds "Dragon Hunt", and "healer" finds "Herb Picking" by its description
            // alone.
            Assert.Equal(new[] { "Dragon Hunt" }, Search(quests, "dragon"));
            Assert.Equal(new[] { "Herb Picking" }, Search(quests, "healer"));
            Assert.Empty(Search(quests, "castle"));
            AppRunner.Press(quests.FindName("CancelButton"));

            Use(view, 2, 0);
            var boards = AppRunner.Window<QuestSearchWindow>();
            // The same window type serves the board search, marked by IsBoardSearch.
            Assert.True(boards.IsBoardSearch);
            // Board results are named by address: "lean" lists the home board, and "dragon"
            // matches no board even though it matches a quest.
            Assert.Equal(new[] { GameSession.HomeUrl }, Search(boards, "lean"));
            Assert.Empty(Search(boards, "dragon"));
        }
    
        /// <summary>Uses the notice board at (1, 0), searches and clicks the quest's name: its page.</summary>
        static QuestWindow OpenQuestPage(MainViewControl view, string search, string name)
        {
            // Assumes the board has a quest-search sign at (1,0).
            Use(view, 1, 0);
            var window = AppRunner.Window<QuestSearchWindow>();
            Assert.Contains(name, Search(window, search));
            var list = (ListBox)((UserControl)window.FindName("questSearchControl1")).FindName("listBoxSearch");
            var item = list.Items.Cast<questnotesWebSite.ServiceReference3.Scenario>().First(s => s.Name == name);
            // Remembers the last open page, so the wait below sees a new one rather than a page
            // left from an earlier call.
            var before = PluginHost.OpenWindows.OfType<QuestWindow>().LastOrDefault();
            // Clicks the name link inside the list item's generated container, found among its
            // visual descendants.
            AppRunner.Click((UIElement)Descendants((FrameworkElement)list.ItemContainerGenerator.ContainerFromItem(item)).OfType<ScenarioItemControl>().Single().FindName("hyperlinkButtonName"));
            QuestWindow page = null;
            // The new page counts as ready only once its name is filled in.
            AppRunner.RunUntil(() => (page = PluginHost.OpenWindows.OfType<QuestWindow>().LastOrDefault()) != before && ((TextBlock)page.FindName("textBlockName")).Text == name);
            return page;
        }

        /// <summary>
        /// Reads a TextBlock's text by element name.
        /// </summary>
        static string Text(FrameworkElement window, string name) { return ((TextBlock)window.FindName(name)).Text; }

        [Fact]
        public void AQuestsPageShowsItsDetailsAndReviewsAndRefusesWhileAnotherQuestIsOn()
        {
            var home = Sign(Board("board:1", "Home"), 1, 0, WindowCommandType.ScenarioSearchWindow);
            // The quests, the review and the hosted scenarios are prepared in the callback handed
            // to EnterGame.
            var view = Enter(Scenario("home", home), () =>
            {
                var bob = OtherUser("bob");
                var dragon = GameServer.Server.Service.CreateScenario(bob, "Dragon Hunt", "Slay the dragon of the north.");
                var herbs = GameServer.Server.Service.CreateScenario(bob, "Herb Picking", "Pick herbs for the healer.");
                // carol's review with rate 8 is the single review that the page and the review
                // list must show.
                GameServer.Server.Service.ReviewScenario(OtherUser("carol"), dragon.Id, 8, "Loved the dragon.", "Great");
                HostQuest(herbs.Id, Scenario(herbs.Id, Sign(Board("board:h", "Meadow"), 1, 0, WindowCommandType.ScenarioSearchWindow)));
                // Portal adds to the same home board object, so the re-served home keeps its sign
                // and gains a portal at (2,1) into the herbs quest.
                Host(GameSession.HomeUrl, Scenario("home", Portal(home, 2, 1, herbs.Id)));
            });

            var page = OpenQuestPage(view, "dragon", "Dragon Hunt");
            Assert.Equal("Slay the dragon of the north.", Text(page, "textBlockDescription"));
            Assert.Equal("bob", Text(page, "textBlockId"));
            Assert.Equal("1", Text(page, "textBlockReviewCount"));
            // With no quest on, the page offers to start the quest.
            Assert.Equal(Visibility.Visible, ((UIElement)page.FindName("OKButton")).Visibility);
            AppRunner.Press(page.FindName("buttonMore"));
            var reviews = AppRunner.Window<ReviewListChildWindow>();
            // Waits for the review list's header message, which appears once the reviews have
            // loaded.
            Assert.True(AppRunner.RunUntil(() => Text(reviews, "textBlockMessage") == "1件のレビュー"));
            Assert.Equal("Loved the dragon.", Text((FrameworkElement)((Panel)reviews.FindName("stackPanelReview")).Children.Single(), "textBlockDescription"));

            ClickTile(view, 2, 1);
            Assert.True(WaitForBoard(view, "board:h"));
            page = OpenQuestPage(view, "dragon", "Dragon Hunt");
            // While the herbs quest is on, the page shows the refusal notice and hides OK.
            Assert.Equal("他のクエストに参加中です。", Text(page, "textBlockNotify"));
            Assert.Equal(Visibility.Collapsed, ((UIElement)page.FindName("OKButton")).Visibility);
        }
    
        [Fact]
        public void AQuestStartsAloneAtOnceAndWithAPartyWhenTheCallIsAnswered()
        {
            var view = Enter(Scenario("home", Sign(Board("board:1", "Home"), 1, 0, WindowCommandType.ScenarioSearchWindow)));
            var carol = OtherUser("carol");
            var dragon = GameServer.Server.Service.CreateScenario(carol, "Dragon Hunt", "Slay the dragon of the north.");
            var herbs = GameServer.Server.Service.CreateScenario(carol, "Herb Picking", "Pick herbs, alone or together.");
            var together = new EventData { Id = "requirement" };
            // Herbs gets a requirement event that sets @return to 1, saved through UpdateScenario;
            // dragon keeps none.
            together.CommandList.Add(new VariableCommand { VariableId = "@return", Value = "1" });
            herbs.RequirementEvent = together;
            GameServer.Server.Service.UpdateScenario(carol, herbs);
            HostQuest(dragon.Id, Scenario(dragon.Id, Board("board:d", "Lair")));
            HostQuest(herbs.Id, Scenario(herbs.Id, Board("board:h", "Meadow")));
            var me = GameServer.Server.Store.FindCharacter("alice@0").PlayerCharacter;

            // Alone: the quest loads on its entry board.
            AppRunner.Press(OpenQuestPage(view, "dragon", "Dragon Hunt").FindName("OKButton"));
            Assert.True(WaitForBoard(view, "board:d"));
            Assert.Equal(dragon.Id, me.CurrentScenarioId);
            // Going home asks for confirmation, answered with OK here.
            AppRunner.Press(OpenSystemWindow(view).FindName("buttonHome"));
            Answer(true);
            Assert.True(WaitForBoard(view, "board:1"));

            // In a party of two players a quest for one refuses; bob's call to the other opens its page, and answering it starts it for the party.
            var bob = OtherPlayer("bob", "Bob");
            // After PartyWith, alice and bob are in a party of two.
            PartyWith(bob);
            var page = OpenQuestPage(view, "dragon", "Dragon Hunt");
            // Dragon has no requirement event, and in the party its page refuses it as
            // single-play.
            Assert.Equal("このクエストはシングルプレイ専用です。", Text(page, "textBlockNotify"));
            GameServer.Server.Service.CharacterInviteScenario(bob, herbs.Id);
            QuestWindow call = null;
            // bob's invitation opens a page marked IsInvited; the test waits for its OK to become
            // visible before pressing it.
            Assert.True(AppRunner.RunUntil(() => (call = PluginHost.OpenWindows.OfType<QuestWindow>().LastOrDefault(w => w.IsInvited)) != null
                && ((UIElement)call.FindName("OKButton")).Visibility == Visibility.Visible));
            Assert.Equal("Herb Picking", Text(call, "textBlockName"));
            AppRunner.Press(call.FindName("OKButton"));
            Assert.True(WaitForBoard(view, "board:h"));
            // Answering the call starts herbs for alice on its entry board.
            Assert.Equal(herbs.Id, me.CurrentScenarioId);
        }
    
        [Fact]
        public void ABoardsInformationIsBoughtOnceForTwentyAndKeptAsABookmark()
        {
            var view = Enter(Scenario("home", Sign(Board("board:1", "Home"), 1, 0, WindowCommandType.BoardSearchWindow)));
            // The client's own character, so the money change is seen before the server's value is
            // checked.
            var me = (Character)AppRunner.Get("UsingCharacter");
            var money = me.PlayerCharacter.Money;

            // The board search lists the home board by its URL, so that URL is both the query
            // result and the page name.
            var page = OpenQuestPage(view, "lean", GameSession.HomeUrl);
            Assert.True(page.IsBoard);
            Assert.Equal("ボードの情報を買う", ((Button)page.FindName("OKButton")).Content);
            AppRunner.Press(page.FindName("OKButton"));
            // Confirms the purchase in the notice that follows OK.
            Answer(true);
            Assert.True(AppRunner.RunUntil(() => ChatText(view).Contains("をブックマークに追加しました。")));
            // The client's money drops by 20 at once; the server's value is then polled until it
            // matches.
            Assert.Equal(money - 20, me.PlayerCharacter.Money);
            Assert.True(AppRunner.RunUntil(() => GameServer.Server.Store.FindCharacter("alice@0").PlayerCharacter.Money == money - 20));
            // The bought board is kept as the user's only bookmark.
            Assert.Equal(GameSession.HomeUrl, GameServer.Server.Store.FindUser("alice").User.Favorite.Single().Url);

            // Bought already: the page says so and offers no purchase.
            page = OpenQuestPage(view, "lean", GameSession.HomeUrl);
            // A second visit shows that the board is already bought and hides OK.
            Assert.Equal("既に購入済みです。", Text(page, "textBlockNotify"));
            Assert.Equal(Visibility.Collapsed, ((UIElement)page.FindName("OKButton")).Visibility);
        }
    
        [Fact]
        public void AClearedQuestPaysItsRewardAndTakesAReviewOnlyWithARating()
        {
            // Captured from the callback, so the quest's id can be checked after Enter.
            Scenario dragon = null;
            var view = Enter(Scenario("home", Board("board:1", "Home")), () =>
            {
                dragon = GameServer.Server.Service.CreateScenario(OtherUser("carol"), "Dragon Hunt", "Slay the dragon of the north.");
                var lair = Board("board:d", "Lair");
                lair.TipObjectList.Add(new CreateTipObjectCommand { LocationX = "2", LocationY = "1", BoardObject = new BoardObject { EnterEventId = "slain" } });
                var slain = new EventData { Id = "slain" };
                // Stepping on (2,1) in the lair sets the quest's state to Cleared.
                slain.CommandList.Add(new QuestStateCommand { QuestState = QuestState.Cleared });
                lair.EventList.Add(slain);
                var quest = Scenario(dragon.Id, lair);
                quest.RewardMoney = 50;
                HostQuest(dragon.Id, quest);
                // Home is re-served with a portal at (2,1), so the first click below enters the
                // quest.
                Host(GameSession.HomeUrl, Scenario("home", Portal(Board("board:1", "Home"), 2, 1, dragon.Id)));
            });
            var alice = GameServer.Server.Store.FindCharacter("alice@0");
            var me = alice.PlayerCharacter;
            // Values before the quest, for comparison after its rewards.
            var (money, level, cp) = (me.Money, alice.CharacterBase.Level, me.CP);

            ClickTile(view, 2, 1);
            Assert.True(WaitForBoard(view, "board:d"));
            // The same tile on the lair is the enter event that clears the quest.
            ClickTile(view, 2, 1);
            var done = AppRunner.Window<QuestCompleteChildWindow>();
            var ok = (Button)done.FindName("OKButton");
            // The completion window's OK is enabled only after a wait of up to 5000 ms.
            Assert.True(AppRunner.RunUntil(() => ok.IsEnabled, 5000));
            Assert.Contains("50ルド手に入れた。", ChatText(view));

            // A review needs a rating.
            ((CheckBox)done.FindName("checkBoxHasreview")).IsChecked = true;
            ((TextBox)done.FindName("textBoxContent")).Text = "A fine dragon.";
            AppRunner.Press(ok);
            // Checking the review box without a rating shows the validation text and keeps the
            // window open.
            Assert.Equal(Visibility.Visible, ((UIElement)done.FindName("textBlockValidationRate")).Visibility);
            ((Rating)done.FindName("rating1")).Value = 0.8;
            AppRunner.Press(ok);

            Assert.True(WaitForBoard(view, "board:1"));
            Assert.True(AppRunner.RunUntil(() => Piece("alice@0") != null));
            AppRunner.RunUntil(() => false, 300);
            // Back home, the character stands at the entry point (0,0).
            Assert.Equal(new Point(0, 0), Piece("alice@0").Location);
            Assert.True(AppRunner.RunUntil(() => GameServer.Server.Store.Reviews.Any()));
            var review = GameServer.Server.Store.Reviews.Single();
            // Exactly one review is stored, with the quest's id, rate 8 and the typed text.
            Assert.Equal((dragon.Id, 8, "A fine dragon."), (review.ScenarioId, review.Review.Rate, review.Review.Text));
            // The quest's 20 experience raise level 1 by one: 5 CP, the threshold taken off.
            Assert.Equal((money + 50, 0, null), (me.Money, me.Experience, me.CurrentScenarioId));
            Assert.Equal((level + 1, cp + 5), (alice.CharacterBase.Level, me.CP));
            Assert.True(GameServer.Server.Store.CharacterScenarios.Single(r => r.Scenario.Id == dragon.Id).IsCompleted);

            // Cleared again: no reward, and the stored money stays.
            ClickTile(view, 2, 1);
            Assert.True(WaitForBoard(view, "board:d"));
            ClickTile(view, 2, 1);
            done = AppRunner.Window<QuestCompleteChildWindow>();
            // A second clear shows the header that no reward is paid.
            Assert.Equal("既にクリアしたクエストなので報酬はもらえません。", ((TextBlock)done.FindName("textBlockHeader")).Text);
            ok = (Button)done.FindName("OKButton");
            Assert.True(AppRunner.RunUntil(() => ok.IsEnabled, 5000));
            AppRunner.Press(ok);
            Assert.True(WaitForBoard(view, "board:1"));
            Assert.True(AppRunner.RunUntil(() => me.CurrentScenarioId == null));
            // Money stays at the first reward's total, with nothing added for the second clear.
            Assert.Equal(money + 50, me.Money);
        }
    
        /// <summary>The program's local storage of installed packages, emptied (as on a machine that has none).</summary>
        static void NoPackagesInstalled()
        {
            // Empties each package directory's files and then the directory itself, under the
            // application's isolated storage.
            using (var storage = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication())
            {
                // With no scenario directory, nothing is installed.
                if (!storage.DirectoryExists("scenario")) return;
                foreach (var id in storage.GetDirectoryNames("scenario/*"))
                {
                    foreach (var file in storage.GetFileNames("scenario/" + id + "/*")) storage.DeleteFile("scenario/" + id + "/" + file);
                    storage.DeleteDirectory("scenario/" + id);
                }
            }
        }

        [Fact]
        public void AnInstalledPackageIsPlayedFromLocalStorageAndInstallsOnlyOnce()
        {
            // Runs at the start and in finally, so each run starts with no packages and leaves
            // none.
            NoPackagesInstalled();
            // A unique temporary path, so runs do not share a package file.
            var package = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".qnp");
            try
            {
                Scenario dragon = null;
                var view = Enter(Scenario("home", Sign(Board("board:1", "Home"), 1, 0, WindowCommandType.ScenarioSearchWindow)), () =>
                {
                    dragon = GameServer.Server.Service.CreateScenario(OtherUser("carol"), "Dragon Hunt", "Slay the dragon of the north.");
                    // The package is all the player has of the quest: the game's storage does not serve it.
                    using (var zip = new Ionic.Zip.ZipFile())
                    {
                        // The package is a zip with one entry, scenario.qns, that holds the
                        // quest's serialized scenario.
                        zip.AddEntry("scenario.qns", Xml(Scenario(dragon.Id, Board("board:d", "Lair"))));
                        zip.Save(package);
                    }
                });
                Use(view, 1, 0);
                var control = (UserControl)AppRunner.Window<QuestSearchWindow>().FindName("questSearchControl1");
                ((TabControl)control.FindName("tabControl1")).SelectedItem = control.FindName("tabItemLocal");

                // Sets the file that the open-file dialog returns on its next use.
                System.Windows.Controls.OpenFileDialog.NextChoice = new System.IO.FileInfo(package);
                AppRunner.Press(control.FindName("buttonAddLocal"));
                // The first load succeeds, and its notice is answered.
                Assert.Equal("パッケージを読み込みました。", AppRunner.Window<NotifyChildWindow>().MessageContent);
                Answer(true);
                var list = (ListBox)control.FindName("listBoxLocal");
                Assert.True(AppRunner.RunUntil(() => list.Items.Count == 1));
                System.Windows.Controls.OpenFileDialog.NextChoice = new System.IO.FileInfo(package);
                AppRunner.Press(control.FindName("buttonAddLocal"));
                // Loading the same package again is refused with a notice.
                Assert.Equal("このパッケージは既に読み込まれています。", AppRunner.Window<NotifyChildWindow>().MessageContent);
                Answer(true);

                var item = list.Items.Cast<questnotesWebSite.ServiceReference3.Scenario>().Single();
                AppRunner.Click((UIElement)Descendants((FrameworkElement)list.ItemContainerGenerator.ContainerFromItem(item)).OfType<ScenarioItemControl>().Single().FindName("hyperlinkButtonName"));
                var page = AppRunner.Window<QuestWindow>();
                Assert.True(AppRunner.RunUntil(() => ((UIElement)page.FindName("OKButton")).Visibility == Visibility.Visible));
                AppRunner.Press(page.FindName("OKButton"));
                Assert.True(WaitForBoard(view, "board:d"));
                // The quest was loaded from local storage, not from the game's storage.
                Assert.True(((ScenarioData)AppRunner.Get("ScenarioData")).IsLocal);
            }
            finally
            {
                NoPackagesInstalled();
                System.IO.File.Delete(package);
            }
        }
    
        [Fact]
        public void InAPartyATravelRequestWaitsAndCanBeWithdrawnAndAMembersRequestIsFollowedFromItsTag()
        {
            var view = Enter(TwoBoards);
            var bob = OtherPlayer("bob", "Bob");
            PartyWith(bob);
            var field = GameSession.HomeUrl + "?id=board:2";
            var me = GameServer.Server.Store.FindCharacter("alice@0").PlayerCharacter;

            // Alice's request waits for the party; she withdraws it.
            TravelTo(view, field);
            var waiting = AppRunner.Window<WatingWindow>();
            // Alice's request is stored on the server as the address prefixed with %.
            Assert.True(AppRunner.RunUntil(() => me.NavigateRequest == "%" + field));
            Assert.Equal(Visibility.Visible, ((UIElement)waiting.FindName("CancelButton")).Visibility);
            // Withdraws the request from the waiting window.
            AppRunner.Press(waiting.FindName("CancelButton"));
            Assert.True(AppRunner.RunUntil(() => me.NavigateRequest == null));
            Assert.Contains("キャンセルしました。", ChatText(view));
            // After withdrawal the map is enabled again, and alice stays on board:1.
            Assert.True(AppRunner.RunUntil(() => ((Control)view.FindName("mapContainer1")).IsEnabled));
            Assert.Equal("board:1", BoardShown(view));

            // Bob asks to go; his tag in the party list shows it, and a click on its notice follows him.
            GameServer.Server.Service.CharacterNavigateRequest(bob, "%" + field, -1, -1);
            var party = (ItemsControl)view.FindName("listBoxParty");
            CharacterTagControl tag = null;
            // Polls for bob's tag in the party list until its notice icon is the move one.
            Assert.True(AppRunner.RunUntil(() => (tag = Descendants(party).OfType<CharacterTagControl>().FirstOrDefault(t => t.Character.Id == "bob@0")) != null
                && tag.Character.NotifyIconUrl == "/questnotesWebSite;component/Image/movenext.png"));
            // Clicking the tag's notice follows bob's request to board:2.
            AppRunner.Click((UIElement)tag.FindName("imageNotice"));
            Assert.True(WaitForBoard(view, "board:2"));
        }
    }
}
