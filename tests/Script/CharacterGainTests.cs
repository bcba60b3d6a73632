/*
 * Two tests each enter the game on a board whose enter event gives the player's character things
 * or takes them away. The server store is seeded beforehand through the beforeSelect callback. The
 * first test covers items, money, skills and a class; the second covers equipping, healing and
 * replacing an AI rule. Each test waits for the combined outcome, then checks the client's
 * character, the server's stored character and the chat lines.
 */
using System.Linq;
using System.Windows;
using QuestNotes.Tests.Start;
using questnotesWebSite.Command;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using Xunit;
using static QuestNotes.Tests.Script.ScriptPlay;

namespace QuestNotes.Tests.Script
{
    /// <summary>The story gives and takes what the character has, through the server.</summary>
    public class CharacterGainTests
    {
        /// <summary>
        /// Shorthand for the in-process game server's store, which both the seeding callbacks and
        /// the assertions use.
        /// </summary>
        static GameServer.Store Store => GameServer.Server.Store;

        [Fact]
        public void TheStoryGivesAndTakesItemsMoneySkillsAndAClass()
        {
            var enter = Event("enter",
                new ItemCommand { ItemId = "item:rope" },
                new ItemCommand { ItemId = "item:potion", Type = QuestNotesCommon.Message.ItemMessageType.Delete },
                new MoneyCommand { Value = "120" },
                new MoneyCommand { Value = "a lot" },
                new MoneyCommand { Value = "-20" },
                new SkillCommand { SkillId = "skill:swim" },
                new SkillCommand { SkillId = "skill:climb", Type = SkillCommandType.Delete },
                new ClassCommand { ClassId = "class:knight" });
            // Set inside the callback, before the story runs, so the final money check compares
            // against the starting amount.
            int money = 0;
            var view = Enter(Scenario(enter), () =>
            {
                Store.Items.Add(new Item { Id = "item:potion", Name = "Potion" });
                Store.Items.Add(new Item { Id = "item:rope", Name = "Rope" });
                Store.Skills.Add(new Skill { Id = "skill:swim", Name = "Swim" });
                Store.Skills.Add(new Skill { Id = "skill:climb", Name = "Climb" });
                Store.Classes.Add(new Class { Id = "class:knight", Name = "Knight" });
                var alice = Store.FindCharacter("alice@0");
                // Items[0] is the potion and Skills[1] is the climb skill, by the order they were
                // added just above.
                alice.CharacterBase.CharacterItem.Add(new CharacterItem { Id = "characteritem:old", Item = Store.Items[0], Name = "Potion" });
                // What the story takes is held before it starts: the commands reach the server from workers, in no fixed order.
                alice.CharacterBase.CharacterSkill.Add(new CharacterSkill { Id = "characterskill:old", Skill = Store.Skills[1], Name = "Climb", Level = 1 });
                money = alice.PlayerCharacter.Money;
            });

            // Each change comes back from the server as its own push, and each is told in the chat.
            Assert.True(AppRunner.RunUntil(() => Chat(view).Count == 7, 20000));
            Assert.Equal(new[] { "Rope" }, Me.CharacterBase.CharacterItem.Select(i => i.Name));
            Assert.Equal(new[] { "Swim" }, Me.CharacterBase.CharacterSkill.Select(s => s.Skill.Name));
            Assert.Equal("Knight", Me.CharacterBase.CharacterClass.Single().Class.Name);
            var stored = Store.FindCharacter("alice@0");
            // 120 added and 20 taken leave a net 100; the non-numeric value adds nothing.
            Assert.Equal(money + 100, stored.PlayerCharacter.Money);
            // On the server only the rope remains; the seeded potion is gone.
            Assert.Equal(new[] { "item:rope" }, stored.CharacterBase.CharacterItem.Select(i => i.Item.Id));
            var chat = Chat(view);
            Assert.Contains("[Rope] を手に入れた。", chat);
            Assert.Contains("120ルド手に入れた。", chat);
            Assert.Contains("20ルド失った。", chat);
            Assert.Contains("[Climb]を忘れました。", chat);
            Assert.Contains("Knightになりました。", chat);
        }
    
        [Fact]
        public void TheStoryEquipsTheCharacterHealsItAndChangesItsAI()
        {
            // One rule object serves both AI changes.
            var rule = new questnotesWebSite.Data.AI.AIItem { IsStopAction = true };
            var enter = Event("enter",
                new CharacterEquipCommand { TargetCharacterId = "alice@0", Position = QuestNotesCommon.Message.EquipPositions.Right, CharacterItemId = "characteritem:sword" },
                // A sword is no helmet: this one is not sent.
                new CharacterEquipCommand { TargetCharacterId = "alice@0", Position = QuestNotesCommon.Message.EquipPositions.ProtectiveHead, CharacterItemId = "characteritem:sword" },
                new CharacterRefreshCommand { TargetCharacterId = "alice@0" },
                // No rule stands at this index: nothing is changed.
                new CharacterAIChangeCommand { CharacterId = "alice@0", Index = "5", AIItem = rule },
                new CharacterAIChangeCommand { CharacterId = "alice@0", Index = "0", AIItem = rule });
            var view = Enter(Scenario(enter), () =>
            {
                var sword = new Item { Id = "item:sword", Name = "Sword", ItemType = questnotesWebSite.Enums.ItemType.Sword, SizeType = questnotesWebSite.Enums.SizeType.M };
                Store.Items.Add(sword);
                var alice = Store.FindCharacter("alice@0");
                alice.CharacterBase.CharacterItem.Add(new CharacterItem { Id = "characteritem:sword", Item = sword, Name = "Sword" });
                // A serialized AI list holding one default rule, so index 0 exists and index 5
                // does not.
                alice.CharacterBase.AI = QuestNotesCommon.Utility.SerializeUtility.SerializeList(new System.Collections.Generic.List<questnotesWebSite.Data.AI.AIItem> { new questnotesWebSite.Data.AI.AIItem() });
                // A starting damage of 5 makes the refresh's reset to 0 visible.
                alice.DamageHP = 5;
            });

            var stored = Store.FindCharacter("alice@0");
            // Waits up to 20000 ms until the right-hand equip, the heal and the index-0 rule
            // change all show.
            Assert.True(AppRunner.RunUntil(() => Me.CharacterBase.EquipRight == "characteritem:sword" && Me.DamageHP == 0 && stored.CharacterBase.AI.Contains("<IsStopAction>true</IsStopAction>"), 20000));
            // The change aimed at index 5 raised no out-of-range error window.
            Assert.DoesNotContain(PluginHost.OpenWindows, w => w is ErrorWindow e && e.Error is System.ArgumentOutOfRangeException);
            Assert.Equal("characteritem:sword", stored.CharacterBase.EquipRight);
            // The refused head equip stored nothing in EquipProtective2.
            Assert.Null(stored.CharacterBase.EquipProtective2);
            Assert.Equal(0, stored.DamageHP);
            var chat = Chat(view);
            Assert.Contains("Aliceが[右手]に[Sword]を装備しました。", chat);
            // No chat line names the head slot, since that equip was not sent.
            Assert.DoesNotContain(chat, line => line.Contains("頭部"));
            Assert.Contains("Alice は全回復しました。", chat);
        }
    }
}
