/*
 * Two tests of board events shared through the server. In the first, the player alone enters a
 * board whose enter event keeps its position on the server and then starts a board event. That
 * event syncs, is refused a save of its position, shows a message and breaks off. In the second,
 * another player joins the board first and runs its events, so the board event reaches him as a
 * push, and his end of it is pushed to the player here.
 */
using System.Linq;
using System.Windows.Controls;
using QuestNotes.Tests.Start;
using questnotesWebSite.Command;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using Xunit;
using static QuestNotes.Tests.Script.ScriptPlay;

namespace QuestNotes.Tests.Script
{
    /// <summary>Events the board's players go through together, through the server.</summary>
    public class SharedEventTests
    {
        [Fact]
        public void ABoardEventWaitsAtItsSyncPointAndBreaksOffWhereThePersonalEventIsKept()
        {
            var view = Enter(Scenario(Board("board:1", "Square", 3, 2,
                Event("enter",
                    // Where the personal event stands is kept on the server.
                    new EventSenderCommand(),
                    new EventIvokeCommand { InvokerType = EventInvokerType.Board, EventId = "together" }),
                Event("together",
                    new EventSyncCommand { SyncId = "gathered", Type = EventSyncType.Board },
                    // A board event cannot be kept.
                    new EventSenderCommand(),
                    // A save to the board goes on when the server answers the board.
                    new VariableCommand { VariableId = "door", OperationType = VariableCommandBase.VariableOperationType.SaveBoard },
                    new MessageCommand { Content = "Together now." },
                    new EventOperationCommand { Type = EventOperationType.Break },
                    new MessageCommand { Content = "Never shown." }))));
            var store = GameServer.Server.Store;
            var alice = store.FindCharacter("alice@0");
            // The server keeps the personal event's position as XML naming the enter event.
            Assert.True(AppRunner.RunUntil(() => alice.PlayerCharacter.EventPosition != null && alice.PlayerCharacter.EventPosition.Contains("<EventIdOrUrl>enter</EventIdOrUrl>")));

            var conversation = AppRunner.Window<ConversationChildWindow>();
            var text = (TextBlock)conversation.FindName("textBlockContent");
            Assert.True(AppRunner.RunUntil(() => text.Text == "Together now."));
            // The message window's title marks it as coming from a board event.
            Assert.Equal("[Board]Message", conversation.Title);
            // The wait is over: its waiting window is closed.
            Assert.Equal(System.Windows.Visibility.Collapsed, view.NavigationWaitngWindow.Visibility);
            // The board stays flagged as running an event while the message shows.
            Assert.True(store.Boards.Single().IsInvokedEvent);
            // The chat holds the refusal from the second EventSenderCommand.
            Assert.Contains("現在は保存できません。", Chat(view));

            AppRunner.Press(conversation.FindName("OKButton"));
            // OK runs the Break: the flag clears, no event invoker remains, and the last message
            // never shows.
            Assert.True(AppRunner.RunUntil(() => !store.Boards.Single().IsInvokedEvent && AppRunner.Get("CurrentEventInvoker") == null));
            Assert.NotEqual("Never shown.", text.Text);
        }

        [Fact]
        public void ABoardEventReachesThePlayerWhoRunsTheBoardsEventsAndHisEndReachesTheOthers()
        {
            var board = Board("board:1", "Square", 3, 2,
                Event("enter", new EventIvokeCommand { InvokerType = EventInvokerType.Board, EventId = "together" }),
                Event("together", new MessageCommand { Content = "Together now." }));
            // The board is not isolated by party, so both players share it.
            board.IsIsolatedByParty = false;
            IdentifyToken bob = null;
            Heard bobHeard = null;
            // Bob stands on the board first: he runs its events.
            var view = Enter(Scenario(board), () =>
            {
                bob = OtherPlayer("bob", "Bob");
                bobHeard = Heard.By("bob");
                // Bob joins at (1, 1) before the player selects a character, so he becomes the
                // board's operator. His callback records pushes, but he has no client of his own.
                GameServer.Server.Service.CharacterJoin(bob, Account.GameSession.HomeUrl + "?id=board:1", 1, 1);
            });
            // Wrapped after entry, the player's client still gets each push, since Heard forwards
            // to it.
            var aliceHeard = Heard.By("alice");
            var store = GameServer.Server.Store;
            Assert.Equal("bob", store.Boards.Single().OperatorId);

            var conversation = AppRunner.Window<ConversationChildWindow>();
            Assert.True(AppRunner.RunUntil(() => ((TextBlock)conversation.FindName("textBlockContent")).Text == "Together now."));
            Assert.Contains("InvokeEvent", bobHeard.Names);
            AppRunner.Press(conversation.FindName("OKButton"));
            Assert.True(AppRunner.RunUntil(() => AppRunner.Get("CurrentEventInvoker") == null));
            // The player's OK does not clear the flag, because the operator's event is still open.
            Assert.True(store.Boards.Single().IsInvokedEvent);

            GameServer.Server.Service.EndEvent(bob, "bob@0");
            // Bob's EndEvent is pushed to the player as EndedEvent, and the flag clears.
            Assert.True(AppRunner.RunUntil(() => aliceHeard.Names.Contains("EndedEvent")));
            Assert.False(store.Boards.Single().IsInvokedEvent);
        }
    }
}
