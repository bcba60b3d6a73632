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
            Assert.True(RunUntil(() => Gear.Chat(view).Contains("Aliceは3回復した")));
            Assert.Equal(1, ((Character)Get("UsingCharacter")).DamageHP);

            SkillList(view).SelectedItem = Row(view, "Meteor");
            Press(use);
            Assert.True(RunUntil(() => Gear.Chat(view).Contains("Aliceの行動はSPで失敗している")));
            Assert.Equal(1, ((Character)Get("UsingCharacter")).DamageHP);
        }
    }
}
