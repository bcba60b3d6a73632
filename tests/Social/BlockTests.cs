/*
 * Checks that blocks filter on the client: a blocked character's whispers and friend invites never
 * show, a blocked word is replaced in other players' whispers, and removing each block restores
 * normal display. Blocks are added and removed both from the character's context menu and from the
 * config window's list. Alice's stored Block collection is polled, so each step is confirmed on
 * the server before the next whisper is sent.
 */
using System.Linq;
using System.Windows.Controls;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using questnotesWebSite.ServiceReference1;
using Xunit;

namespace QuestNotes.Tests.Social
{
    public class BlockTests
    {
        [Fact]
        public void BlockedCharactersAndWordsAreFilteredOnTheClientUntilUnblocked()
        {
            var view = GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var carol = SocialSession.OtherPlayer("carol", "Carol");
            var chat = view.ChatChildWindow;
            // blocks is the stored collection itself, read again by each poll below.
            var blocks = GameServer.Server.Store.FindUser("alice").User.Block;

            SocialSession.Choose("bob@0", "menuAddBlock");
            Assert.True(AppRunner.RunUntil(() => blocks.Any(b => b.IsCharacter && b.Target == "bob@0")));
            Assert.True(SocialSession.Shows(chat, "bob@0をブロックに追加しました。"));
            SocialSession.Whisper(bob, "alice@0", "psst");
            // Bob's friend invite must not show a notify window whose message starts with Bob, as
            // checked below.
            GameServer.Server.Service.CharacterInvite(bob, "alice@0", InviteType.Friend);
            SocialSession.Whisper(carol, "alice@0", "hello");
            // Carol's whisper is sent after Bob's, so once hers shows, Bob's would already be
            // there had it not been filtered.
            Assert.True(SocialSession.Shows(chat, "(From Carol : hello )"));
            Assert.DoesNotContain("(From Bob : psst )", SocialSession.Lines(chat));
            Assert.DoesNotContain(questnotesWebSite.Manager.WindowManager.Windows.OfType<questnotesWebSite.NotifyChildWindow>(), w => w.MessageContent.StartsWith("Bob"));

            var config = SocialSession.Config(view);
            ((ComboBox)config.FindName("comboBoxType")).SelectedIndex = 1;
            ((TextBox)config.FindName("textBoxBlock")).Text = "darn";
            AppRunner.Press(config.FindName("buttonAdd"));
            var list = (ListBox)config.FindName("listBoxBlock");
            Assert.True(AppRunner.RunUntil(() => list.Items.Count == 2));
            SocialSession.Whisper(carol, "alice@0", "darn it");
            // The whole whisper body is replaced by the block notice, not only the word, as the
            // expected line shows.
            Assert.True(SocialSession.Shows(chat, "(From Carol : [ブロックしているワードを含んでいます。] )"));

            SocialSession.Choose("bob@0", "menuRemoveBlock");
            Assert.True(SocialSession.Shows(chat, "ブロックを削除しました。"));
            SocialSession.Whisper(bob, "alice@0", "back");
            Assert.True(SocialSession.Shows(chat, "(From Bob : back )"));

            // With Bob's block removed only the word block is left, so Single picks it; it throws
            // if any other entry were still listed.
            list.SelectedItem = list.Items.Cast<Block>().Single();
            AppRunner.Press(config.FindName("buttonDelete"));
            Assert.True(AppRunner.RunUntil(() => blocks.Count == 0));
            SocialSession.Whisper(carol, "alice@0", "darn");
            Assert.True(SocialSession.Shows(chat, "(From Carol : darn )"));
        }
    }
}
