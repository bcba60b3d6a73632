/*
 * Drives the running program through three ways of opening a detail window: the player's own board
 * piece through its context menu, an inventory item by right click, and a skill in the skill
 * window by right click. The item and skill are put on the server inside beforeSelect, which
 * EnterGame runs after the character is created and before it is selected. Controls without names
 * are found by walking the visual tree with Descendants.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using questnotesWebSite;
using questnotesWebSite.Controls;
using questnotesWebSite.Menu;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using SilverlightContrib.Controls;
using Xunit;

namespace QuestNotes.Tests.AIRules
{
    public class DetailTests
    {
        /// <summary>
        /// Walks the visual tree depth first and lazily, yielding every descendant of type T but
        /// never root itself; a panel holding a border holding a T yields that T once.
        /// </summary>
        static IEnumerable<T> Descendants<T>(DependencyObject root)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
            {
                var child = VisualTreeHelper.GetChild(root, i);
                if (child is T t) yield return t;
                foreach (var d in Descendants<T>(child)) yield return d;
            }
        }

        [Fact]
        public void DetailsOfACharacterAnItemAndASkillAreShown()
        {
            // The character carries an item and a skill from the server.
            var view = GameSession.EnterGame(beforeSelect: () => { GameServer.Server.Store.FindCharacter("alice@0").CharacterBase.CharacterItem.Add(
                new CharacterItem { Id = "characteritem:1", Item = new Item { Id = "item:1", Name = "Herb", Illustrator = "Bob" } });
                // The skill is granted in the same callback, so both the item and the skill are in
                // the store before the character is selected.
                Items.Gear.GiveSkill(Items.Gear.Skill("skill:heal", "Heal", SkillTimingType.Action, ap: 2)); });

            // The character's own piece: right click, then the menu's detail entry.
            var piece = Descendants<BoardObjectControl>(view).Single(p => (p.ObjectData.DetailData as Character)?.Id == "alice@0");
            AppRunner.RightClick((UIElement)piece.FindName("LayoutRoot"));
            // The menu is one shared instance, opened where the mouse is.
            var menu = (CharacterContextMenu)typeof(CharacterContextMenu).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The menu is reached through its private static field, since nothing else in the test
            // holds it.
            Assert.True(menu.IsOpen);
            AppRunner.Click((UIElement)menu.FindName("menuViewDetail"));
            var detail = AppRunner.Window<DetailChildWindow>();
            Assert.Equal("Alice", ((TextBlock)detail.FindName("textBlockName")).Text);
            Assert.Equal("alice@0", ((TextBlock)detail.FindName("textBlockID")).Text);

            // The item in the inventory: right click.
            var menuBar = (CoolMenu)((MainMenuControl)((UtilityButtonControl)view.FindName("utilityButtonMenu")).FindName("mainMenuControl")).FindName("coolMenu");
            // The second entry of the menu bar opens the inventory window; Single fails unless
            // that window lists exactly the one item added in setup.
            AppRunner.Click((CoolMenuItem)menuBar.Items[1]);
            var item = Descendants<ItemListBoxItemControl>(AppRunner.Window<ItemChildWindow>()).Single();
            AppRunner.RightClick(item);
            detail = AppRunner.Window<DetailChildWindow>();
            Assert.Equal("Herb", ((TextBlock)detail.FindName("textBlockName")).Text);
            Assert.StartsWith("アイテム", ((TextBlock)detail.FindName("textBlockType")).Text);
            Assert.Equal("Bob", ((TextBlock)detail.FindName("textBlockIllustrator")).Text);
            // The same item again brings its card forward instead of opening another.
            AppRunner.RightClick(item);
            // Two detail windows remain, the character's and the item's, so the second right click
            // did not add a third.
            Assert.Equal(2, PluginHost.OpenWindows.OfType<DetailChildWindow>().Count());

            // The skill in the skill window: right click.
            Items.Gear.OpenFromMenu(view, 2);
            // The skill list must hold exactly the granted skill; right clicking its control opens
            // a detail window, and the newest one shows the skill's name.
            AppRunner.RightClick(((SkillListBoxControl)view.SkillWindow.FindName("listBoxSkill")).Items.Cast<SkillViewItem>().Single().SkillViewControl);
            Assert.Equal("Heal", ((TextBlock)AppRunner.Window<DetailChildWindow>().FindName("textBlockName")).Text);
        }
    }
}
