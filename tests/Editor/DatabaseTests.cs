/*
 * Exercises the editor's databases through their windows. The scenario tab's local new and delete
 * buttons change EditorSession.Scenario's characters, items and skills. The custom tab's buttonNew
 * creates entries in GameServer.Server.Store and lists them under treeViewBasic. Helpers open a
 * database from the menu, list a tree's labels, delete a local label through its tree container,
 * and save an editor, optionally typing a name first. Item series are created only by the
 * administrator. The tests check that the menu entry is hidden for a plain user and that series
 * have no scenario tab.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Controls;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>The databases of the editor: NPCs, items, skills of the scenario and of the server; item series (administrator).</summary>
    public class DatabaseTests
    {
        /// <summary>
        /// A null menuItem clicks the menu item that has no name; the items test opens the item
        /// database this way.
        /// </summary>
        internal static DatabaseControl OpenDatabase(string menuItem)
        {
            if (menuItem != null) EditorSession.Choose(menuItem);
            else AppRunner.Click(EditorSession.Find<VIBlend.Silverlight.Controls.MenuItem>(EditorSession.Menu, m => string.IsNullOrEmpty(m.Name)));
            // Returns the DatabaseControl inside the newest DatabaseWindow.
            return (DatabaseControl)AppRunner.Window<DatabaseWindow>().FindName("itemDatabaseControl1");
        }

        /// <summary>The entries listed under a tree of the database (its labels).</summary>
        static DatabaseLabel[] Listed(DatabaseControl db, string tree)
            => ((TreeView)db.FindName(tree)).Items.OfType<TreeViewItem>().SelectMany(g => g.Items.OfType<DatabaseLabel>()).ToArray();

        /// <summary>
        /// Deletes a scenario entry: it finds the tree group that holds the label, selects the
        /// label's container, then presses the local delete button.
        /// </summary>
        static void DeleteLocal(DatabaseControl db, DatabaseLabel label)
        {
            // Single throws if no group or more than one group holds the label.
            var group = ((TreeView)db.FindName("treeViewLocal")).Items.OfType<TreeViewItem>().Single(g => g.Items.Contains(label));
            ((TreeViewItem)group.ItemContainerGenerator.ContainerFromItem(label)).IsSelected = true;
            AppRunner.Press(db.FindName("buttonDeleteLocal"));
        }

        /// <summary>Writes the name in the editor's box bound to Name (when the editor has one) and saves.</summary>
        static void Save(FrameworkElement editor, string name)
        {
            // A null name leaves the name box as it is, for editors that fill in their name some
            // other way, such as the series editor.
            if (name != null) EditorSession.Box(editor, "Name").Text = name;
            AppRunner.Press(editor.FindName("buttonSave"));
        }

        /// <summary>
        /// Makes an item of the server's database in the item database's editor (name, type, price,
        /// sold in shops; a use effect of the kind with the value typed in its editor); returns it once stored.
        /// </summary>
        internal static Item ServerItem(DatabaseControl db, string name, questnotesWebSite.Enums.ItemType type, int price, string effect = null, string value = null)
        {
            ((TabControl)db.FindName("tabControl1")).SelectedItem = db.FindName("tabItemCustom");
            // On the custom tab, buttonNew opens an editor for a server entry rather than a
            // scenario one.
            AppRunner.Press(db.FindName("buttonNew"));
            var editor = (FrameworkElement)AppRunner.Window<ItemEditChildWindow>().FindName("itemManagerControl1");
            ((NumericUpDown)editor.FindName("numericUpDownPrice")).Value = price;
            ((ComboBox)editor.FindName("comboBoxType")).SelectedItem = type;
            ((CheckBox)editor.FindName("checkBoxCanOnShop")).IsChecked = true;
            // The setter is applied to the new effect's editor and types value into its Value box.
            if (effect != null) EffectEditorTests.AddEffect((EffectManagerControl)editor.FindName("effectManagerControlUse"), effect,
                c => EditorSession.Box(c, "Value").Text = value);
            Save(editor, name);
            Item item = null;
            // Waits until the store holds an item with this name and returns the first such item.
            Assert.True(AppRunner.RunUntil(() => (item = GameServer.Server.Store.Items.FirstOrDefault(i => i.Name == name)) != null));
            return item;
        }

        [Fact]
        public void NpcsAreMadeForTheScenarioAndForTheServerDatabase()
        {
            EditorSession.EnterEditorAsAdministrator("Cave");
            var db = OpenDatabase("menuCharacter");
            // The skill is added straight to the store, so the merchant's skill id can be found by
            // buttonCreateSkill.
            GameServer.Server.Store.Skills.Add(new Skill { Id = "skill:haggle", Name = "Haggle", SkillTimingType = SkillTimingType.Passive });
            foreach (var name in new[] { "Guard", "Merchant" })
            {
                AppRunner.Press(db.FindName("buttonNewLocal"));
                var local = (FrameworkElement)AppRunner.Window<CharacterEditChildWindow>().FindName("characterManagerControl1");
                // The merchant gets a passive skill of the server before it is saved.
                if (name == "Merchant")
                {
                    ((TextBox)local.FindName("textBoxSkillId")).Text = "skill:haggle";
                    AppRunner.Press(local.FindName("buttonCreateSkill"));
                    // Creating the skill by id adds exactly one entry to the NPC's skill list
                    // before the NPC is saved.
                    Assert.True(AppRunner.RunUntil(() => ((ListBox)local.FindName("listBoxSkill")).Items.Count == 1));
                }
                Save(local, name);
            }
            // Scenario characters keep the order in which they were saved.
            Assert.Equal(new[] { "Guard", "Merchant" }, EditorSession.Scenario.Characters.Select(c => c.Name));
            Assert.Equal("skill:haggle", EditorSession.Scenario.Characters[1].CharacterSkill.Single().Skill.Id);
            // Every NPC made from the scenario tab gets an id starting with "local:".
            Assert.All(EditorSession.Scenario.Characters, c => Assert.StartsWith("local:", c.Id));
            Assert.Equal(2, Listed(db, "treeViewLocal").Length);

            // Deleting Guard's label removes Guard from the scenario and leaves Merchant.
            DeleteLocal(db, Listed(db, "treeViewLocal").Single(l => ((CharacterBase)l.Data).Name == "Guard"));
            Assert.Equal(new[] { "Merchant" }, EditorSession.Scenario.Characters.Select(c => c.Name));

            ((TabControl)db.FindName("tabControl1")).SelectedItem = db.FindName("tabItemCustom");
            AppRunner.Press(db.FindName("buttonNew"));
            var editor = (FrameworkElement)AppRunner.Window<CharacterEditChildWindow>().FindName("characterManagerControl1");
            ((ComboBox)editor.FindName("comboBoxElement")).SelectedItem = questnotesWebSite.Enums.ElementType.Fire;
            Save(editor, "Dragon");
            Assert.True(AppRunner.RunUntil(() => Listed(db, "treeViewBasic").Any(l => ((CharacterBase)l.Data).Name == "Dragon")));
            // The stored NPC records alice, the logged-in editor, as its creator and keeps the
            // chosen Fire element.
            Assert.Contains(GameServer.Server.Store.Characters, c => c.CharacterBase?.Name == "Dragon" && c.CharacterBase.Creator == "alice" && c.CharacterBase.RevisionData.ElementType == questnotesWebSite.Enums.ElementType.Fire);
            Assert.DoesNotContain(EditorSession.Scenario.Characters, c => c.Name == "Dragon");

            // The search lists the registered NPC (not the players), and it is deleted from the server.
            AppRunner.Press(db.FindName("buttonSearch"));
            var found = (ListBox)db.FindName("listBoxCustom");
            // The list shows exactly 1 entry even though the store also holds player characters.
            Assert.True(AppRunner.RunUntil(() => found.Items.Count == 1));
            found.SelectedItem = found.Items.Cast<CharacterBase>().Single(c => c.Name == "Dragon");
            AppRunner.Press(db.FindName("buttonDelete"));
            Assert.True(AppRunner.RunUntil(() => !GameServer.Server.Store.Characters.Any(c => c.CharacterBase?.Name == "Dragon")));
        }

        [Fact]
        public void ItemsAreMadeForTheScenarioAndForTheServerDatabase()
        {
            EditorSession.EnterEditorAsAdministrator("Cave");
            // The null argument makes OpenDatabase click the nameless menu item, which opens the
            // item database.
            var db = OpenDatabase(null);
            foreach (var name in new[] { "Potion", "Ether" })
            {
                AppRunner.Press(db.FindName("buttonNewLocal"));
                var local = (FrameworkElement)AppRunner.Window<ItemEditChildWindow>().FindName("itemManagerControl1");
                // Only Ether gets a use effect, a RecoverEffect with value 5, so Potion has none.
                if (name == "Ether") EffectEditorTests.AddEffect((EffectManagerControl)local.FindName("effectManagerControlUse"), "RecoverEffect", c => EditorSession.Box(c, "Value").Text = "5");
                Save(local, name);
            }
            Assert.Equal(new[] { "Potion", "Ether" }, EditorSession.Scenario.Items.Select(i => i.Name));
            // The two items get distinct ids.
            Assert.Equal(2, EditorSession.Scenario.Items.Select(i => i.Id).Distinct().Count());
            Assert.Equal(2, Listed(db, "treeViewLocal").Length);
            var first = EditorSession.Scenario.Items[0];
            // The label is matched by reference to the scenario's first item, which is Potion.
            DeleteLocal(db, Listed(db, "treeViewLocal").Single(l => l.Data == first));
            Assert.DoesNotContain(first, EditorSession.Scenario.Items);

            // Ether's only use effect is removed and the item saved again: it keeps no effect.
            Assert.NotNull(EditorSession.Scenario.Items.Single().Effect);
            // A double click on the remaining label, Ether, reopens its editor.
            EditorSession.Mouse(Listed(db, "treeViewLocal").Single(), "MouseLeftButtonDown", clicks: 2);
            var reopened = (FrameworkElement)AppRunner.Window<ItemEditChildWindow>().FindName("itemManagerControl1");
            var uses = (EffectManagerControl)reopened.FindName("effectManagerControlUse");
            // Selects Ether's only use effect through its tree container, so buttonDelete removes
            // that effect.
            AppRunner.Click((TreeViewItem)((TreeView)uses.FindName("treeViewExtendEffect")).ItemContainerGenerator.ContainerFromItem(uses.EffectDetails.Single()));
            AppRunner.Press(uses.FindName("buttonDelete"));
            Save(reopened, null);
            Assert.Null(EditorSession.Scenario.Items.Single().Effect);

            // The item is stored in the server database only; the scenario keeps just Ether.
            var stored = ServerItem(db, "Sword", questnotesWebSite.Enums.ItemType.UseItem, 120);
            Assert.True(AppRunner.RunUntil(() => GameServer.Server.Store.Items.Count == 1 && Listed(db, "treeViewBasic").Length == 1));
            // The creator, name, price and type are read back from the stored item, with the type
            // compared as an int.
            Assert.Equal(("alice", "Sword", 120, (int)questnotesWebSite.Enums.ItemType.UseItem), (stored.Creator, stored.Name, stored.Price, stored.Type));
            Assert.Single(EditorSession.Scenario.Items);
        }

        [Fact]
        public void SkillsAreMadeForTheScenarioAndForTheServerDatabase()
        {
            EditorSession.EnterEditorAsAdministrator("Cave");
            var db = OpenDatabase("menuSkill");
            foreach (var name in new[] { "Slash", "Heal" })
            {
                AppRunner.Press(db.FindName("buttonNewLocal"));
                // Each skill is saved right after its editor opens, with only a name typed in.
                Save((FrameworkElement)AppRunner.Window<SkillEditChildWindow>().FindName("skillManagerControl1"), name);
            }
            Assert.Equal(new[] { "Slash", "Heal" }, EditorSession.Scenario.Skills.Select(s => s.Name));
            DeleteLocal(db, Listed(db, "treeViewLocal").Single(l => ((Skill)l.Data).Name == "Slash"));
            Assert.Equal(new[] { "Heal" }, EditorSession.Scenario.Skills.Select(s => s.Name));

            ((TabControl)db.FindName("tabControl1")).SelectedItem = db.FindName("tabItemCustom");
            AppRunner.Press(db.FindName("buttonNew"));
            // An icon address that is not absolute shows no icon.
            var editor = (FrameworkElement)AppRunner.Window<SkillEditChildWindow>().FindName("skillManagerControl1");
            // The icon button is found by its label text rather than by name.
            AppRunner.Press(EditorSession.Button(editor, "アイコン"));
            var window = AppRunner.Window<UploadFileChildWindow>();
            var upload = (UploadControl)window.FindName("uploadControlThumb");
            // Chooses a web address in place of a file upload.
            AppRunner.Click((UIElement)upload.FindName("radioButtonWeb"));
            ((TextBox)upload.FindName("textBoxWeb")).Text = "icons/fire.png";
            AppRunner.Press(window.FindName("OKButton"));
            // Runs the pending work, so any error window caused by the relative address would
            // already be open.
            PluginHost.RunUntilIdle();
            Assert.DoesNotContain(PluginHost.OpenWindows, w => w is ErrorWindow);
            Save(editor, "Fireball");
            // Fireball shows up under the server tree and is stored with alice as creator.
            Assert.True(AppRunner.RunUntil(() => Listed(db, "treeViewBasic").Any(l => ((Skill)l.Data).Name == "Fireball")));
            Assert.Contains(GameServer.Server.Store.Skills, s => s.Name == "Fireball" && s.Creator == "alice");
        }

        [Fact]
        public void ItemSeriesAreKeptByTheAdministratorOnly()
        {
            // For a plain user the series menu entry is collapsed.
            EditorSession.EnterEditor("Cave");
            Assert.Equal(Visibility.Collapsed, ((UIElement)EditorSession.Menu.FindName("menuSeries")).Visibility);

            EditorSession.EnterEditorAsAdministrator("Cave");
            Assert.Equal(Visibility.Visible, ((UIElement)EditorSession.Menu.FindName("menuSeries")).Visibility);
            var db = OpenDatabase("menuSeries");
            // Item series have no scenario tab, so the local tab is collapsed.
            Assert.Equal(Visibility.Collapsed, ((UIElement)db.FindName("tabItemLocal")).Visibility);
            foreach (var name in new[] { "Iron", "Silver" })
            {
                AppRunner.Press(db.FindName("buttonNew"));
                var editor = (FrameworkElement)AppRunner.Window<ItemSeriaseEditWindow>().FindName("itemManagerControl1");
                ((TextBox)editor.FindName("textBoxName")).Text = name;
                Save(editor, null);
                Assert.True(AppRunner.RunUntil(() => Listed(db, "treeViewBasic").Any(l => ((ItemSeries)l.Data).Name == name)));
            }
            // The store keeps series in the order in which they were created.
            Assert.Equal(new[] { "Iron", "Silver" }, GameServer.Server.Store.ItemSeries.Select(s => s.Name));

            // A caller's closing action runs when the window closes.
            object closed = null;
            // The closing action receives the window, so closed becomes non-null once the window
            // has closed.
            ItemSeriaseEditWindow.Show(new ItemSeries(), w => closed = w);
            AppRunner.Window<ItemSeriaseEditWindow>().Close();
            Assert.True(AppRunner.RunUntil(() => closed != null));
        }
    }
}
