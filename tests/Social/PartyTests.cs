/*
 * Checks parties from the player's side: creating one, which needs a name; inviting a player who
 * accepts; refusing an invitation while already in a party; accepting another owner's invitation;
 * notices when members log out, and the party kept after leaving and coming back; members leaving
 * and an owner kicking one. Members reads the client's party and GameServer's store is read
 * alongside it, so the client and the server must agree after each change. Other players act
 * through the service directly while Alice acts through her windows and menus.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using questnotesWebSite;
using questnotesWebSite.Controls;
using questnotesWebSite.ServiceReference1;
using Xunit;

namespace QuestNotes.Tests.Social
{
    public class PartyTests
    {
        [Fact]
        public void APartyIsCreatedFromTheCommunityWindowOnceItHasAName()
        {
            var view = GameSession.EnterGame();
            var party = (PartyControl)SocialSession.Community(view).FindName("partyControl");
            // Pressing create with an empty name gives a chat error and leaves the store with no
            // party.
            AppRunner.Press(party.FindName("buttonCreate"));
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "パーティー名を入力してください。"));
            Assert.Empty(GameServer.Server.Store.Parties);

            ((TextBox)party.FindName("textBoxName")).Text = "Heroes";
            AppRunner.Press(party.FindName("buttonCreate"));
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "パーティーを作成しました。"));
            // After creation the leave panel is shown and the party name and its single member
            // show in both the community window and the main view's list.
            Assert.Equal(Visibility.Visible, ((UIElement)party.FindName("gridLeaveParty")).Visibility);
            Assert.Equal("Heroes", ((TextBlock)party.FindName("textBlockName")).Text);
            Assert.Equal("alice@0", GameServer.Server.Store.Parties.Single().Character.Single().Id);
            Assert.Equal(new[] { "Alice" }, ((ItemsControl)view.FindName("listBoxParty")).Items.Cast<questnotesWebSite.ServiceReference1.Character>().Select(c => c.Name));
        }

        /// <summary>
        /// Returns the client's party member ids sorted; it throws if Party is null, so polls that
        /// may run before a party exists test Party first.
        /// </summary>
        static string[] Members() { return SocialSession.Party.Character.Select(c => c.Id).OrderBy(i => i).ToArray(); }

        [Fact]
        public void TheOwnerInvitesAPlayerWhoAcceptsAndAnotherInvitationFindsThePartyFull()
        {
            var view = GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var carol = SocialSession.OtherPlayer("carol", "Carol");
            SocialSession.CreateParty(view, "Heroes");

            SocialSession.Choose("bob@0", "menuInviteToParty");
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "パーティー申請しました。"));
            SocialSession.Accept(bob, "alice@0", InviteType.Party);
            Assert.True(AppRunner.RunUntil(() => Members().SequenceEqual(new[] { "alice@0", "bob@0" })));
            Assert.Equal(new[] { "Alice", "Bob" }, ((ItemsControl)view.FindName("listBoxParty")).Items.Cast<Character>().Select(c => c.Name));

            // Carol owns her own party before inviting, and Alice already belongs to Heroes, so
            // the invite ends in a chat notice and not a prompt.
            GameServer.Server.Service.CharacterCreateParty(carol, "Reds");
            GameServer.Server.Service.CharacterInvite(carol, "alice@0", InviteType.Party);
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "Carolからパーティー申請されましたが、既にパーティーに参加しています。"));
        }

        [Fact]
        public void AnInvitedPlayerAcceptsIsToldWhenTheOwnerLogsOutThenOthersAndItLeaveTheParty()
        {
            var view = GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var carol = SocialSession.OtherPlayer("carol", "Carol");
            var service = GameServer.Server.Service;
            service.CharacterCreateParty(bob, "Blues");
            service.CharacterInvite(bob, "alice@0", InviteType.Party);
            var notify = SocialSession.Shown<NotifyChildWindow>(w => w.MessageContent == "Bobからパーティー申請されました。" + System.Environment.NewLine + "承諾しますか？");
            AppRunner.Press(notify.FindName("OKButton"));
            Assert.True(AppRunner.RunUntil(() => SocialSession.Party != null && Members().SequenceEqual(new[] { "alice@0", "bob@0" })));
            // Bob invites and Carol accepts straight through the service, bringing the party to
            // three.
            service.CharacterInvite(bob, "carol@0", InviteType.Party);
            service.CharacterAcceptInvite(carol, "bob@0", InviteType.Party);
            Assert.True(AppRunner.RunUntil(() => Members().Length == 3));

            // The owner logs out: the chat says so, his menu offers no trade and Alice runs the party's events.
            service.Logout(bob);
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "Bob がログアウトしました。"));
            Assert.Equal(Visibility.Collapsed, SocialSession.MenuItem("bob@0", "menuTrade").Visibility);
            Assert.True((bool)AppRunner.Get("IsPartyEventNotifier"));

            // Carol leaves through the service, and then Alice leaves through the party control;
            // the store keeps a party holding Bob alone.
            service.CharacterLeaveParty(carol);
            Assert.True(AppRunner.RunUntil(() => Members().SequenceEqual(new[] { "alice@0", "bob@0" })));
            var party = (PartyControl)SocialSession.Community(view).FindName("partyControl");
            AppRunner.Press(party.FindName("buttonLeave"));
            Assert.True(AppRunner.RunUntil(() => SocialSession.Party == null));
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "パーティーから離脱しました。"));
            // After leaving, the create panel is shown again in the party control.
            Assert.Equal(Visibility.Visible, ((UIElement)party.FindName("gridCreateParty")).Visibility);
            Assert.Equal(new[] { "bob@0" }, GameServer.Server.Store.Parties.Single().Character.Select(c => c.Id));
        }

        [Fact]
        public void AMemberWhoLogsInAgainHasThePartyAndIsToldWhenAnotherMemberLogsOut()
        {
            var view = GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var service = GameServer.Server.Service;
            service.CharacterCreateParty(bob, "Blues");
            service.CharacterInvite(bob, "alice@0", InviteType.Party);
            AppRunner.Press(SocialSession.Shown<NotifyChildWindow>(w => w.MessageContent.StartsWith("Bobからパーティー申請されました。")).FindName("OKButton"));
            Assert.True(AppRunner.RunUntil(() => SocialSession.Party != null));

            // Title, then the same character again.
            view = BoardPlay.BoardPlaySession.LeaveAndComeBack(view);
            // Names are sorted, so only the members and not their order in the list are checked.
            Assert.Equal(new[] { "Alice", "Bob" }, ((ItemsControl)view.FindName("listBoxParty")).Items.Cast<Character>().Select(c => c.Name).OrderBy(n => n));

            service.Logout(bob);
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "Bob がログアウトしました。"));
        }

        [Fact]
        public void TheOwnerKicksAMember()
        {
            var view = GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var carol = SocialSession.OtherPlayer("carol", "Carol");
            SocialSession.CreateParty(view, "Heroes");
            SocialSession.Choose("bob@0", "menuInviteToParty");
            SocialSession.Accept(bob, "alice@0", InviteType.Party);
            Assert.True(AppRunner.RunUntil(() => Members().Length == 2));

            SocialSession.Choose("carol@0", "menuInviteToParty");
            SocialSession.Accept(carol, "alice@0", InviteType.Party);
            Assert.True(AppRunner.RunUntil(() => Members().Length == 3));

            // Only Bob is kicked, so Alice and Carol stay, in the client's list as well as in the
            // store.
            SocialSession.Choose("bob@0", "menuKickFromParty");
            Assert.True(AppRunner.RunUntil(() => Members().SequenceEqual(new[] { "alice@0", "carol@0" })));
            Assert.Equal(new[] { "alice@0", "carol@0" }, GameServer.Server.Store.Parties.Single().Character.Select(c => c.Id).OrderBy(i => i));
            // The main view's party list still shows the members who stay.
            Assert.Equal(new[] { "Alice", "Carol" }, ((ItemsControl)view.FindName("listBoxParty")).Items.Cast<Character>().Select(c => c.Name));
        }
    }
}
