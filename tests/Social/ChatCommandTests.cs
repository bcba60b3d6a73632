/*
 * Runs slash commands typed into the chat window as an administrator and checks each visible
 * result: a dice roll and the error for bad dice input, a notice, party chat once a party exists,
 * clearing the background image, an action list that adds nothing out of battle, and a throw
 * command whose exception reaches the caller.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotes.Tests.Start;
using questnotesWebSite.Controls;
using questnotesWebSite.Window;
using Xunit;

namespace QuestNotes.Tests.Social
{
    public class ChatCommandTests
    {
        [Fact]
        public void SlashCommandsRunFromTheChatWindowAndAnAdministratorHasMore()
        {
            var view = SocialSession.EnterGameAsAdministrator();
            var chat = view.ChatChildWindow;

            SocialSession.Say(chat, "/dice", "3d4");
            // The roll is random, so only the line's prefix and the (3d4) expression are matched,
            // with a longer wait given.
            Assert.True(AppRunner.RunUntil(() => SocialSession.Lines(chat).Any(l => l.StartsWith("(Aliceのダイスロール)") && l.Contains("(3d4)")), 3000));
            SocialSession.Say(chat, "/dice", "many");
            Assert.True(SocialSession.Shows(chat, "入力形式が正しくありません。\"ダイス数\"または、\"ダイス数dダイスタイプ\"と入力してください。"));

            SocialSession.Say(chat, "/notice", "hear ye");
            Assert.True(SocialSession.Shows(chat, "Alice hear ye"));

            // Party chat needs a party, so one is created before /party is used.
            SocialSession.CreateParty(view, "Heroes");
            SocialSession.Say(chat, "/party", "hi team");
            Assert.True(SocialSession.Shows(chat, "Alice : hi team"));

            SocialSession.Say(chat, "/clearbackground", "");
            Assert.Equal(Visibility.Collapsed, ((UIElement)view.FindName("imageBackground")).Visibility);
            // Out of a battle round no action is queued: the command lists nothing (and is not taken for a whisper's target).
            var lines = SocialSession.Lines(chat).Length;
            SocialSession.Say(chat, "/actionmanager", "");
            // The condition is never true, so this call only lets the app run for the given time.
            AppRunner.RunUntil(() => false, 500);
            Assert.Equal(lines, SocialSession.Lines(chat).Length);
            // The exception escapes Say itself, so Assert.Throws catches it and checks its
            // message.
            Assert.Equal("Test Exception", Assert.Throws<System.Exception>(() => SocialSession.Say(chat, "/throw", "")).Message);
        }
    }
}
