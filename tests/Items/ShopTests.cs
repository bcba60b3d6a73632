using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using QuestNotesCommon.Utility;
using QuestNotes.Tests.Account;
using static QuestNotes.Tests.Start.AppRunner;
using Xunit;

namespace QuestNotes.Tests.Items
{
    public class ShopTests
    {
        /// <summary>A home board whose enter event opens a shop of the stock given.</summary>
        static string ShopScenario(params string[] stock)
        {
            var shop = new EventData { Id = "shop" };
            shop.CommandList.Add(new ShopCommand { ItemIdList = stock.ToList() });
            var board = new BoardData { Id = "board:1", Name = "Market", EnterEvent = "shop", Size = new Point(3, 2) };
            board.EventList.Add(shop);
            var scenario = new ScenarioData { Id = "home", EntryBoardId = "board:1" };
            scenario.BoardDataList.Add(board);
            return SerializeUtility.Serialize(scenario);
        }

        static ListBox Rows(ItemListBoxControl list) => (ListBox)list.FindName("listBoxItems");

        static string[] Names(ItemListBoxControl list) => Rows(list).Items.Cast<ItemListBoxItemControl>().Select(r => r.CastCharacterItem().Item.Name).ToArray();

        static ItemListBoxItemControl Row(ItemListBoxControl list, string name) => Rows(list).Items.Cast<ItemListBoxItemControl>().First(r => r.CastCharacterItem().Item.Name == name);

        [Fact]
        public void AShopSellsWhatTheMoneyPaysForAndBuysWhatIsDraggedIntoTheCart()
        {
            var herb = Gear.Item("item:herb", "Herb", ItemType.UseItem, 20, Gear.Effect("Recover", "5"));
            var elixir = Gear.Item("item:elixir", "Elixir", ItemType.UseItem, 500, Gear.Effect("Recover", "50"));
            var stone = Gear.Item("item:stone", "Stone", ItemType.None, 10);
            var view = GameSession.EnterGame(homeScenario: ShopScenario("stock:herb", "stock:elixir"), beforeSelect: () =>
            {
                Gear.Stock("stock:herb", herb);
                Gear.Stock("stock:elixir", elixir);
                Gear.GiveItem(stone);
                Gear.Stored().PlayerCharacter.Money = 100;
            });
            var cart = Gear.Shown<ShopCartWindow>();
            var shop = Gear.Shown<ShopChildWindow>();
            var stock = (ItemListBoxControl)shop.FindName("itemListbox");
            var buy = (ItemListBoxControl)cart.FindName("itemListboxBuy");
            var sell = (ItemListBoxControl)cart.FindName("itemListboxSell");
            Assert.True(RunUntil(() => Names(stock).Length == 2));
            Assert.Equal(new[] { "Herb", "Elixir" }, Names(stock));

            Gear.DoubleClick(Rows(stock), Row(stock, "Elixir"));
            Press(cart.FindName("OKButton"));
            Assert.Equal("所持金が足りません。", Window<questnotesWebSite.NotifyChildWindow>().MessageContent);
            GameSession.AnswerNotice();
            Gear.DoubleClick(Rows(buy), Row(buy, "Elixir"));
            Gear.DoubleClick(Rows(stock), Row(stock, "Herb"));

            Gear.OpenFromMenu(view, 1);
            var inventory = (ItemListBoxControl)view.ItemWindow.FindName("itemListbox");
            Gear.Drag((Control)inventory.FindName("listBoxDropTarget"), new[] { Row(inventory, "Stone") }, (Control)sell.FindName("listBoxDropTarget"));
            Assert.True(RunUntil(() => Names(sell).Length == 1));
            Assert.Equal(new[] { "Herb" }, Names(buy));
            Assert.Equal("所持金：100 L → 85 L", ((TextBlock)cart.FindName("textBlockMoney")).Text);

            Press(cart.FindName("OKButton"));
            Assert.True(RunUntil(() => Names(inventory).SequenceEqual(new[] { "Herb" })));
            var b = Gear.Stored();
            Assert.Equal(85, b.PlayerCharacter.Money);
            Assert.Equal(new[] { "Herb" }, b.CharacterBase.CharacterItem.Select(i => i.Item.Name));
            Assert.NotEqual("stock:herb", b.CharacterBase.CharacterItem.Single().Id);
            Assert.Contains("[Herb] を手に入れた。", Script.ScriptPlay.Chat(view));
        }
    }
}
