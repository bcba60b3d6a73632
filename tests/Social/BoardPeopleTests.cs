/*
 * Checks the community window's board tab: its list holds the players on the player's board, the
 * board's id is shown and can be copied to the clipboard, and the list follows players who come
 * and go. A player who logs out stays listed with IsLogin false, while one who joins another board
 * never appears.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using questnotesWebSite.ServiceReference1;
using Xunit;

namespace QuestNotes.Tests.Social
{
    public class BoardPeopleTests
    {
        [Fact]
        public void TheBoardTabListsThePlayersOnTheBoardAndCopiesTheBoardId()
        {
            var view = GameSession.EnterGame();
            var community = SocialSession.Community(view);
            // The list is found as the only ListBox in the tab's Grid; Single fails if the layout
            // ever holds a second one.
            var players = ((Grid)((TabItem)community.FindName("tabItemBoard")).Content).Children.OfType<ListBox>().Single();
            Assert.Equal(new[] { "Alice" }, players.Items.Cast<Character>().Select(c => c.Name));
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            Assert.True(AppRunner.RunUntil(() => players.Items.Cast<Character>().Select(c => c.Name).SequenceEqual(new[] { "Alice", "Bob" })));

            var boardId = GameServer.Server.Store.FindCharacter("alice@0").Board.Id;
            Assert.Equal(boardId, ((TextBlock)community.FindName("textBlockBoard")).Text);
            var copy = (UserControl)community.FindName("textCopyControl1");
            // The copy control's only Image acts as its button; clicking it puts the board id on
            // the clipboard and writes a notice to chat.
            AppRunner.Click(((Grid)copy.Content).Children.OfType<Image>().Single());
            Assert.Equal(boardId, Clipboard.GetText());
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "クリップボードにコピーしました。"));

            // A player who logs out stays listed as logged out; one who goes to another board is gone.
            var carol = SocialSession.OtherPlayer("carol", "Carol");
            GameServer.Server.Service.Logout(bob);
            GameServer.Server.Service.CharacterJoin(carol, "board:elsewhere", 0, 0);
            // Carol's join to another board leaves the list at Alice and Bob, and Bob, listed
            // last, is marked as logged out.
            Assert.True(AppRunner.RunUntil(() => players.Items.Cast<Character>().Select(c => c.Name).SequenceEqual(new[] { "Alice", "Bob" })));
            Assert.False(players.Items.Cast<Character>().Last().IsLogin);
        }
    }
}
