using System.Linq;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using questnotesWebSite.ServiceReference1;
using QuestNotes.Tests.Account;
using static QuestNotes.Tests.Start.AppRunner;
using Xunit;

namespace QuestNotes.Tests.Items
{
    public class SkillTests
    {
        static SkillListBoxControl SkillList(MainViewControl view) => (SkillListBoxControl)view.SkillWindow.FindName("listBoxSkill");

        static SkillViewItem Row(MainViewControl view, string name) => SkillList(view).Items.Cast<SkillViewItem>().First(r => r.SkillViewControl.Skill.Name == name);

        [Fact]
        public void ASkillFromTheSkillWindowHealsItsUserButOneAskingMoreSpThanTheCharacterHasFails()
        {
            var heal = Gear.Skill("skill:heal", "Heal", SkillTimingType.Action, ap: 2, Gear.Effect("Recover", "3"));
            var meteor = Gear.Skill("skill:meteor", "Meteor", SkillTimingType.Action, ap: 2, Gear.Effect("Damage", "30"));
            meteor.SP = 999;
            var view = GameSession.EnterGame(beforeSelect: () => { Gear.GiveSkill(heal); Gear.GiveSkill(meteor); Gear.Stored().DamageHP = 4; });
            Gear.OpenFromMenu(view, 2);
            var use = (Button)view.SkillWindow.FindName("buttonUse");

            SkillList(view).SelectedItem = Row(view, "Heal");
            Press(use);
            Assert.True(RunUntil(() => Script.ScriptPlay.Chat(view).Contains("Aliceは3回復した")));
            Assert.Equal(1, ((Character)Get("UsingCharacter")).DamageHP);

            SkillList(view).SelectedItem = Row(view, "Meteor");
            Press(use);
            Assert.True(RunUntil(() => Script.ScriptPlay.Chat(view).Contains("Aliceの行動はSPで失敗している")));
            Assert.Equal(1, ((Character)Get("UsingCharacter")).DamageHP);
        }

        [Fact]
        public void ASkillDraggedOntoTheShortcutBarRunsWithCtrlAndItsNumberButAPassiveOneIsNotTaken()
        {
            var heal = Gear.Skill("skill:heal", "Heal", SkillTimingType.Action, ap: 2, Gear.Effect("Recover", "3"));
            var tough = Gear.Skill("skill:tough", "Toughness", SkillTimingType.Passive, ap: 0);
            var view = GameSession.EnterGame(beforeSelect: () => { Gear.GiveSkill(heal); Gear.GiveSkill(tough); Gear.Stored().DamageHP = 4; });
            Gear.OpenFromMenu(view, 2);
            var bar = (UserControl)view.FindName("actionShortcutControl1");
            var slot = ((StackPanel)bar.FindName("stackPanelShortcut")).Children.Cast<ActionShortcutItemControl>().Single(s => s.ShortcutNumber == 1);
            var slotTarget = (Control)slot.FindName("listBoxDropTarget");
            var slotSkills = (ListBox)slot.FindName("listBoxSkills");
            var source = (Control)SkillList(view).FindName("listBoxDropTarget");

            SkillList(view).SelectedItem = Row(view, "Toughness");
            Gear.Drag(source, new[] { Row(view, "Toughness") }, slotTarget);
            Assert.Empty(slotSkills.Items);

            SkillList(view).SelectedItem = Row(view, "Heal");
            Gear.Drag(source, new[] { Row(view, "Heal") }, slotTarget);
            Assert.Equal("Heal", ((CharacterSkill)slotSkills.Items.Single()).Skill.Name);
            Assert.Equal(2, SkillList(view).Items.Count);

            KeyDown((System.Windows.UIElement)view.FindName("LayoutRoot"), System.Windows.Input.Key.D1, System.Windows.Input.ModifierKeys.Control);
            Assert.True(RunUntil(() => Script.ScriptPlay.Chat(view).Contains("Aliceは3回復した")));
            Assert.Equal(1, ((Character)Get("UsingCharacter")).DamageHP);
        }

        [Fact]
        public void ASkillLevelsUpThroughItsLevelUpWindowButAMasteredOneOffersNoLevelUp()
        {
            var heal = Gear.Skill("skill:heal", "Heal", SkillTimingType.Action, ap: 2, Gear.Effect("Recover", "3"));
            var guard = Gear.Skill("skill:guard", "Guard", SkillTimingType.Action, ap: 2, Gear.Effect("Recover", "1"));
            var view = GameSession.EnterGame(beforeSelect: () => { Gear.GiveSkill(heal, level: 2); Gear.GiveSkill(guard, level: 5); Gear.Stored().PlayerCharacter.CP = 6; });
            Gear.OpenFromMenu(view, 2);
            var healButton = (Button)Row(view, "Heal").SkillViewControl.FindName("buttonLevelUp");
            Assert.Equal(System.Windows.Visibility.Visible, healButton.Visibility);
            Assert.Equal(System.Windows.Visibility.Collapsed, Row(view, "Guard").SkillViewControl.VisiblityLevelUpButton);

            Press(healButton);
            var window = Gear.Shown<questnotesWebSite.Window.SkillLevelupChildWindow>();
            Assert.Equal(new object[] { SkillLevelupType.Value, SkillLevelupType.Hit }, ((ComboBox)window.FindName("comboBoxType")).Items.Cast<object>());
            Press(window.FindName("OKButton"));
            Assert.True(RunUntil(() => Script.ScriptPlay.Chat(view).Contains("[Heal]のスキルLVが3になりました。")));
            Assert.Equal("Lv3", ((TextBlock)Row(view, "Heal").SkillViewControl.FindName("textBlockLevel")).Text);
            Assert.Equal(3, Gear.Stored().CharacterBase.CharacterSkill.Single(s => s.Skill.Id == "skill:heal").Level);
        }
    }
}
