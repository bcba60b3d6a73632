/*
 * Makes skills in the editor and drives them through the skill window: using them, putting them on
 * the shortcut bar and levelling them up. MakeAndGive goes through two editor windows in turn. It
 * saves a custom skill to the server's store, waits until the store lists it by name, then gives
 * it to alice@0 through the command console's skill command and waits for the client-side
 * character to hold it. Me reads the character the client is playing, so damage, SP and CP changes
 * are checked where the UI reads them. Chat text and stored levels are polled because every action
 * is answered by the server.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.ServiceReference1;
using QuestNotes.Tests.Account;
using static QuestNotes.Tests.Start.AppRunner;
using Xunit;

namespace QuestNotes.Tests.Items
{
    public class SkillTests
    {
        /// <summary>
        /// The skill list of the skill window, which every test opens from the menu with index 2.
        /// </summary>
        static SkillListBoxControl SkillList(MainViewControl view) => (SkillListBoxControl)view.SkillWindow.FindName("listBoxSkill");

        /// <summary>
        /// Finds a row by skill name; it fails when the name is not listed.
        /// </summary>
        static SkillViewItem Row(MainViewControl view, string name) => SkillList(view).Items.Cast<SkillViewItem>().First(r => r.SkillViewControl.Skill.Name == name);

        /// <summary>
        /// Makes an action skill in the editor's database of the server (AP 2, any range, the SP and
        /// the highest level given, levelled up by its user), with one effect of the kind and value
        /// typed in its editor, and gives it to Alice from the command console.
        /// </summary>
        static void MakeAndGive(string name, string effect, string value, string sp = "0", string maxLevel = "5")
        {
            Editor.EditorSession.Choose("menuSkill");
            var db = (DatabaseControl)Window<DatabaseWindow>().FindName("itemDatabaseControl1");
            ((TabControl)db.FindName("tabControl1")).SelectedItem = db.FindName("tabItemCustom");
            Press(db.FindName("buttonNew"));
            var editor = (SkillManagerControl)Window<SkillEditChildWindow>().FindName("skillManagerControl1");
            ((TextBox)editor.FindName("textBoxName")).Text = name;
            ((ComboBox)editor.FindName("comboBoxTiming")).SelectedItem = SkillTimingType.Action;
            (Editor.EditorSession.Box(editor, "AP").Text, Editor.EditorSession.Box(editor, "Range").Text, Editor.EditorSession.Box(editor, "SP").Text, Editor.EditorSession.Box(editor, "MaxLevel").Text) = ("2", "-1", sp, maxLevel);
            // The level-up box is always checked, so every skill made here offers level-ups while
            // it is below MaxLevel.
            Editor.EditorSession.Find<CheckBox>(editor, c => (string)c.Content == "レベルアップ可").IsChecked = true;
            Editor.EffectEditorTests.AddEffect((EffectManagerControl)editor.FindName("effectManagerControlUse"), effect, c => Editor.EditorSession.Box(c, "Value").Text = value);
            Press(editor.FindName("buttonSave"));
            Skill skill = null;
            // Polls the server store until a skill of this name appears and keeps it, since the
            // console needs its server id.
            Assert.True(RunUntil(() => (skill = GameServer.Server.Store.Skills.FirstOrDefault(s => s.Name == name)) != null));

            Editor.EditorSession.Choose("menuCommand");
            var console = Window<CommandChildWindow>();
            var command = Editor.EditorSession.ChooseCommand<questnotesWebSite.Command.SkillCommand>(console);
            // The command is aimed at the character alice@0.
            Editor.EditorSession.Find<questnotesWebSite.Controls.CommandControl.AutoCompleteBox>(command).Text = "alice@0";
            var selector = (FrameworkElement)command.FindName("dataSelectorControl1");
            ((RadioButton)selector.FindName("radioButtonDatabase")).IsChecked = true;
            ((TextBox)selector.FindName("textBoxId")).Text = skill.Id;
            Click((UIElement)console.FindName("buttonInvoke"));
            // Waits until the skill reaches the client copy of the character, so tests can find it
            // in the skill window at once.
            Assert.True(RunUntil(() => Me.CharacterBase.CharacterSkill.Any(s => s.Skill.Name == name)));
            // The console stays open after invoking and is closed here, so the next MakeAndGive
            // can open it afresh.
            Press(console.FindName("CancelButton"));
        }

        static Character Me => (Character)Get("UsingCharacter");

        [Fact]
        public void ASkillMadeInTheEditorHealsItsUserButOneAskingMoreSpThanTheCharacterHasFails()
        {
            var view = Editor.EditorSession.EnterEditor("Cave");
            MakeAndGive("Heal", "RecoverEffect", "3");
            MakeAndGive("Meteor", "DamageEffect", "30", sp: "999");
            // With 4 damage, healing 3 leaves 1, which the check after Heal expects.
            Me.DamageHP = 4;
            Gear.OpenFromMenu(view, 2);
            var use = (Button)view.SkillWindow.FindName("buttonUse");

            SkillList(view).SelectedItem = Row(view, "Heal");
            Press(use);
            Assert.True(RunUntil(() => Script.ScriptPlay.Chat(view).Contains("Aliceは3回復した")));
            Assert.Equal(1, Me.DamageHP);

            SkillList(view).SelectedItem = Row(view, "Meteor");
            Press(use);
            // Meteor asks for 999 SP, more than the character has, so it fails and damage stays at
            // 1.
            Assert.True(RunUntil(() => Script.ScriptPlay.Chat(view).Contains("Aliceの行動はSPで失敗している")));
            Assert.Equal(1, Me.DamageHP);
        }

        [Fact]
        public void ASkillDraggedOntoTheShortcutBarRunsWithCtrlAndItsNumberButAPassiveOneIsNotTaken()
        {
            var heal = Gear.Skill("skill:heal", "Heal", SkillTimingType.Action, ap: 2, Gear.Effect("Recover", "3"));
            var tough = Gear.Skill("skill:tough", "Toughness", SkillTimingType.Passive, ap: 0);
            // Skills and damage are put on the stored character before selection, so they are
            // loaded with it.
            var view = GameSession.EnterGame(beforeSelect: () => { Gear.GiveSkill(heal); Gear.GiveSkill(tough); Gear.Stored().DamageHP = 4; });
            Gear.OpenFromMenu(view, 2);
            var bar = (UserControl)view.FindName("actionShortcutControl1");
            // Slot 1 is the one Ctrl+1 runs below.
            var slot = ((StackPanel)bar.FindName("stackPanelShortcut")).Children.Cast<ActionShortcutItemControl>().Single(s => s.ShortcutNumber == 1);
            var slotTarget = (Control)slot.FindName("listBoxDropTarget");
            var slotSkills = (ListBox)slot.FindName("listBoxSkills");
            var source = (Control)SkillList(view).FindName("listBoxDropTarget");

            SkillList(view).SelectedItem = Row(view, "Toughness");
            // A passive skill is refused by the slot, which stays empty.
            Gear.Drag(source, new[] { Row(view, "Toughness") }, slotTarget);
            Assert.Empty(slotSkills.Items);

            SkillList(view).SelectedItem = Row(view, "Heal");
            Gear.Drag(source, new[] { Row(view, "Heal") }, slotTarget);
            Assert.Equal("Heal", ((CharacterSkill)slotSkills.Items.Single()).Skill.Name);
            // Putting a skill on the bar leaves it in the skill list; both skills are still
            // listed.
            Assert.Equal(2, SkillList(view).Items.Count);

            // Ctrl+D1 runs the skill in slot 1: Heal takes damage from 4 to 1.
            KeyDown((System.Windows.UIElement)view.FindName("LayoutRoot"), System.Windows.Input.Key.D1, System.Windows.Input.ModifierKeys.Control);
            Assert.True(RunUntil(() => Script.ScriptPlay.Chat(view).Contains("Aliceは3回復した")));
            Assert.Equal(1, ((Character)Get("UsingCharacter")).DamageHP);
        }

        [Fact]
        public void ASkillMadeInTheEditorLevelsUpThroughItsLevelUpWindowButAMasteredOneOffersNoLevelUp()
        {
            var view = Editor.EditorSession.EnterEditor("Cave");
            // Heal can rise to level 3, while Guard's top level is 1, so Guard starts mastered and
            // shows no level-up button.
            MakeAndGive("Heal", "RecoverEffect", "3", maxLevel: "3");
            MakeAndGive("Guard", "RecoverEffect", "1", maxLevel: "1");
            // Six CP are given so that the level-ups below are not refused for lack of points.
            Me.PlayerCharacter.CP = 6;
            // Skills are levelled up outside a scenario: back home from the editor.
            Press(BoardPlay.BoardPlaySession.OpenSystemWindow(view).FindName("buttonHome"));
            BoardPlay.BoardPlaySession.Answer(true);
            // Level-ups are only checked after the home board has loaded.
            Assert.True(BoardPlay.BoardPlaySession.WaitForBoard(view, "board:1"));
            Gear.OpenFromMenu(view, 2);
            var healButton = (Button)Row(view, "Heal").SkillViewControl.FindName("buttonLevelUp");
            Assert.Equal(System.Windows.Visibility.Visible, healButton.Visibility);
            Assert.Equal(System.Windows.Visibility.Collapsed, Row(view, "Guard").SkillViewControl.VisiblityLevelUpButton);

            Press(healButton);
            var window = Gear.Shown<questnotesWebSite.Window.SkillLevelupChildWindow>();
            // From level 1 the level-up window offers Value and Hit, in that order.
            Assert.Equal(new object[] { SkillLevelupType.Value, SkillLevelupType.Hit }, ((ComboBox)window.FindName("comboBoxType")).Items.Cast<object>());
            Press(window.FindName("OKButton"));
            Assert.True(RunUntil(() => Script.ScriptPlay.Chat(view).Contains("[Heal]のスキルLVが2になりました。")));
            Assert.Equal("Lv2", ((TextBlock)Row(view, "Heal").SkillViewControl.FindName("textBlockLevel")).Text);
            Assert.Equal(2, Gear.Stored().CharacterBase.CharacterSkill.Single(s => s.Skill.Name == "Heal").Level);

            // The last level-up offers the dice and the costs the skill has; at its top level the skill stays there, though the button is still shown.
            Press(healButton);
            window = Gear.Shown<questnotesWebSite.Window.SkillLevelupChildWindow>();
            // The move to the top level offers the dice kinds and AP instead.
            Assert.Equal(new object[] { SkillLevelupType.ValueDice, SkillLevelupType.HitDice, SkillLevelupType.AP }, ((ComboBox)window.FindName("comboBoxType")).Items.Cast<object>());
            Press(window.FindName("OKButton"));
            Assert.True(RunUntil(() => Script.ScriptPlay.Chat(view).Contains("[Heal]のスキルLVが3になりました。")));
            Press(healButton);
            Press(Gear.Shown<questnotesWebSite.Window.SkillLevelupChildWindow>().FindName("OKButton"));
            // Waits the full second, since no message is expected, so that any late server answer
            // would have changed the level before it is read.
            RunUntil(() => false, 1000);
            Assert.Equal(3, Gear.Stored().CharacterBase.CharacterSkill.Single(s => s.Skill.Name == "Heal").Level);
        }
    }
}
