/*
 * Tests rooms end to end: the client's community, room and search windows, run against an
 * in-process game server. Each test enters the game as Alice and adds other players through the
 * server's service calls. It then acts either through the UI (setting fields, pressing buttons) or
 * straight on the service. Results are checked on both sides: the server's store, and the client's
 * window titles, member lists, board-piece labels and log lines. Changes from the server reach the
 * client later, so checks that follow them wait with AppRunner.RunUntil.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Window;
using Xunit;

namespace QuestNotes.Tests.Social
{
    public class RoomTests
    {
        /// <summary>Creates a room from the community window's room tab.</summary>
        static RoomManagerControl CreateRoom(MainViewControl view, string name, string password, int maxCount)
        {
            // Fills the room tab's name, password and maximum member count, presses create, then
            // waits for the room window to open.
            var rooms = (RoomManagerControl)SocialSession.Community(view).FindName("roomManagerControl1");
            ((TextBox)rooms.FindName("textBoxName")).Text = name;
            ((PasswordBox)rooms.FindName("passwordBox1")).Password = password;
            ((NumericUpDown)rooms.FindName("numericUpDown1")).Value = maxCount;
            AppRunner.Press(rooms.FindName("buttonCreate"));
            // The wait's result is not checked, so a room window that never opens only fails the
            // caller's later assertions.
            AppRunner.RunUntil(() => view.RoomWindow != null);
            return rooms;
        }

        static string[] Members(RoomManagerControl rooms)
        {
            // Names come in list order, so assertions on this array check order too, such as Alice
            // before Bob.
            return ((ListBox)rooms.FindName("listBoxRoom")).Items.Cast<ListItemCommunityCharacterControl>().Select(c => c.Character.Name).ToArray();
        }

        /// <summary>
        /// Single throws unless the store holds exactly one room, so tests stop calling this once a
        /// second room exists.
        /// </summary>
        static questnotesWebSite.ServiceReference1.Room StoredRoom() { return GameServer.Server.Store.Rooms.Single(); }

        /// <summary>
        /// Sorting the ids makes the result independent of join order: Bob joining Alice gives
        /// "alice@0", "bob@0".
        /// </summary>
        static string[] StoredMembers() { return StoredRoom().PlayerCharacter.Select(p => p.Id).OrderBy(i => i).ToArray(); }

        static BoardObjectControl Piece(string characterId)
        {
            // First throws when no board piece carries that id, so this is only called for
            // characters already on the board.
            return ((System.Collections.IEnumerable)AppRunner.Get("ObjectDataControlList")).Cast<BoardObjectControl>().First(b => b.ObjectData.DetailData.Id == characterId);
        }

        [Fact]
        public void TheOwnerCreatesEditsAndKicksFromARoom()
        {
            var view = GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var rooms = CreateRoom(view, "Tea", "pw", 4);
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "ルームを作成しました。"));
            // The "(Locked)" mark comes from the password given at creation.
            Assert.Equal("[(Locked)Room]Tea", view.RoomWindow.Title);
            Assert.True(StoredRoom().HasPassword);
            Assert.Equal(4, StoredRoom().MaxCount);
            Assert.Equal(new[] { "Alice" }, Members(rooms));
            // The room name reaches the label on Alice's board piece later, so the test waits for
            // it.
            Assert.True(AppRunner.RunUntil(() => ((TextBlock)Piece("alice@0").FindName("textBlockRoom")).Text == "Tea"));

            // Bob joins with the room's password through the service; the room log then shows his
            // join line.
            GameServer.Server.Service.CharacterJoinRoom(bob, StoredRoom().Id, "pw");
            Assert.True(AppRunner.RunUntil(() => SocialSession.Lines(view.RoomWindow).Contains("Bobが参加しました。")));

            ((TextBox)rooms.FindName("textBoxName")).Text = "Tea time";
            // Only the name field has changed; the other fields keep the values they held after
            // creation.
            AppRunner.Press(rooms.FindName("buttonEdit"));
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "ルームの設定が変更されました。"));
            Assert.Equal("Tea time", StoredRoom().Name);
            // After the edit the title has no locked mark, as asserted here.
            Assert.Equal("[Room]Tea time", view.RoomWindow.Title);
            Assert.Equal("Tea time", ((TextBlock)Piece("alice@0").FindName("textBlockRoom")).Text);
            Assert.Equal(new[] { "Alice", "Bob" }, Members(rooms));

            var list = (ListBox)rooms.FindName("listBoxRoom");
            // The kick acts on the selected item, so Bob's entry must be selected first.
            list.SelectedItem = list.Items.Cast<ListItemCommunityCharacterControl>().Single(c => c.Character.Name == "Bob");
            AppRunner.Press(rooms.FindName("buttonKick"));
            // The server's member list is awaited first; the client list is then checked without a
            // further wait.
            Assert.True(AppRunner.RunUntil(() => StoredMembers().SequenceEqual(new[] { "alice@0" })));
            Assert.Equal(new[] { "Alice" }, Members(rooms));
        }

        [Fact]
        public void APlayerFindsARoomInTheSearchWindowAndJoinsIt()
        {
            var view = GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            // Bob's room is created on the server alone, with a maximum of 3 members.
            GameServer.Server.Service.CreateRoom(bob, "Chess club", "pw", 3);
            Assert.True(AppRunner.RunUntil(() => ((TextBlock)Piece("bob@0").FindName("textBlockRoom")).Text == "Chess club"));

            // The story opens the room search window.
            var ev = new EventData { Id = "event:rooms" };
            // An event holding a window command opens the search window the way a story does.
            ev.CommandList.Add(new questnotesWebSite.Command.WindowCommand { WindowCommandType = questnotesWebSite.Command.WindowCommandType.RoomSeachWindow });
            var invoker = new EventInvoker(ev, GameSession.HomeUrl, null);
            invoker.LoadEvent(true);
            var search = SocialSession.Shown<RoomSearchWindow>(w => true);
            var control = (RoomSearchControl)search.FindName("roomSearchControl1");
            var found = (ListBox)control.FindName("listBoxSearch");
            // Both the room name ("Chess") and the owner's name ("Bob") match; "Go" matches
            // nothing. The counts are checked right after the press, with no wait.
            foreach (var (query, count) in new[] { ("Chess", 1), ("Bob", 1), ("Go", 0) })
            {
                ((TextBox)control.FindName("textBoxQuery")).Text = query;
                AppRunner.Press(control.FindName("buttonSearch"));
                Assert.Equal(count, found.Items.Count);
            }
            ((TextBox)control.FindName("textBoxQuery")).Text = "Bob";
            AppRunner.Press(control.FindName("buttonSearch"));
            // Selecting the first result fills the detail item below the list.
            found.SelectedIndex = 0;
            var item = (RoomItemControl)control.FindName("roomItemControlSearch");
            // "1 / 3" is the current member count over the maximum: Bob alone in a room of 3.
            Assert.True(AppRunner.RunUntil(() => ((TextBlock)item.FindName("textblockCharacterCount")).Text == "1 / 3"));
            Assert.Equal("Bob", ((TextBlock)item.FindName("textblockOwner")).Text);

            // The room is locked: its password is typed in the room tab's password box before joining.
            ((PasswordBox)((RoomManagerControl)SocialSession.Community(view).FindName("roomManagerControl1")).FindName("passwordBox1")).Password = "pw";
            // Clicking the room's name joins it, using the password typed in the room tab.
            AppRunner.Click((UIElement)item.FindName("hyperLinkButtonRoomName"));
            Assert.True(AppRunner.RunUntil(() => view.RoomWindow != null));
            Assert.Equal("[(Locked)Room]Chess club", view.RoomWindow.Title);
            Assert.Equal(new[] { "alice@0", "bob@0" }, StoredMembers());

            // The owner leaves: the room is the staying member's, and so is its label.
            GameServer.Server.Service.CharacterLeaveRoom(bob);
            // When the owner leaves, ownership passes to Alice, so the label moves from Bob's
            // piece to Alice's.
            Assert.True(AppRunner.RunUntil(() => ((UIElement)Piece("alice@0").FindName("borderRoom")).Visibility == Visibility.Visible));
            Assert.Equal(Visibility.Collapsed, ((UIElement)Piece("bob@0").FindName("borderRoom")).Visibility);
            Assert.Equal("alice@0", StoredRoom().OwnerId);
        }

        [Fact]
        public void APlayerInNoRoomSeesTheRoomsLabelGoToTheMemberItsOwnerLeavesItTo()
        {
            GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var carol = SocialSession.OtherPlayer("carol", "Carol");
            // An empty password gives an unlocked room that Carol can join without one.
            GameServer.Server.Service.CreateRoom(bob, "Chess club", "", 3);
            GameServer.Server.Service.CharacterJoinRoom(carol, StoredRoom().Id, "");
            Assert.True(AppRunner.RunUntil(() => ((UIElement)Piece("bob@0").FindName("borderRoom")).Visibility == Visibility.Visible));

            GameServer.Server.Service.CharacterLeaveRoom(bob);
            // Alice is in no room, yet her board still moves the label to Carol, the member left
            // owning the room.
            Assert.True(AppRunner.RunUntil(() => ((UIElement)Piece("carol@0").FindName("borderRoom")).Visibility == Visibility.Visible));
            Assert.Equal(Visibility.Collapsed, ((UIElement)Piece("bob@0").FindName("borderRoom")).Visibility);

            // A room made by a player this board has not shown is listed all the same.
            var alice = GameServer.Server.Store.FindUser("alice");
            // Alice's callback is cleared while Dan signs in, so her client hears nothing of him,
            // and is restored before Dan creates his room.
            var callback = alice.Callback;
            alice.Callback = null;
            var dan = SocialSession.OtherPlayer("dan", "Dan", shown: false);
            alice.Callback = callback;
            GameServer.Server.Service.CreateRoom(dan, "Dice", "", 2);
            // The new room is listed even though Dan's character never appeared on this board.
            Assert.True(AppRunner.RunUntil(() => ((System.Collections.Generic.IEnumerable<questnotesWebSite.ServiceReference1.Room>)AppRunner.Get("Rooms")).Any(r => r.Name == "Dice")));
            // A condition that is never true just lets queued work run for 100 ms, so any late
            // error window has time to appear.
            AppRunner.RunUntil(() => false, 100);
            Assert.DoesNotContain(PluginHost.OpenWindows, w => w is ErrorWindow);
        }

        [Fact]
        public void PlayersTalkInARoomAndLeaveIt()
        {
            var view = GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var rooms = CreateRoom(view, "Tea", "", 4);
            GameServer.Server.Service.CharacterJoinRoom(bob, StoredRoom().Id, "");
            var room = view.RoomWindow;

            ((TextBox)room.FindName("textBoxContent")).Text = "hi all";
            AppRunner.Press(room.FindName("buttonSend"));
            // The log line is the sender's name, " : ", then the text; the input box is cleared
            // after sending.
            Assert.True(AppRunner.RunUntil(() => SocialSession.Lines(room).Contains("Alice : hi all")));
            Assert.Equal("", ((TextBox)room.FindName("textBoxContent")).Text);
            // Sending again with the box empty must add no line within 300 ms.
            var lines = SocialSession.Lines(room).Length;
            AppRunner.Press(room.FindName("buttonSend"));
            AppRunner.RunUntil(() => false, 300);
            Assert.Equal(lines, SocialSession.Lines(room).Length);
            // Bob's message goes through the service as a room broadcast.
            GameServer.Server.Service.SendMessage(bob, new QuestNotesCommon.Message.ChatMessage { BroadcastType = QuestNotesCommon.Message.BroadcastType.Room, ChatMessageType = QuestNotesCommon.Message.ChatMessageType.Room, Content = "hello Alice" });
            Assert.True(AppRunner.RunUntil(() => SocialSession.Lines(room).Contains("Bob : hello Alice")));

            GameServer.Server.Service.CharacterLeaveRoom(bob);
            Assert.True(AppRunner.RunUntil(() => SocialSession.Lines(room).Contains("Bobが離脱しました。")));
            // Alice is the last member, so her leaving removes the room from the store.
            AppRunner.Press(rooms.FindName("buttonLeave"));
            Assert.True(AppRunner.RunUntil(() => GameServer.Server.Store.Rooms.Count == 0));
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "ルームから離脱しました。"));
            Assert.Null(view.RoomWindow);
            // With no room left, the create button is shown again.
            Assert.Equal(Visibility.Visible, ((UIElement)rooms.FindName("buttonCreate")).Visibility);
        }
    }
}
