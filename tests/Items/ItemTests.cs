/*
 * Tests the item window end to end: using and filtering items, dropping items on the board by drag
 * or by button, and equipping by drag onto slots. Items reach the character either through the
 * command console's item command or through Gear helpers run before the character is selected.
 * Drags go through Gear.Drag, which calls the drag-drop steps directly. Results are checked on the
 * item list's rows, the chat text, the server store and the board's object list.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Master.Window;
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
        /// <summary>
        /// Each helper looks the control up again from the view, so rows reflect the list after any
        /// reload.
        /// </summary>
        static ItemListBoxControl ItemList(MainViewControl view) => (ItemListBoxControl)view.ItemWindow.FindName("itemListbox");

        static ListBox Rows(MainViewControl view) => (ListBox)ItemList(view).FindName("listBoxItems");

        /// <summary>
        /// Names follow the list box order, so callers compare either in shown order or after
        /// sorting.
        /// </summary>
        static string[] Names(MainViewControl view) => Rows(view).Items.Cast<ItemListBoxItemControl>().Select(r => r.CastCharacterItem().Item.Name).ToArray();

        /// <summary>
        /// FirstOrDefault gives null once the named item has left the list.
        /// </summary>
        static ItemListBoxItemControl Row(MainViewControl view, string name) =>
            Rows(view).Items.Cast<ItemListBoxItemControl>().FirstOrDefault(r => r.CastCharacterItem().Item.Name == name);

        /// <summary>Gives the caller's character one of each item from the command console (an item command taking the server database's id).</summary>
        static void Give(params Item[] items)
        {
            // The console stays open across the loop and is cancelled once every item is given.
            Editor.EditorSession.Choose("menuCommand");
            var console = Window<CommandChildWindow>();
            var selector = (FrameworkElement)Editor.EditorSession.ChooseCommand<questnotesWebSite.Command.ItemCommand>(console).FindName("dataSelectorControl1");
            ((RadioButton)selector.FindName("radioButtonDatabase")).IsChecked = true;
            foreach (var item in items)
            {
                ((TextBox)selector.FindName("textBoxId")).Text = item.Id;
                Click((UIElement)console.FindName("buttonInvoke"));
                // Each item is waited for before the next invoke, so the commands run one after
                // another.
                Assert.True(RunUntil(() => Me.CharacterBase.CharacterItem.Any(i => i.Item.Name == item.Name)));
            }
            Press(console.FindName("CancelButton"));
        }

        /// <summary>
        /// The client's current character, read again on each access.
        /// </summary>
        static Character Me => (Character)Get("UsingCharacter");

        [Fact]
        public void APotionFromTheItemWindowHealsAndIsUsedUpWhileAStoneHasNoUse()
        {
            var view = Editor.EditorSession.EnterEditor("Cave");
            var db = Editor.DatabaseTests.OpenDatabase(null);
            // Potion carries a recover effect of 5 and Stone has no effect, so only Potion can be
            // used.
            Give(Editor.DatabaseTests.ServerItem(db, "Potion", ItemType.UseItem, 10, "RecoverEffect", "5"), Editor.DatabaseTests.ServerItem(db, "Stone", ItemType.None, 1));
            // DamageHP 5 minus a recovery of 5 gives the 0 checked after use.
            Me.DamageHP = 5;
            Gear.OpenFromMenu(view, 1);
            Assert.Equal(new[] { "Potion", "Stone" }, Names(view));
            var use = (Button)view.ItemWindow.FindName("buttonUse");
            ItemList(view).SelectedItem = Row(view, "Stone");
            // The use button stays disabled while the no-effect Stone is selected.
            Assert.False(use.IsEnabled);

            // The last potion is used while the list shows only its type.
            ((ComboBox)view.ItemWindow.FindName("comboBoxType")).SelectedItem = ItemType.UseItem;
            Assert.Equal(new[] { "Potion" }, Names(view));
            ItemList(view).SelectedItem = Row(view, "Potion");
            Press(use);
            Assert.True(RunUntil(() => Script.ScriptPlay.Chat(view).Contains("Aliceは5回復した")));
            Assert.Contains("Aliceは、Potionを使った。", Script.ScriptPlay.Chat(view));
            Assert.Equal(0, Me.DamageHP);
            // The server store drops the used-up potion and keeps only Stone.
            Assert.True(RunUntil(() => Gear.Stored().CharacterBase.CharacterItem.Count == 1));
            Assert.Equal(new[] { "Stone" }, Names(view));
            Assert.Equal("Stone", Gear.Stored().CharacterBase.CharacterItem.Single().Item.Name);
        }

        [Fact]
        public void ItemsDraggedOntoTheBoardOrDroppedByTheButtonLieOnItButNotWhileTheCharacterWindowIsOpen()
        {
            var potion = Gear.Item("item:potion", "Potion", ItemType.UseItem, 10, Gear.Effect("Recover", "5"));
            var stone = Gear.Item("item:stone", "Stone", ItemType.None, 1);
            // Items and level are set before the character is chosen, so the game loads them with
            // the character.
            var view = GameSession.EnterGame(beforeSelect: () => { Gear.GiveItem(potion); Gear.GiveItem(stone); Gear.Stored().CharacterBase.Level = 5; });
            var source = (Control)ItemList(view).FindName("listBoxDropTarget");
            var board = (Control)((UserControl)view.FindName("mapContainer1")).FindName("panelDragDropTarget");
            Gear.OpenFromMenu(view, 1);

            // With the character window open, the drag is refused with a chat notice and both
            // items stay in the list.
            Gear.OpenFromMenu(view, 0);
            Gear.Drag(source, new[] { Row(view, "Potion") }, board);
            Assert.Contains("キャラクターウィンドウを開いていると、ドロップすることはできません。", Script.ScriptPlay.Chat(view));
            Assert.Equal(new[] { "Potion", "Stone" }, Names(view).OrderBy(n => n));

            // The same menu entry again closes the character window, so this drag and the drop
            // button both succeed.
            Gear.OpenFromMenu(view, 0);
            Gear.Drag(source, new[] { Row(view, "Potion") }, board);
            ItemList(view).SelectedItem = Row(view, "Stone");
            Press(view.ItemWindow.FindName("buttonDrop"));
            Assert.Empty(Names(view));
            // The store holds a single board here, and its BoardItem list must hold both items.
            var stored = GameServer.Server.Store.Boards.Single();
            Assert.True(RunUntil(() => OnBoard().Count() == 2));
            Assert.Equal(new[] { "Potion", "Stone" }, stored.BoardItem.Select(i => i.CharacterItem.Item.Name).OrderBy(n => n));
            Assert.Equal(new[] { "Potion", "Stone" }, OnBoard().Select(o => ((CharacterItem)o.ObjectData.DetailData).Item.Name).OrderBy(n => n));
            Assert.Empty(Gear.Stored().CharacterBase.CharacterItem);
        }

        /// <summary>The items lying on the board as the map shows them.</summary>
        static System.Collections.Generic.IEnumerable<BoardObjectControl> OnBoard() =>
            ((System.Collections.Generic.IEnumerable<BoardObjectControl>)Get("ObjectDataControlList")).Where(o => o.ObjectType == ObjectType.Item);

        [Fact]
        public void ItemsDraggedOntoTheirSlotsAreEquippedAndTheUnequipButtonTakesOneOffButMailIsNoWeapon()
        {
            var sword = Gear.Item("item:sword", "Sword", ItemType.Sword, 30);
            sword.SizeType = SizeType.M;
            var mail = Gear.Item("item:mail", "Mail", ItemType.Body, 40);
            var view = GameSession.EnterGame(beforeSelect: () => { Gear.GiveItem(sword); Gear.GiveItem(mail); });
            Gear.OpenFromMenu(view, 1);
            Gear.OpenFromMenu(view, 0);
            ((TabControl)view.CharacterWindow.FindName("tabControl1")).SelectedItem = view.CharacterWindow.FindName("tabItemEquip");
            var equip = (UserControl)view.CharacterWindow.FindName("equipControl");
            var right = (ItemListBoxControl)equip.FindName("itemListBoxRight");
            var body = (ItemListBoxControl)equip.FindName("itemListBoxControlBody");
            var source = (Control)ItemList(view).FindName("listBoxDropTarget");
            var b = Gear.Stored().CharacterBase;

            // Mail dragged onto the right-hand slot is refused with a chat notice and stays in the
            // list.
            Gear.Drag(source, new[] { Row(view, "Mail") }, (Control)right.FindName("listBoxDropTarget"));
            Assert.Contains("この部位に装備できない種類のアイテムです。", Script.ScriptPlay.Chat(view));
            Gear.Drag(source, new[] { Row(view, "Sword") }, (Control)right.FindName("listBoxDropTarget"));
            Gear.Drag(source, new[] { Row(view, "Mail") }, (Control)body.FindName("listBoxDropTarget"));
            // Both slots are polled because equipping settles only after the server call.
            Assert.True(RunUntil(() => Slot(right) == "Sword" && Slot(body) == "Mail"));
            Assert.Empty(Names(view));
            // EquipRight and EquipProtective hold CharacterItem ids, which are resolved here to
            // item names.
            Assert.Equal("Sword", b.CharacterItem.Single(i => i.Id == b.EquipRight).Item.Name);
            Assert.Equal("Mail", b.CharacterItem.Single(i => i.Id == b.EquipProtective).Item.Name);
            Assert.Contains("Aliceが[右手]に[Sword]を装備しました。", Script.ScriptPlay.Chat(view));

            right.SelectedItem = (ItemListBoxItemControl)((ListBox)right.FindName("listBoxItems")).Items.Single();
            // Unequip acts on the selected row of the right slot: the right hand is cleared, Sword
            // returns to the list, and Mail stays on.
            Press(equip.FindName("buttonUnequip"));
            Assert.True(RunUntil(() => b.EquipRight == null && Script.ScriptPlay.Chat(view).Contains("Aliceが[右手]の装備を解除しました。")));
            Assert.Null(Slot(right));
            Assert.Equal(new[] { "Sword" }, Names(view));
            Assert.Equal("Mail", Slot(body));
        }

        /// <summary>The name of the item an equip slot shows, or null.</summary>
        static string Slot(ItemListBoxControl slot) =>
            ((ListBox)slot.FindName("listBoxItems")).Items.Cast<ItemListBoxItemControl>().Select(r => r.CastCharacterItem().Item.Name).SingleOrDefault();
    }
}
