/*
 * Drives battle flows through the UI. Helpers build serialized home scenarios that place NPC
 * pieces on a 3-by-2 arena, and the tests enter the game with them and start and end active scenes
 * with the utility bar's activate button. After each click they wait with RunUntil for the tactics
 * window's mode, round and visibility. They then compare the client's view with the store's board
 * and each character's stored round actions. The store's board round runs one behind the client's:
 * 0 while the client shows round 1, and -1 once the scene is over.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Data.AI;
using questnotesWebSite.Data.Target;
using questnotesWebSite.Data.Trigger;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using QuestNotesCommon.Utility;
using QuestNotes.Tests.Items;
using QuestNotes.Tests.Account;
using static QuestNotes.Tests.Start.AppRunner;
using Xunit;

namespace QuestNotes.Tests.Battle
{
    public class BattleTests
    {
        /// <summary>The arena with an NPC whose AI waits in the first round only.</summary>
        static string ArenaWithGoblin()
        {
            var goblin = new CharacterBase { Id = "npc:goblin", Name = "Goblin" };
            // The AI is kept on the character as a serialized list of AIItem, so it travels inside
            // the scenario XML as text; the single item targets the goblin itself.
            goblin.AI = SerializeUtility.SerializeList(new List<AIItem>
            {
                new AIItem
                {
                    Targets = new List<TargetBase> { new OwnTarget() },
                    // The goblin is no mage, so the counter class trigger passes.
                    Triggers = new List<TriggerBase> { new RoundTrigger { EveryCount = "0", StartCount = "1" }, new ClassTrigger { Value = "class:mage", IsCounterTrigger = true } },
                    Action = new DefaultAIAction { Type = ActionType.Wait },
                },
            });
            // Size 3 by 2 gives columns 0 to 2 and rows 0 to 1, so the goblin placed at (2,1)
            // stands in the last column of the second row.
            var board = new BoardData { Id = "board:1", Name = "Arena", IsAllowActivate = true, Size = new Point(3, 2) };
            board.ObjectList.Add(new CreateObjectCommand { IsLocal = true, BaseCharacterId = "npc:goblin", LocationX = "2", LocationY = "1", BoardObject = new BoardObject { ObjectType = ObjectType.NonPlayer } });
            var scenario = new ScenarioData { Id = "home", EntryBoardId = "board:1" };
            scenario.Characters.Add(goblin);
            scenario.BoardDataList.Add(board);
            // Returns the scenario as serialized XML, the form in which the tests pass it to
            // GameSession.EnterGame as homeScenario.
            return SerializeUtility.Serialize(scenario);
        }

        /// <summary>The arena with a horn and a drum whose events run at a round's change; the horn's is on the web, the drum's tells a line.</summary>
        static string ArenaWithRoundEvents()
        {
            var board = new BoardData { Id = "board:1", Name = "Arena", IsAllowActivate = true, Size = new Point(3, 2) };
            var scenario = new ScenarioData { Id = "home", EntryBoardId = "board:1" };
            // The horn comes first in this array, so the drum's event has to run after a piece
            // whose event is fetched from the web.
            foreach (var (id, roundEvent) in new[] { ("npc:horn", HornUrl), ("npc:drum", "drum") })
            {
                scenario.Characters.Add(new CharacterBase { Id = id, Name = id });
                board.ObjectList.Add(new CreateObjectCommand { IsLocal = true, BaseCharacterId = id, LocationX = "2", LocationY = scenario.Characters.Count.ToString(), BoardObject = new BoardObject { ObjectType = ObjectType.NonPlayer, RoundEventId = roundEvent } });
            }
            // Only the drum's event goes into the board's EventList; the horn's event exists only
            // at HornUrl, where the test itself serves it.
            board.EventList.Add(Script.ScriptPlay.Event("drum", new MessageCommand { Type = questnotesWebSite.Command.MessageType.Bar, Content = "A drum beats." }));
            scenario.BoardDataList.Add(board);
            return SerializeUtility.Serialize(scenario);
        }

        /// <summary>
        /// The address at which the first test hosts the horn's round event, before the character
        /// is selected.
        /// </summary>
        const string HornUrl = "http://events.example/horn.xml";

        /// <summary>Clicks one of the utility bar's icon buttons.</summary>
        public static void ClickUtility(MainViewControl view, string button)
        {
            // The button is looked up by name inside the utility bar control, and the click goes
            // to the button's inner image named imageIcon.
            var menu = (UtilityButtonControl)view.FindName("utilityButtonMenu");
            Click((UIElement)((IconButtonControl)menu.FindName(button)).FindName("imageIcon"));
        }

        [Fact]
        public void TheActivateButtonStartsARoundAndEndsIt()
        {
            // The horn's event is hosted inside beforeSelect, so it is already served when the
            // character enters the arena.
            var view = GameSession.EnterGame(homeScenario: ArenaWithRoundEvents(), beforeSelect: () => GameSession.Host(HornUrl, SerializeUtility.Serialize(Script.ScriptPlay.Event("horn"))));
            var tactics = view.TacticsWindow;
            var board = GameServer.Server.Store.Boards.Single();
            // A count of 3 is alice plus the horn and the drum.
            Assert.True(RunUntil(() => board.Character.Count == 3));

            ClickUtility(view, "buttonActivate");
            // The drum's round event runs, though the piece before it has its event on the web.
            Assert.True(RunUntil(() => ((TextBlock)Window<BarMessageWindow>().FindName("textBlockContent")).Text == "A drum beats."));
            // The test waits for action mode only after this message is answered.
            Press(Window<BarMessageWindow>().FindName("OKButton"));
            Assert.True(RunUntil(() => tactics.Mode == TacticsWindowMode.Action && tactics.Visibility == Visibility.Visible));
            // The client numbers the first round 1, while the store's board keeps 0 for it.
            Assert.Equal(1, tactics.Round);
            Assert.Equal(0, board.Round);

            // A second click on activate ends the scene rather than starting another one.
            ClickUtility(view, "buttonActivate");
            Assert.True(RunUntil(() => tactics.Mode == TacticsWindowMode.None));
            Assert.Equal(0, tactics.Round);
            Assert.Equal(Visibility.Collapsed, tactics.Visibility);
            // -1 on the board marks that no scene is active.
            Assert.Equal(-1, board.Round);
        }

        [Fact]
        public void ARoundRunsTheSkillsChosenAndTheNpcsAiActionStepByStepAfterTheReactionsThenAnEmptyRoundEndsTheScene()
        {
            // Each hurts its user by 3; the second asks more AP than a round gives (7).
            var strain = Gear.Skill("skill:strain", "Strain", SkillTimingType.Action, ap: 2, Gear.Effect("Damage", "3"));
            // Strain at 2 AP fits within the 7 AP a round gives, but overreach at 8 AP does not,
            // so only strain's 3 damage should land.
            var overreach = Gear.Skill("skill:overreach", "Overreach", SkillTimingType.Action, ap: 8, Gear.Effect("Damage", "3"));
            // Both skills are given before the character is selected, so they are listed in the
            // skill window.
            var view = GameSession.EnterGame(homeScenario: ArenaWithGoblin(), beforeSelect: () => { Gear.GiveSkill(strain); Gear.GiveSkill(overreach); });
            var tactics = view.TacticsWindow;
            var actions = (ListBox)tactics.FindName("listBoxAction");
            var board = GameServer.Server.Store.Boards.Single();
            Assert.True(RunUntil(() => board.Character.Count == 2));
            // Alice is alice@0, so the goblin is the only other character on the board.
            var goblin = board.Character.Single(c => c.Id != "alice@0").Id;
            ClickUtility(view, "buttonActivate");
            Assert.True(RunUntil(() => tactics.Mode == TacticsWindowMode.Action && tactics.Visibility == Visibility.Visible));

            Gear.OpenFromMenu(view, 2);
            var skills = (SkillListBoxControl)view.SkillWindow.FindName("listBoxSkill");
            // Using each listed skill adds one entry to listBoxAction, so the two skills give the
            // 2 entries checked below.
            foreach (SkillViewItem item in skills.Items)
            {
                skills.SelectedItem = item;
                Press(view.SkillWindow.FindName("buttonUse"));
            }
            Assert.Equal(2, actions.Items.Count);

            // Confirming the action step moves on to reaction step 0, where the list holds the
            // actions of both alice and the goblin.
            Press(tactics.FindName("buttonOK"));
            Assert.True(RunUntil(() => tactics.Mode == TacticsWindowMode.Reaction && tactics.Step == 0));
            // The ids are sorted, so the check does not depend on the order in which the actions
            // arrive.
            Assert.Equal(new[] { "alice@0", goblin }, actions.Items.Cast<ActionData>().Select(a => a.CharacterId).OrderBy(id => id));
            // The store keeps both of alice's actions, including the one that fails for AP.
            Assert.Equal(2, GameServer.Server.Store.RoundOf(board, "alice@0").ActionDataList.Count);
            // The goblin's only stored action is its AI's Wait.
            Assert.Equal(ActionType.Wait, GameServer.Server.Store.RoundOf(board, goblin).ActionDataList.Single().ActionType);
            // Each OK passes one reaction step; after step 1 the round resolves and the client
            // moves on to round 2.
            Press(tactics.FindName("buttonOK"));
            Assert.True(RunUntil(() => tactics.Mode == TacticsWindowMode.Reaction && tactics.Step == 1));
            Press(tactics.FindName("buttonOK"));
            Assert.True(RunUntil(() => tactics.Round == 2 && tactics.Mode == TacticsWindowMode.Action));
            Assert.Equal(1, board.Round);
            // DamageHP is 3: strain hurts alice by 3, and overreach fails because 8 AP exceeds 7.
            Assert.Equal(3, ((Character)Get("UsingCharacter")).DamageHP);
            // The chat is expected to show strain's damage, overreach's AP failure and the
            // goblin's wait.
            var chat = Script.ScriptPlay.Chat(view);
            Assert.Contains("Aliceに3のダメージ", chat);
            Assert.Contains("Aliceの行動はAPで失敗している", chat);
            Assert.Contains("Goblinは待機した。", chat);

            // Pressing OK in round 2 with no actions chosen ends the scene.
            Press(tactics.FindName("buttonOK"));
            Assert.True(RunUntil(() => tactics.Mode == TacticsWindowMode.None));
            Assert.Equal(-1, board.Round);
            Assert.Contains("アクティブシーンが終了しました。", Script.ScriptPlay.Chat(view));
        }
    }
}
