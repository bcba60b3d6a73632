using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls;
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
    }
}
