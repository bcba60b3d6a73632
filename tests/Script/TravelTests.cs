/*
 * Checks story commands that change where the player is and what they belong to: a walk that a
 * stop command cuts short, navigation to another board with home-point prompts, a quest-state
 * command for each end state, starting and ending a battle scene, and inviting and removing a
 * party member. Boards and scenarios come from ScriptPlay's builders and Enter, except the
 * cancelled quest, which BoardPlaySession enters from a tile of a home board. Results are read
 * both from the client's controls and from GameServer's store, so each test checks that client and
 * server agree.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using Play = QuestNotes.Tests.BoardPlay.BoardPlaySession;
using questnotesWebSite;
using questnotesWebSite.Command;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using Xunit;
using static QuestNotes.Tests.Script.ScriptPlay;

namespace QuestNotes.Tests.Script
{
    /// <summary>The story moves the character, ends quests, starts battle scenes and changes the party.</summary>
    public class TravelTests
    {
        [Fact]
        public void TheStoryStopsAWalkSendsTheCharacterToAnotherBoardAndMakesItHome()
        {
            // The commands run in order: HomePoint, then a move toward x = 5 on a board 6 tiles
            // wide, then Stop, so the character halts before reaching the far end.
            var home = Board("board:1", "Home", 6, 1, Event("enter",
                new HomePointCommand(),
                new MoveCommand { TargetId = "alice@0", LocationX = "5", LocationY = "0" },
                new StopCommand(),
                new MessageCommand { Content = "Stopped." },
                new NavigateCommand { Destination = "board:2", LocationX = "1", LocationY = "1" }));
            home.IsIsolatedByParty = false;
            // The camp's event is named camp, not enter; it runs after the navigation, and its
            // HomePoint raises the second prompt.
            var camp = Board("board:2", "Camp", 3, 2, Event("camp", new HomePointCommand(), new MessageCommand { Content = "Welcome to the camp." }));
            var view = Enter(Scenario(home, camp));

            // A board shared by all is no home.
            Answer("[Home]はホームポイントに設定できません。");
            var conversation = AppRunner.Window<ConversationChildWindow>();
            Assert.True(AppRunner.RunUntil(() => ((TextBlock)conversation.FindName("textBlockContent")).Text == "Stopped."));
            // The walk to the far end was cut short.
            var x = ((System.Collections.Generic.List<questnotesWebSite.Controls.BoardObjectControl>)AppRunner.Get("ObjectDataControlList")).Single(o => o.ObjectData.Id == "alice@0").Location.X;
            // The range 1 to 4 leaves out column 0 and the target column 5, so the assert fails if
            // the walk never moved or was not stopped.
            Assert.InRange(x, 1, 4);
            AppRunner.Press(conversation.FindName("OKButton"));

            // After the prompt is answered, the same conversation window shows the camp's text, so
            // the reference taken on the home board is reused.
            Answer("[Camp]をホームポイントに設定しますか？");
            Assert.True(AppRunner.RunUntil(() => ((TextBlock)conversation.FindName("textBlockContent")).Text == "Welcome to the camp."));
            var stored = GameServer.Server.Store.FindCharacter("alice@0");
            // Contains is used rather than Equal because the stored board id carries more after
            // the scenario's id, as the '@' split below shows.
            Assert.Contains("board:2", stored.Board.Id);
            Assert.Equal((1, 1), (stored.LocationX, stored.LocationY));
            // HomePoint is compared with the board id cut at its first '@', so only the part
            // before the '@' is stored as home.
            Assert.True(AppRunner.RunUntil(() => stored.PlayerCharacter.HomePoint == stored.Board.Id.Split('@')[0]));
        }
    
        [Fact]
        public void TheStoryClearsFailsOrCancelsTheQuestItIsOn()
        {
            // Each state gets a fresh quest whose enter event sets that state; the message after
            // it must never show, because the command ends the event.
            foreach (var state in new[] { QuestState.Failed, QuestState.Cleared, QuestState.Canceled })
            {
                var quest = Scenario(Board("board:q", "Quest", 3, 2, Event("enter", new QuestStateCommand { QuestState = state }, new MessageCommand { Content = "Never shown" })));
                questnotesWebSite.Controls.MainViewControl view;
                // Failed and Cleared enter the quest directly; Canceled enters it from a home
                // board, which the view must return to after the cancel.
                if (state != QuestState.Canceled) view = EnterQuest(quest);
                else
                {
                    // The cancelled quest is entered by a tile of the home board, its quest point.
                    quest.Id = "quest:1";
                    view = Play.Enter(Play.Scenario("home", Play.Portal(Play.Board("board:1", "Home"), 2, 1, "quest:1")));
                    Play.HostQuest("quest:1", quest);
                    Play.ClickTile(view, 2, 1);
                }
                AnswerTutorialPrompt();
                // Polls until the store records this state for quest:1 and the player's character
                // is hidden, both before the checks for each state.
                Assert.True(AppRunner.RunUntil(() => GameServer.Server.Store.CharacterScenarios.Any(r => r.Scenario.Id == "quest:1" && r.QuestState == state) && !Me.IsVisible));
                if (state == QuestState.Cleared)
                {
                    Assert.NotNull(AppRunner.Window<QuestCompleteChildWindow>());
                    Assert.Contains("クエストをクリアしました。", Chat(view));
                }
                else if (state == QuestState.Canceled)
                {
                    // A cancel asks for confirmation; once it is answered the view goes back to
                    // board:1 and the character no longer has a current scenario.
                    Answer("クエストをキャンセルします。");
                    Assert.True(Play.WaitForBoard(view, "board:1"));
                    Assert.Null(Me.PlayerCharacter.CurrentScenarioId);
                }
                // The command ends the event.
                Assert.DoesNotContain(PluginHost.OpenWindows, w => w is ConversationChildWindow && w.Visibility == Visibility.Visible);
            }
        }
    
        [Fact]
        public void TheStoryStartsABattleSceneAndEndsIt()
        {
            // The enter event starts the scene, end stops it, and again tries to stop it when no
            // scene is active; both Never shown messages must stay hidden.
            var arena = Board("board:1", "Arena", 3, 2,
                Event("enter", new SceneCommand(), new MessageCommand { Content = "Never shown" }),
                Event("end", new SceneCommand { IsActivate = false }),
                Event("again", new SceneCommand { IsActivate = false }, new MessageCommand { Content = "Never shown" }));
            arena.IsAllowActivate = true;
            var view = Enter(Scenario(arena));
            var tactics = view.TacticsWindow;
            var board = GameServer.Server.Store.Boards.Single();

            // The client counts rounds from 1 while the stored board round starts at 0; after the
            // end the client shows 0 and the store -1, so the two stay one apart.
            Assert.True(AppRunner.RunUntil(() => tactics.Round == 1 && tactics.Mode == TacticsWindowMode.Action));
            Assert.Equal(0, board.Round);
            Assert.Contains("Aliceによってアクティブシーンになりました。", Chat(view));

            // The scene's end comes from an event the host page runs.
            PageRunsEvent("end");
            Assert.True(AppRunner.RunUntil(() => tactics.Round == 0 && tactics.Mode == TacticsWindowMode.None));
            Assert.Equal(-1, board.Round);
            Assert.Contains("アクティブシーンが終了しました。", Chat(view));

            // Out of battle there is no scene to end: the event stops there.
            PageRunsEvent("again");
            // Assert.False means no conversation may become visible within the given wait, because
            // the event stops at the scene command when no scene is active.
            Assert.False(AppRunner.RunUntil(() => PluginHost.OpenWindows.OfType<ConversationChildWindow>().Any(w => w.Visibility == Visibility.Visible), 1000));
            Assert.Equal(-1, board.Round);
        }
    
        [Fact]
        public void TheStoryInvitesACharacterToThePartyAndSendsItAway()
        {
            IdentifyToken bob = null;
            // The action passed to Enter creates Bob's player and keeps his token in bob, so
            // Accept can answer the invitation after Enter returns.
            var view = Enter(Scenario(Event("enter",
                new PartyCommand { IsJoin = true, CharacterId = "bob@0" },
                new MessageCommand { Content = "Bob thinks it over." },
                new PartyCommand { CharacterId = "bob@0" })), () => bob = OtherPlayer("bob", "Bob"));
            var conversation = AppRunner.Window<ConversationChildWindow>();

            // The other player answers the invitation.
            Social.SocialSession.Accept(bob, "alice@0", InviteType.Party);
            Assert.True(AppRunner.RunUntil(() => Me.Party != null && Me.Party.Character.Count == 2));
            Assert.Equal(new[] { "alice@0", "bob@0" }, Me.Party.Character.Select(c => c.Id).OrderBy(i => i));

            // Pressing OK lets the last command run; without IsJoin the party command removes
            // bob@0 from the party.
            AppRunner.Press(conversation.FindName("OKButton"));
            Assert.True(AppRunner.RunUntil(() => Me.Party.Character.Count == 1));
            Assert.Equal("alice@0", Me.Party.Character.Single().Id);
            // The store must agree with the client: one party, with only Alice left in it.
            Assert.Equal(new[] { "alice@0" }, GameServer.Server.Store.Parties.Single().Character.Select(c => c.Id));
        }
    }
}
