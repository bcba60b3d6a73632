/*
 * Runs a full trade between the signed-in character, Alice, and a second player, Bob, who has no
 * client of his own. Alice asks for the trade from Bob's board menu, and Bob's side is driven
 * through the service's own calls. The first trade completes once both sides accept, and the test
 * checks items and money on the server and on Alice's client. A second trade is cancelled by Bob,
 * and the test checks that the item Alice offered returns to her item window.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using Xunit;

namespace QuestNotes.Tests.Social
{
    public class TradeTests
    {
        [Fact]
        public void ATradeAskedFromTheMenuClosesOnceBothSidesAcceptOrWhenTheOtherCancels()
        {
            // At level 5 a character may offer money too.
            var view = GameSession.EnterGame(beforeSelect: () => { GameServer.Server.Store.FindCharacter("alice@0").CharacterBase.Level = 5; Items.Gear.GiveItem(Items.Gear.Item("item:stone", "Stone", questnotesWebSite.Enums.ItemType.None, 10)); });
            // Bob starts with 200 money and stands on Alice's board.
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var service = GameServer.Server.Service;
            var store = GameServer.Server.Store;
            store.FindCharacter("bob@0").CharacterBase.CharacterItem.Add(new CharacterItem { Id = "characteritem:potion", Name = "Potion", Item = new Item { Id = "item:potion", Name = "Potion" } });

            SocialSession.Choose("bob@0", "menuTrade");
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "トレードを要請しました。"));
            // Waits until the server holds a Trade invitation from Alice to Bob, then Bob accepts
            // it as TradeStart, which opens the trade window.
            SocialSession.Accept(bob, "alice@0", InviteType.TradeStart);
            var trade = SocialSession.Shown<TradeChildWindow>(w => w.TargetId == "bob@0");
            Assert.Equal("Bob", trade.TargetName);
            // Bob offers his potion and 50 money; Alice's window shows his offer.
            service.CharacterTradeOrder(bob, "alice@0", new ObservableCollection<string> { "characteritem:potion" }, 50);
            Assert.True(AppRunner.RunUntil(() => ((TextBox)trade.FindName("textBoxMoney")).Text == "50"));
            var button = (Button)trade.FindName("buttonTrade");
            // The trade button stays disabled until Alice confirms her own offer with OK, as the
            // assert after that press shows.
            Assert.False(button.IsEnabled);
            // Alice offers a stone dragged from her items, and money.
            Items.Gear.OpenFromMenu(view, 1);
            var inventory = (questnotesWebSite.Controls.ItemListBoxControl)view.ItemWindow.FindName("itemListbox");
            var offer = (questnotesWebSite.Controls.ItemListBoxControl)trade.FindName("itemListBoxControlYour");
            Items.Gear.Drag((Control)inventory.FindName("listBoxDropTarget"), new[] { Items.ShopTests.Row(inventory, "Stone") }, (Control)offer.FindName("listBoxDropTarget"));
            Assert.True(AppRunner.RunUntil(() => ((ListBox)offer.FindName("listBoxItems")).Items.Count == 1));
            ((NumericUpDown)trade.FindName("numericUpDownMoney")).Value = 20;
            AppRunner.Press(trade.FindName("OKButton"));
            Assert.True(button.IsEnabled);
            AppRunner.Press(button);
            // Waits for Alice's acceptance to reach the server's only trade, so Bob's acceptance
            // comes second.
            Assert.True(AppRunner.RunUntil(() => store.Trades.Single().Accepted.Contains("alice@0")));
            service.CharacterAcceptInvite(bob, "alice@0", InviteType.Trade);
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "トレードが成立しました。"));
            Assert.DoesNotContain(trade, WindowManager.Windows);
            // The items swapped owners, and the net 30 (Bob's 50 in, Alice's 20 out) moved to
            // Alice: Bob's 200 becomes 170.
            Assert.Equal(new[] { "characteritem:potion" }, store.FindCharacter("alice@0").CharacterBase.CharacterItem.Select(i => i.Id));
            Assert.Equal(new[] { "Stone" }, store.FindCharacter("bob@0").CharacterBase.CharacterItem.Select(i => i.Item.Name));
            Assert.Equal(230, store.FindCharacter("alice@0").PlayerCharacter.Money);
            Assert.Equal(170, store.FindCharacter("bob@0").PlayerCharacter.Money);
            // Alice is told what she got and gave: her client holds the potion and her money now.
            var alice = (Character)AppRunner.Get("UsingCharacter");
            Assert.True(AppRunner.RunUntil(() => alice.PlayerCharacter.Money == 230 && alice.CharacterBase.CharacterItem.Any(i => i.Id == "characteritem:potion")));
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "[Potion] を手に入れた。"));
            Assert.DoesNotContain(PluginHost.OpenWindows, w => w is ErrorWindow);

            // The other side cancels: the potion Alice offered is back in her item window.
            SocialSession.Choose("bob@0", "menuTrade");
            SocialSession.Accept(bob, "alice@0", InviteType.TradeStart);
            trade = SocialSession.Shown<TradeChildWindow>(w => w.TargetId == "bob@0");
            offer = (questnotesWebSite.Controls.ItemListBoxControl)trade.FindName("itemListBoxControlYour");
            // The stone left with the first trade, so the potion is the only row left in the item
            // window.
            Assert.True(AppRunner.RunUntil(() => ((ListBox)inventory.FindName("listBoxItems")).Items.Count == 1));
            Items.Gear.Drag((Control)inventory.FindName("listBoxDropTarget"), new[] { Items.ShopTests.Row(inventory, "Potion") }, (Control)offer.FindName("listBoxDropTarget"));
            // Dragging the potion into the offer removes it from the item window, so its return
            // after the cancel is a real change.
            Assert.True(AppRunner.RunUntil(() => ((ListBox)inventory.FindName("listBoxItems")).Items.Count == 0));
            service.CharacterCancelInvite(bob, "alice@0", InviteType.Trade);
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "キャンセルされました。"));
            Assert.True(AppRunner.RunUntil(() => !WindowManager.Windows.Contains(trade)));
            Assert.Empty(store.Trades);
            Assert.True(AppRunner.RunUntil(() => ((ListBox)inventory.FindName("listBoxItems")).Items.Count == 1));
            Assert.NotNull(Items.ShopTests.Row(inventory, "Potion"));
            Assert.DoesNotContain(PluginHost.OpenWindows, w => w is ErrorWindow);
            // Rebuilt from the character's items (Alt+S), the item window still lists it.
            AppRunner.KeyDown((UIElement)view.FindName("LayoutRoot"), System.Windows.Input.Key.S, System.Windows.Input.ModifierKeys.Alt);
            Assert.NotNull(Items.ShopTests.Row(inventory, "Potion"));
        }
    }
}
