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
using Xunit;

namespace QuestNotes.Tests.Script
{
    public class ScriptEventTests
    {
        // The stand-alone player's scenario address: loopback, nothing listens there.
        const string ScenarioId = "http://localhost:1/script-test.qns";

        /// <summary>
        /// The stand-alone start (character, board, character scenario and main view as App sets them),
        /// a signed-in user (the main view and IsNeedNotify need one) and the scenario the loader would set.
        /// </summary>
        static void StartStandAlone()
        {
            Set("User", new User { Favorite = new ObservableCollection<Favorite>() });
            Set("CurrentEventInvoker", null);
            ((ObservableCollection<CharacterScenario>)Get("CharacterScenarioList")).Clear();
            AppRunner.Start(("independent", ScenarioId));
            Set("ScenarioData", new ScenarioData { Id = ScenarioId });
        }

        static EventData Event(string id, params BaseCommand[] commands)
        {
            var ev = new EventData { Id = id };
            foreach (var c in commands) ev.CommandList.Add(c);
            return ev;
        }

        static EventInvoker Run(EventData ev)
        {
            var invoker = new EventInvoker(ev, ScenarioId, null);
            Task<bool> task = invoker.LoadEvent(true);
            Assert.True(AppRunner.RunUntil(() => task.IsCompleted, 5000));
            Assert.True(task.Result);
            return invoker;
        }

        static VariableCommand Assign(string id, string value) => new VariableCommand { VariableId = id, Value = value };

        [Fact]
        public void AnEventCountsInALoopBranchesOnTheCountAndShowsIt()
        {
            StartStandAlone();
            var ev = Event("main",
                Assign("count", "0"),
                new LoopCommand { VariableId = "count", ComparisonOperator = ComparisonOperator.Less, Value = "3", EventId = "body" },
                new IfCommand { VariableId = "count", Value = "3", TrueEventId = "yes", FalseEventId = "no", IsFalseEventNodeEnabled = true });
            ev.ChildEvent.Add(Event("body", new VariableCommand { VariableId = "count", OperationType = VariableCommandBase.VariableOperationType.Plus, Value = "1" }));
            ev.ChildEvent.Add(Event("yes", Assign("shown", @"count is \v[count]")));
            ev.ChildEvent.Add(Event("no", Assign("shown", "no")));

            var invoker = Run(ev);

            Assert.Equal("3", VariableUtility.GetVariableData("count", invoker));
            Assert.Equal("count is 3", TextUtility.ReplaceAllSpecialText("%shown", invoker));
        }

        [Fact]
        public void IfTakesTheBranchThatItsComparisonSelects()
        {
            StartStandAlone();
            var ev = Event("main",
                Assign("n", "5"),
                new IfCommand { VariableId = "n", ComparisonOperator = ComparisonOperator.GreaterOrEqual, Value = "5", TrueEventId = "t1", FalseEventId = "f1", IsFalseEventNodeEnabled = true },
                new IfCommand { VariableId = "n", ComparisonOperator = ComparisonOperator.Equal, Value = "5.0", TrueEventId = "t2", FalseEventId = "f2", IsFalseEventNodeEnabled = true },
                new IfCommand { VariableId = "n", ComparisonOperator = ComparisonOperator.Less, Value = "abc", TrueEventId = "t3", FalseEventId = "f3", IsFalseEventNodeEnabled = true });
            foreach (var id in new[] { "t1", "f1", "t2", "f2", "t3", "f3" })
                ev.ChildEvent.Add(Event(id, Assign(id.Substring(1), id)));

            var invoker = Run(ev);

            Assert.Equal("t1", VariableUtility.GetVariableData("1", invoker));
            // Equal compares the texts, so "5" is not "5.0"; an ordering against a non-number is false.
            Assert.Equal("f2", VariableUtility.GetVariableData("2", invoker));
            Assert.Equal("f3", VariableUtility.GetVariableData("3", invoker));
        }

        [Fact]
        public void ALoopWhoseConditionFailsAtTheStartRunsNoPassAndAForLoopRunsItsCount()
        {
            StartStandAlone();
            var ev = Event("main",
                Assign("n", "7"),
                new LoopCommand { VariableId = "n", ComparisonOperator = ComparisonOperator.Less, Value = "3", EventId = "add" },
                new LoopCommand { Type = LoopType.For, Value = "3", EventId = "collect" });
            ev.ChildEvent.Add(Event("add", new VariableCommand { VariableId = "n", OperationType = VariableCommandBase.VariableOperationType.Plus, Value = "1" }));
            ev.ChildEvent.Add(Event("collect",
                new VariableCommand { VariableId = "passes", OperationType = VariableCommandBase.VariableOperationType.Plus, Value = "1" },
                Assign("last", "@argument")));

            var invoker = Run(ev);

            Assert.Equal("7", VariableUtility.GetVariableData("n", invoker));
            // For hands the zero-based pass number to the body: passes 0, 1 and 2.
            Assert.Equal("3", VariableUtility.GetVariableData("passes", invoker));
            Assert.Equal("2", VariableUtility.GetVariableData("last", invoker));
        }

        [Fact]
        public void SpecialTextShowsVariablesAndGettersAndEmptiesUnknownOnes()
        {
            StartStandAlone();
            var invoker = Run(Event("main", Assign("gold", "12")));

            Assert.Equal("gold 12 12 none() 100%", TextUtility.ReplaceAllSpecialText(@"gold \v[gold] %gold none(\v[nothing]) 100\%", invoker));
            // random with a maximum of 1 can only give 0
            Assert.Equal("roll 0", TextUtility.ReplaceAllSpecialText(@"roll \random[1].value", invoker));
        }

        [Fact]
        public void EveryVariableTypeOfTheEditorHasAConsumer()
        {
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
            foreach (XmlIncludeAttribute include in typeof(BaseCommand).GetCustomAttributes(typeof(XmlIncludeAttribute), false))
            {
                if (include.Type.IsAbstract) continue;
                var command = (BaseCommand)Activator.CreateInstance(include.Type);
                var clone = command.CloneExtend();
                Assert.IsType(include.Type, clone);
                Assert.NotEqual(command.Id, clone.Id);
            }
            var loop = new LoopCommand { Type = LoopType.For, VariableId = "v", Value = "4", EventId = "e" };
            var same = (LoopCommand)loop.CloneExtend(false);
            Assert.Equal((loop.Id, LoopType.For, "v", "4", "e"), (same.Id, same.Type, same.VariableId, same.Value, same.EventId));
        }
    }
}
