using System.Linq;
using System.Windows.Controls;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using questnotesWebSite.Controls;
using Xunit;

namespace QuestNotes.Tests.Social
{
    public class ChatTests
    {
        [Fact]
        public void WhispersGoBetweenPlayersAndUntargetedChatReachesTheRoom()
        {
            var view = GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var chat = view.ChatChildWindow;

            SocialSession.Say(chat, "Bob", "hi Bob");
            Assert.True(SocialSession.Shows(chat, "(To Bob: hi Bob)"));
            SocialSession.Say(chat, "Carol", "hi Carol");
            Assert.True(SocialSession.Shows(chat, "指定したキャラクターは同一ボードに存在していません。"));

            SocialSession.Whisper(bob, "alice@0", "hello Alice");
            Assert.True(SocialSession.Shows(chat, "(From Bob : hello Alice )"));

            // Untargeted chat is the room's talk: it shows in the room window of those in a room.
            var rooms = (RoomManagerControl)SocialSession.Community(view).FindName("roomManagerControl1");
            ((TextBox)rooms.FindName("textBoxName")).Text = "Tea";
            AppRunner.Press(rooms.FindName("buttonCreate"));
            Assert.True(AppRunner.RunUntil(() => view.RoomWindow != null));
            SocialSession.Say(chat, "", "hello board");
            Assert.True(AppRunner.RunUntil(() => SocialSession.Lines(view.RoomWindow).Contains("Alice : hello board"), 3000));
        }
    }
}
