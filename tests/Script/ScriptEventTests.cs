/*
 * Tests the script engine by entering the game on a board whose enter event holds the commands
 * under test, then reading the text that a message-bar command shows at the end. Each play test
 * builds an EventData whose child events are the bodies and branches that loop and if commands
 * name by id. Run appends the bar message, enters the home scenario, waits for the bar window's
 * text block to fill and returns its text. The quest test instead goes through EnterQuest, seeding
 * the server store before the board is selected, and afterwards checks what the saves left there.
 * The last two tests don't play: they check the editor's variable types and command cloning.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using QuestNotes.Tests.Start;
using static QuestNotes.Tests.Start.AppRunner;
using QuestNotesCommon.Interface;
using QuestNotesCommon.Utility;
using QuestNotesCommon.Variable;
using questnotesWebSite;
using questnotesWebSite.Command;
using questnotesWebSite.Command.VariableSetter;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;
using Xunit;

namespace QuestNotes.Tests.Script
{
    public class ScriptEventTests
    {
        /// <summary>
        /// Sets only the variable id and the value and leaves the operation at its default; the
        /// tests rely on that default storing the value.
        /// </summary>
        static VariableCommand Assign(string id, string value) => new VariableCommand { VariableId = id, Value = value };

        /// <summary>Enters the game on a board whose enter event is the event; its last command shows the text on the message bar, which is returned.</summary>
        static string Run(EventData ev, string shown)
        {
            // Added last to the event passed in, so it runs after every command the test put there
            // and its text reflects all of them.
            ev.CommandList.Add(new MessageCommand { Type = questnotesWebSite.Command.MessageType.Bar, Content = shown });
            // Builds the home scenario of one 3x2 board with this event as its enter event, and
            // waits until the character stands on that board.
            ScriptPlay.Enter(ev);
            var bar = AppRunner.Window<BarMessageWindow>();
            var text = (System.Windows.Controls.TextBlock)bar.FindName("textBlockContent");
            // The wait ends on the first non-empty text, so no test can expect an empty result
            // from Run.
            Assert.True(AppRunner.RunUntil(() => !string.IsNullOrEmpty(text.Text)));
            return text.Text;
        }

        [Fact]
        public void AnEventCountsInALoopBranchesOnTheCountAndShowsIt()
        {
            // Trace: count starts at 0 and the loop runs the body while count is below 3, so the
            // body runs three times (0→1→2→3). The if then finds count equal to "3" and runs
            // "yes", not "no".
            var ev = ScriptPlay.Event("main",
                Assign("count", "0"),
                new LoopCommand { VariableId = "count", ComparisonOperator = ComparisonOperator.Less, Value = "3", EventId = "body" },
                new IfCommand { VariableId = "count", Value = "3", TrueEventId = "yes", FalseEventId = "no", IsFalseEventNodeEnabled = true });
            // Loop and if commands find their body and branch events by id among the main event's
            // ChildEvent.
            ev.ChildEvent.Add(ScriptPlay.Event("body", new VariableCommand { VariableId = "count", OperationType = VariableCommandBase.VariableOperationType.Plus, Value = "1" }));
            ev.ChildEvent.Add(ScriptPlay.Event("yes", Assign("shown", @"count is \v[count]")));
            ev.ChildEvent.Add(ScriptPlay.Event("no", Assign("shown", "no")));

            // The "|" is plain text between the two parts; the first shows the counter and the
            // second shows the variable that the yes branch stored.
            Assert.Equal("3|count is 3", Run(ev, @"\v[count]|%shown"));
        }

        [Fact]
        public void IfTakesTheBranchThatItsComparisonSelects()
        {
            // Trace with n = 5: 5 >= 5 is true, so t1 runs; the Equal check runs f2; Less against
            // "abc" runs f3.
            var ev = ScriptPlay.Event("main",
                Assign("n", "5"),
                new IfCommand { VariableId = "n", ComparisonOperator = ComparisonOperator.GreaterOrEqual, Value = "5", TrueEventId = "t1", FalseEventId = "f1", IsFalseEventNodeEnabled = true },
                new IfCommand { VariableId = "n", ComparisonOperator = ComparisonOperator.Equal, Value = "5.0", TrueEventId = "t2", FalseEventId = "f2", IsFalseEventNodeEnabled = true },
                new IfCommand { VariableId = "n", ComparisonOperator = ComparisonOperator.Less, Value = "abc", TrueEventId = "t3", FalseEventId = "f3", IsFalseEventNodeEnabled = true });
            // Each branch event stores its own id under its digit, so variable "1" holds "t1" or
            // "f1" and tells which branch of the first if ran.
            foreach (var id in new[] { "t1", "f1", "t2", "f2", "t3", "f3" })
                ev.ChildEvent.Add(ScriptPlay.Event(id, Assign(id.Substring(1), id)));

            // Equal compares the texts, so "5" is not "5.0"; an ordering against a non-number is false.
            Assert.Equal("t1 f2 f3", Run(ev, @"\v[1] \v[2] \v[3]"));
        }

        [Fact]
        public void ALoopWhoseConditionFailsAtTheStartRunsNoPassAndAForLoopRunsItsCount()
        {
            // n starts at 7, so the while-style loop (n < 3) is false on its first check and "add"
            // never runs, leaving n at 7. The For loop runs "collect" three times.
            var ev = ScriptPlay.Event("main",
                Assign("n", "7"),
                new LoopCommand { VariableId = "n", ComparisonOperator = ComparisonOperator.Less, Value = "3", EventId = "add" },
                new LoopCommand { Type = LoopType.For, Value = "3", EventId = "collect" });
            // Kept as the loop body only to show that it never runs.
            ev.ChildEvent.Add(ScriptPlay.Event("add", new VariableCommand { VariableId = "n", OperationType = VariableCommandBase.VariableOperationType.Plus, Value = "1" }));
            // "passes" is never assigned first and ends at 3 after three additions of 1; "last"
            // takes the argument handed to the event, which is 2 after the final pass.
            ev.ChildEvent.Add(ScriptPlay.Event("collect",
                new VariableCommand { VariableId = "passes", OperationType = VariableCommandBase.VariableOperationType.Plus, Value = "1" },
                Assign("last", "@argument")));

            // For hands the zero-based pass number to the body: passes 0, 1 and 2.
            Assert.Equal("7 3 2", Run(ev, @"\v[n] \v[passes] \v[last]"));
        }

        /// <summary>
        /// Trace: \v[gold] and %gold both give 12, an unknown \v[nothing] gives nothing, so
        /// "none()" remains, and \% gives a plain "%".
        /// </summary>
        [Fact]
        public void SpecialTextShowsVariablesAndGettersAndEmptiesUnknownOnes()
        {
            // random with a maximum of 1 can only give 0
            Assert.Equal("gold 12 12 none() 100% roll 0", Run(ScriptPlay.Event("main", Assign("gold", "12")), @"gold \v[gold] %gold none(\v[nothing]) 100\% roll \random[1].value"));
        }

        [Fact]
        public void MaxPassesOverTheBlanksThatAnInsertAddsAndANegativeIndexShowsNothing()
        {
            // Trace: the bag holds ["4"]; the insert at 3 gives ["4", blank, blank, "9"]; Max
            // skips the blanks and stores 9 in m.
            var ev = ScriptPlay.Event("main",
                new VariableCollectionCommand { VariableId = "bag", Value = "4" },
                // Inserting at 3 into a list of one leaves two blanks before the value.
                new VariableCollectionCommand { VariableId = "bag", Value = "9", OperationType = VariableCommandBase.VariableOperationType.Insert, Index = "3" },
                new VariableCollectionCommand { VariableId = "bag", OperationType = VariableCommandBase.VariableOperationType.Max, TargetVariableId = "m" },
                Assign("i", "-1"));

            // \v[bag][\v[i]] reads index -1, which shows nothing, so only the brackets "()" are
            // left.
            Assert.Equal("9 ()", Run(ev, @"\v[m] (\v[bag][\v[i]])"));
        }

        [Fact]
        public void TheStoryKeepsArraysWaitsLoadsDataAndSavesVariablesOnTheServer()
        {
            // A function rather than a field, so each call reads the server's store as it is at
            // that moment.
            var store = (System.Func<GameServer.Store>)(() => GameServer.Server.Store);
            // Trace of the bag: apple, pear, then fig inserted at 0 gives fig apple pear; the
            // RemoveAt at -1 changes nothing; Count stores 3 in n. The SaveBoard answer lands in
            // "saved", which shows as True.
            var ev = ScriptPlay.Event("enter",
                new VariableCollectionCommand { VariableId = "bag", Value = "apple" },
                new VariableCollectionCommand { VariableId = "bag", Value = "pear" },
                new VariableCollectionCommand { VariableId = "bag", Value = "fig", OperationType = VariableCommandBase.VariableOperationType.Insert, Index = "0" },
                // An index below 0 is passed over.
                new VariableCollectionCommand { VariableId = "bag", OperationType = VariableCommandBase.VariableOperationType.RemoveAt, Index = "-1" },
                new VariableCollectionCommand { VariableId = "bag", OperationType = VariableCommandBase.VariableOperationType.Count, TargetVariableId = "n" },
                new WaitCommand { Interval = "50" },
                new LoadDataCommand { LoadType = LoadDataCommand.LoadDataType.CharacterItem, TargetId = "characteritem:lamp" },
                new VariableCommand { VariableId = "visitors", OperationType = VariableCommandBase.VariableOperationType.LoadGlobal },
                new VariableSpecialCommand { VariableId = "roll", Setter = new RandomVariableSetter { Max = "1" } },
                // A save keeps the variable's value on the server: the character's, the scenario's or the board's.
                Assign("met", "yes"), Assign("last", "alice"), Assign("door", "open"),
                new VariableCommand { VariableId = "met", OperationType = VariableCommandBase.VariableOperationType.Save },
                new VariableCommand { VariableId = "last", OperationType = VariableCommandBase.VariableOperationType.SaveGlobal },
                new VariableCommand { VariableId = "door", OperationType = VariableCommandBase.VariableOperationType.SaveBoard, ResponseId = "saved" },
                new MessageCommand { Type = questnotesWebSite.Command.MessageType.Bar, Content = @"\v[bag][0] \v[bag][1] \v[bag][2] \v[n] \item[characteritem:lamp].Name \v[visitors] \v[roll] \v[saved]" });
            // EnterQuest names this scenario "quest:1". The callback runs before the board is
            // selected, so the seeded player, item and global variable already exist when the
            // enter event runs.
            ScriptPlay.EnterQuest(ScriptPlay.Scenario(ev), () =>
            {
                ScriptPlay.OtherPlayer("bob", "Bob");
                // The item is put on the second player's character; the load command still finds
                // it by its id and shows its name.
                store().FindCharacter("bob@0").CharacterBase.CharacterItem.Add(new CharacterItem { Id = "characteritem:lamp", Name = "Lamp", Item = new Item { Id = "item:lamp", Name = "Lamp" } });
                // Global variables are stored under "<scenario id>@<variable id>", so this gives
                // "visitors" the value 4 for the load to read.
                store().Scenarios.Single(q => q.Id == "quest:1").GlobalVariable.Add(new GlobalVariable { Id = "quest:1@visitors", Value = "4" });
            });
            // The bar message is already the event's last command here, so this reads it directly
            // instead of calling Run.
            var text = (System.Windows.Controls.TextBlock)AppRunner.Window<BarMessageWindow>().FindName("textBlockContent");
            Assert.True(AppRunner.RunUntil(() => !string.IsNullOrEmpty(text.Text)));

            Assert.Equal("fig apple pear 3 Lamp 4 0 True", text.Text);
            // The character's record for the quest; its character variables are keyed "<record
            // id>@<variable id>".
            var record = store().CharacterScenarios.Single(r => r.Scenario.Id == "quest:1");
            // Waited for, because the save reaches the store only after the service call
            // completes.
            Assert.True(AppRunner.RunUntil(() => record.CharacterVariable.Any(v => v.Id == record.Id + "@met" && v.Value == "yes")));
            Assert.Equal("alice", store().Scenarios.Single(q => q.Id == "quest:1").GlobalVariable.Single(v => v.Id == "quest:1@last").Value);
            // One answer to a save runs the caller's callback once.
            int answers = 0;
            ((QuestNotesServiceClient)Get("QuestNotesClient")).SetGlobalVariableAsync((IdentifyToken)Get("UserToken"), "quest:1@last", "carol", VariableUtility.NoLocker, new Action<string>(_ => answers++));
            // The condition is never true, so this only pumps the program for the given span while
            // the answer arrives.
            RunUntil(() => false, 200);
            // A count of exactly 1 shows that the callback was not run twice for one answer.
            Assert.Equal(1, answers);
            var board = store().Boards.Single();
            // Board variables use the same "<board id>@<variable id>" key form.
            Assert.Equal("open", board.BoardVariable.Single(v => v.Id == board.Id + "@door").Value);
        }

        [Fact]
        public void EveryVariableTypeOfTheEditorHasAConsumer()
        {
            // Fills the consumer lookup from the program's assembly before any consumer is
            // requested below.
            ConsumerUtility.InitializeDictionary(typeof(App).Assembly);
            foreach (var setter in EditableUtility.GetVariableList())
            {
                var consumer = ConsumerUtility.GetConsumer<VariableConsumerBase, IVariableGetter>(setter);
                Assert.NotNull(consumer);
            }
        }

        [Fact]
        public void CloneExtendKeepsEveryIncludedCommandTypeAndItsValues()
        {
            // The XmlInclude attributes on BaseCommand list the command types known to the
            // serializer; abstract ones are skipped because Activator can't create them.
            foreach (XmlIncludeAttribute include in typeof(BaseCommand).GetCustomAttributes(typeof(XmlIncludeAttribute), false))
            {
                if (include.Type.IsAbstract) continue;
                var command = (BaseCommand)Activator.CreateInstance(include.Type);
                // With no argument, the clone keeps the exact type but gets a new Id.
                var clone = command.CloneExtend();
                Assert.IsType(include.Type, clone);
                Assert.NotEqual(command.Id, clone.Id);
            }
            var loop = new LoopCommand { Type = LoopType.For, VariableId = "v", Value = "4", EventId = "e" };
            // With false, the clone keeps the Id as well as the loop's own fields, which the tuple
            // compares in a single check.
            var same = (LoopCommand)loop.CloneExtend(false);
            Assert.Equal((loop.Id, LoopType.For, "v", "4", "e"), (same.Id, same.Type, same.VariableId, same.Value, same.EventId));
        }
    }
}
