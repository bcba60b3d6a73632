using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using questnotesWebSite.Controls;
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
            AppRunner.Press(party.FindName("buttonCreate"));
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "パーティー名を入力してください。"));
            Assert.Empty(GameServer.Server.Store.Parties);

            ((TextBox)party.FindName("textBoxName")).Text = "Heroes";
            AppRunner.Press(party.FindName("buttonCreate"));
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "パーティーを作成しました。"));
            Assert.Equal(Visibility.Visible, ((UIElement)party.FindName("gridLeaveParty")).Visibility);
            Assert.Equal("Heroes", ((TextBlock)party.FindName("textBlockName")).Text);
            Assert.Equal("alice@0", GameServer.Server.Store.Parties.Single().Character.Single().Id);
            Assert.Equal(new[] { "Alice" }, ((ItemsControl)view.FindName("listBoxParty")).Items.Cast<questnotesWebSite.ServiceReference1.Character>().Select(c => c.Name));
        }
    }
}
