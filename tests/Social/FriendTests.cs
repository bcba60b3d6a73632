/*
 * Checks the friend flow end to end: asking, cancelling a pending request by asking again,
 * becoming friends through Bob's accept and through answering Carol's invite prompt, and removing
 * friends from the context menu and from the community list. In between, Bob's logout and login
 * must update his IsLogin on the client and the trade menu item. Friend lists are read from the
 * store sorted by id, so the order of adding does not affect the asserts.
 */
using System.Linq;
using System.Windows.Controls;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using questnotesWebSite;
using questnotesWebSite.ServiceReference1;
using Xunit;

namespace QuestNotes.Tests.Social
{
    public class FriendTests
    {
        static string[] Friends(string characterId)
        {
            // Returns the character's stored friend ids in sorted order, so the asserts do not
            // depend on the order of adding.
            return GameServer.Server.Store.FindCharacter(characterId).PlayerCharacter.CharacterFriend.Select(f => f.Character).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void FriendsAreAskedAcceptedAndRemoved()
        {
            var view = GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var carol = SocialSession.OtherPlayer("carol", "Carol");
            var chat = view.ChatChildWindow;

            SocialSession.Choose("bob@0", "menuAddFriend");
            Assert.True(SocialSession.Shows(chat, "フレンド要請しました。"));
            // Choosing add a second time while the request is pending cancels it, and Bob's Accept
            // below still makes the two friends.
            SocialSession.Choose("bob@0", "menuAddFriend");
            Assert.True(SocialSession.Shows(chat, "申請中のフレンド要請をキャンセルしました。"));
            SocialSession.Accept(bob, "alice@0", InviteType.Friend);
            Assert.True(SocialSession.Shows(chat, "Bobとフレンドになりました。"));
            // A friend's logout and login reach the client.
            var service = GameServer.Server.Service;
            service.Logout(bob);
            Assert.True(AppRunner.RunUntil(() => !questnotesWebSite.Manager.ServiceDataManager.GetCharacter("bob@0").IsLogin));
            service.Login("bob", "secret2", "bob@0");
            GameServer.Server.Store.FindUser("bob").Callback = null;
            Assert.True(AppRunner.RunUntil(() => questnotesWebSite.Manager.ServiceDataManager.GetCharacter("bob@0").IsLogin));
            // The trade item is shown once Bob, now a friend, is logged in again.
            Assert.Equal(System.Windows.Visibility.Visible, SocialSession.MenuItem("bob@0", "menuTrade").Visibility);

            GameServer.Server.Service.CharacterInvite(carol, "alice@0", InviteType.Friend);
            // The expected prompt joins two lines with Environment.NewLine, so the match fails if
            // the client breaks the lines another way.
            var notify = SocialSession.Shown<NotifyChildWindow>(w => w.MessageContent == "Carolからフレンド申請されました。" + System.Environment.NewLine + "承諾しますか？");
            AppRunner.Press(notify.FindName("OKButton"));
            Assert.True(SocialSession.Shows(chat, "Carolとフレンドになりました。"));
            Assert.Equal(new[] { "bob@0", "carol@0" }, Friends("alice@0"));
            var list = (ListBox)SocialSession.Community(view).FindName("listBoxFriend");
            Assert.Equal(new[] { "bob@0", "carol@0" }, list.Items.Cast<CharacterFriend>().Select(f => f.Character).OrderBy(f => f));

            SocialSession.Choose("bob@0", "menuRemoveFriend");
            Assert.True(SocialSession.Shows(chat, "フレンドを解除しました。"));
            Assert.Equal(new[] { "carol@0" }, Friends("alice@0"));
            // Removing a friend clears the link on both sides in the store, so Bob's list is empty
            // too.
            Assert.Empty(Friends("bob@0"));
            // Only Carol is left, so Single selects her entry for the community window's remove
            // button.
            list.SelectedItem = list.Items.Cast<CharacterFriend>().Single();
            AppRunner.Press(view.CommunityWindow.FindName("buttonRemove"));
            Assert.True(AppRunner.RunUntil(() => Friends("alice@0").Length == 0));
            Assert.Empty(list.Items);
        }
    }
}
