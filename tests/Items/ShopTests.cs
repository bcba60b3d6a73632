/*
 * Plays a shop end to end: its stock is made on the server through the editor's shop command, the
 * command is wrapped into a one-event home scenario, and a signed-in character then buys, sells
 * and cancels through the cart. ShopMadeInTheEditor and ShopScenario build what the first test
 * hosts; Names, Rows and Row read the item list controls both tests look into. The second test
 * skips the editor and hosts a shop with no stock, because only the cart's sell side is under test
 * there. Each check that waits on the server goes through RunUntil.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using QuestNotesCommon.Utility;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Editor;
using static QuestNotes.Tests.Start.AppRunner;
using Xunit;

namespace QuestNotes.Tests.Items
{
    public class ShopTests
    {
        /// <summary>
        /// A shop command made as a creator makes it: its stock made in the server's item database,
        /// then in a new event's command window the shop's editor takes each item by its id.
        /// </summary>
        static ShopCommand ShopMadeInTheEditor()
        {
            // A new scenario has to be open so that the event made below lands in
            // EditorSession.Board, which the return statement reads.
            EditorSession.NewScenario("Market");
            var db = DatabaseTests.OpenDatabase(null);
            // Herb costs 20 and Elixir costs 500, so with the 100 the buying test gives the
            // character, only Herb is affordable.
            var stock = new[] { DatabaseTests.ServerItem(db, "Herb", ItemType.UseItem, 20), DatabaseTests.ServerItem(db, "Elixir", ItemType.UseItem, 500) };
            EditorSession.Choose("menuEvent");
            Press(Window<EventManagerChildWindow>().FindName("buttonNew"));
            var edit = Window<EventEditChildWindow>();
            Press(edit.FindName("splitButtonNew"));
            var window = Window<CommandChildWindow>();
            Assert.True(RunUntil(() => window.CommandControl != null));
            var editor = EditorSession.ChooseCommand<ShopCommand>(window);
            var selector = (FrameworkElement)editor.FindName("dataSelectorControl1");
            ((RadioButton)selector.FindName("radioButtonDatabase")).IsChecked = true;
            var list = (ListBox)editor.FindName("listBoxItem");
            foreach (var item in stock)
            {
                ((TextBox)selector.FindName("textBoxId")).Text = item.Id;
                Press(editor.FindName("buttonAdd"));
                // Listed once the server answers.
                Assert.True(RunUntil(() => list.Items.Count == System.Array.IndexOf(stock, item) + 1));
            }
            // The editor must list the names the server returned, in the order they were added.
            Assert.Equal(stock.Select(i => i.Name), list.Items.Cast<ShopCommandControl.IdNameSet>().Select(i => i.Name));
            Press(window.FindName("OKButton"));
            Press(edit.FindName("OKButton"));
            // Returns the command from the scenario board, so the test gets what OK saved, not the
            // editor's working copy.
            return (ShopCommand)EditorSession.Board.EventList.Single().CommandList.Single();
        }

        /// <summary>A home board whose enter event opens the shop.</summary>
        static string ShopScenario(ShopCommand command)
        {
            // The board's EnterEvent names this event's id, so entering the board runs the shop
            // command at once.
            var shop = new EventData { Id = "shop" };
            shop.CommandList.Add(command);
            var board = new BoardData { Id = "board:1", Name = "Market", EnterEvent = "shop", Size = new Point(3, 2) };
            board.EventList.Add(shop);
            var scenario = new ScenarioData { Id = "home", EntryBoardId = "board:1" };
            scenario.BoardDataList.Add(board);
            // The serialized text is what GameSession.Host serves as the home scenario.
            return SerializeUtility.Serialize(scenario);
        }

        static ListBox Rows(ItemListBoxControl list) => (ListBox)list.FindName("listBoxItems");

        /// <summary>
        /// Rows are read through the character item each row wraps, so the names match the item
        /// data rather than any display text.
        /// </summary>
        static string[] Names(ItemListBoxControl list) => Rows(list).Items.Cast<ItemListBoxItemControl>().Select(r => r.CastCharacterItem().Item.Name).ToArray();

        internal static ItemListBoxItemControl Row(ItemListBoxControl list, string name) => Rows(list).Items.Cast<ItemListBoxItemControl>().First(r => r.CastCharacterItem().Item.Name == name);

        [Fact]
        public void AShopSellsWhatTheMoneyPaysForAndBuysWhatIsDraggedIntoTheCart()
        {
            var stone = Gear.Item("item:stone", "Stone", ItemType.None, 10);
            // Stone and the money are put into the stored character before it is selected, so the
            // game loads them on entry.
            var view = GameSession.EnterGame(beforeSelect: () => { Gear.GiveItem(stone); Gear.Stored().PlayerCharacter.Money = 100; });
            // The shop made in the editor is played at home (the edited scenario left unsaved).
            GameSession.Host(GameSession.HomeUrl, ShopScenario(ShopMadeInTheEditor()));
            // Going home leaves the editor-free session for the hosted scenario, whose enter event
            // opens both shop windows.
            Press(BoardPlay.BoardPlaySession.OpenSystemWindow(view).FindName("buttonHome"));
            // Two prompts follow the home button: the first is answered yes, the second no.
            BoardPlay.BoardPlaySession.Answer(true);
            BoardPlay.BoardPlaySession.Answer(false);
            var cart = Gear.Shown<ShopCartWindow>();
            var shop = Gear.Shown<ShopChildWindow>();
            var stock = (ItemListBoxControl)shop.FindName("itemListbox");
            var buy = (ItemListBoxControl)cart.FindName("itemListboxBuy");
            var sell = (ItemListBoxControl)cart.FindName("itemListboxSell");
            Assert.True(RunUntil(() => Names(stock).Length == 2));
            Assert.Equal(new[] { "Herb", "Elixir" }, Names(stock));

            // Elixir costs 500 against 100 money, so confirming the cart is refused with a notice.
            Gear.DoubleClick(Rows(stock), Row(stock, "Elixir"));
            Press(cart.FindName("OKButton"));
            Assert.Equal("所持金が足りません。", Window<questnotesWebSite.NotifyChildWindow>().MessageContent);
            GameSession.AnswerNotice();
            // Double-clicking a row in the buy list takes it out of the cart, leaving room for
            // Herb.
            Gear.DoubleClick(Rows(buy), Row(buy, "Elixir"));
            Gear.DoubleClick(Rows(stock), Row(stock, "Herb"));

            Gear.OpenFromMenu(view, 1);
            var inventory = (ItemListBoxControl)view.ItemWindow.FindName("itemListbox");
            Gear.Drag((Control)inventory.FindName("listBoxDropTarget"), new[] { Row(inventory, "Stone") }, (Control)sell.FindName("listBoxDropTarget"));
            Assert.True(RunUntil(() => Names(sell).Length == 1));
            Assert.Equal(new[] { "Herb" }, Names(buy));
            // 85 is 100 minus 20 for Herb plus 5 back for the Stone on sale.
            Assert.Equal("所持金：100 L → 85 L", ((TextBlock)cart.FindName("textBlockMoney")).Text);

            Press(cart.FindName("OKButton"));
            // After the deal the inventory holds only Herb, because Stone was sold.
            Assert.True(RunUntil(() => Names(inventory).SequenceEqual(new[] { "Herb" })));
            // A completed purchase closes the shop window.
            Assert.DoesNotContain(shop, questnotesWebSite.Manager.WindowManager.Windows);
            var b = Gear.Stored();
            Assert.Equal(85, b.PlayerCharacter.Money);
            Assert.Equal(new[] { "Herb" }, b.CharacterBase.CharacterItem.Select(i => i.Item.Name));
            // The Herb the character holds has an id of its own, not "item:herb".
            Assert.NotEqual("item:herb", b.CharacterBase.CharacterItem.Single().Id);
            Assert.Contains("[Herb] を手に入れた。", Script.ScriptPlay.Chat(view));
        }

        [Fact]
        public void ACancelledCartGivesTheItemsPutUpForSaleBackToTheCharacter()
        {
            var stone = Gear.Item("item:stone", "Stone", ItemType.None, 10);
            // The shop has no stock, because only the sell list is used here.
            var view = GameSession.EnterGame(homeScenario: ShopScenario(new ShopCommand()), beforeSelect: () => Gear.GiveItem(stone));
            var cart = Gear.Shown<ShopCartWindow>();
            var sell = (ItemListBoxControl)cart.FindName("itemListboxSell");
            Gear.OpenFromMenu(view, 1);
            var inventory = (ItemListBoxControl)view.ItemWindow.FindName("itemListbox");
            // Dragging Stone into the sell list puts it up for sale, so it is no longer among the
            // character's items until the cart ends.
            Gear.Drag((Control)inventory.FindName("listBoxDropTarget"), new[] { Row(inventory, "Stone") }, (Control)sell.FindName("listBoxDropTarget"));
            Assert.True(RunUntil(() => Names(sell).Length == 1));

            Press(cart.FindName("CancelButton"));
            // The item window rebuilt from the character's items (Alt+S) lists the stone.
            KeyDown((UIElement)view.FindName("LayoutRoot"), System.Windows.Input.Key.S, System.Windows.Input.ModifierKeys.Alt);
            // Cancelling puts Stone back, so the rebuilt list shows it again.
            Assert.Equal(new[] { "Stone" }, Names(inventory));
        }
    }
}
