/*
 * Checks whispers in both directions, the error for a whisper target who is not on the board, that
 * braces and a link nested in a link pass through unchanged, and that chat with no target is
 * spoken as the character on the board without opening an error window.
 */
using System.Linq;
using System.Windows;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using questnotesWebSite.Window;
using Xunit;

namespace QuestNotes.Tests.Social
{
    public class ChatTests
    {
        [Fact]
        public void WhispersGoBetweenPlayersAndUntargetedChatIsTheCharactersVoice()
        {
            var view = GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var chat = view.ChatChildWindow;

            // The first Say argument is the whisper target's name; an empty target, used further
            // down, makes the message board speech.
            SocialSession.Say(chat, "Bob", "hi Bob");
            Assert.True(SocialSession.Shows(chat, "(To Bob: hi Bob)"));
            SocialSession.Say(chat, "Carol", "hi Carol");
            // Carol has no player here, so the target is not on the board and the chat shows the
            // error line instead.
            Assert.True(SocialSession.Shows(chat, "指定したキャラクターは同一ボードに存在していません。"));

            SocialSession.Whisper(bob, "alice@0", "hello Alice");
            Assert.True(SocialSession.Shows(chat, "(From Bob : hello Alice )"));
            // Braces and a link inside a link are shown as sent.
            SocialSession.Whisper(bob, "alice@0", "see you {soon}");
            Assert.True(SocialSession.Shows(chat, "(From Bob : see you {soon} )"));
            SocialSession.Whisper(bob, "alice@0", "see http://a.example/?u=http://b.example now");
            Assert.True(SocialSession.Shows(chat, "(From Bob : see http://a.example/?u=http://b.example now )"));

            // Untargeted chat is the character's voice on the board, also for a player in no room.
            SocialSession.Say(chat, "", "hello board");
            Assert.True(SocialSession.Shows(chat, "Alice : hello board"));
            // An open ErrorWindow would show that sending the untargeted message failed.
            Assert.DoesNotContain(PluginHost.OpenWindows, w => w is ErrorWindow);
        }
    }
}
