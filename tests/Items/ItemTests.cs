using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;
using QuestNotes.Tests.Account;
using static QuestNotes.Tests.Start.AppRunner;
using Xunit;

namespace QuestNotes.Tests.Items
{
    public class ItemTests
    {
        static ItemListBoxControl ItemList(MainViewControl view) => (ItemListBoxControl)view.ItemWindow.FindName("itemListbox");

        static ListBox Rows(MainViewControl view) => (ListBox)ItemList(view).FindName("listBoxItems");

        static string[] Names(MainViewControl view) => Rows(view).Items.Cast<ItemListBoxItemControl>().Select(r => r.CastCharacterItem().Item.Name).ToArray();

        static ItemListBoxItemControl Row(MainViewControl view, string name) =>
            Rows(view).Items.Cast<ItemListBoxItemControl>().FirstOrDefault(r => r.CastCharacterItem().Item.Name == name);

        [Fact]
        public void APotionFromTheItemWindowHealsAndIsUsedUpWhileAStoneHasNoUse()
        {
            var potion = Gear.Item("item:potion", "Potion", ItemType.UseItem, 10, Gear.Effect("Recover", "5"));
            var stone = Gear.Item("item:stone", "Stone", ItemType.None, 1);
            var view = GameSession.EnterGame(beforeSelect: () => { Gear.GiveItem(potion); Gear.GiveItem(stone); Gear.Stored().DamageHP = 5; });
            Gear.OpenFromMenu(view, 1);
            Assert.Equal(new[] { "Potion", "Stone" }, Names(view));
            var use = (Button)view.ItemWindow.FindName("buttonUse");
            ItemList(view).SelectedItem = Row(view, "Stone");
            Assert.False(use.IsEnabled);

            ItemList(view).SelectedItem = Row(view, "Potion");
            Press(use);
            Assert.True(RunUntil(() => Gear.Chat(view).Contains("Aliceは5回復した")));
            Assert.Contains("Aliceは、Potionを使った。", Gear.Chat(view));
            Assert.Equal(0, ((Character)Get("UsingCharacter")).DamageHP);
            Assert.True(RunUntil(() => Gear.Stored().CharacterBase.CharacterItem.Count == 1));
            Assert.Equal(new[] { "Stone" }, Names(view));
            Assert.Equal("Stone", Gear.Stored().CharacterBase.CharacterItem.Single().Item.Name);
        }

        [Fact]
        public void ItemsDraggedOntoTheBoardOrDroppedByTheButtonLieOnItButNotWhileTheCharacterWindowIsOpen()
        {
            var potion = Gear.Item("item:potion", "Potion", ItemType.UseItem, 10, Gear.Effect("Recover", "5"));
            var stone = Gear.Item("item:stone", "Stone", ItemType.None, 1);
            var view = GameSession.EnterGame(beforeSelect: () => { Gear.GiveItem(potion); Gear.GiveItem(stone); Gear.Stored().CharacterBase.Level = 5; });
            var source = (Control)ItemList(view).FindName("listBoxDropTarget");
            var board = (Control)((UserControl)view.FindName("mapContainer1")).FindName("panelDragDropTarget");
            Gear.OpenFromMenu(view, 1);

            Gear.OpenFromMenu(view, 0);
            Gear.Drag(source, new[] { Row(view, "Potion") }, board);
            Assert.Contains("キャラクターウィンドウを開いていると、ドロップすることはできません。", Gear.Chat(view));
            Assert.Equal(new[] { "Potion", "Stone" }, Names(view).OrderBy(n => n));

            Gear.OpenFromMenu(view, 0);
            Gear.Drag(source, new[] { Row(view, "Potion") }, board);
            ItemList(view).SelectedItem = Row(view, "Stone");
            Press(view.ItemWindow.FindName("buttonDrop"));
            Assert.Empty(Names(view));
            var stored = GameServer.Server.Store.Boards.Single();
            Assert.True(RunUntil(() => OnBoard().Count() == 2));
            Assert.Equal(new[] { "Potion", "Stone" }, stored.BoardItem.Select(i => i.CharacterItem.Item.Name));
            Assert.Equal(new[] { "Potion", "Stone" }, OnBoard().Select(o => ((CharacterItem)o.ObjectData.DetailData).Item.Name));
            Assert.Empty(Gear.Stored().CharacterBase.CharacterItem);
        }

        /// <summary>The items lying on the board as the map shows them.</summary>
        static System.Collections.Generic.IEnumerable<BoardObjectControl> OnBoard() =>
            ((System.Collections.Generic.IEnumerable<BoardObjectControl>)Get("ObjectDataControlList")).Where(o => o.ObjectType == ObjectType.Item);
    }
}
