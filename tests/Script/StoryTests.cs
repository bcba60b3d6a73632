/*
 * Drives the story engine by entering a board whose events are built with ScriptPlay's Event
 * helper, then steps through the windows that open with AppRunner presses and polls. The asserts
 * follow the order in which commands run: paged conversation text, a selection whose option runs a
 * child event that sets a variable, a bar message that substitutes that variable, and dialog
 * messages. Checks are covered twice: as the player's own check, where the first is declined and
 * the second rolled, and as a check that another character's board event raises against the
 * player.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotes.Tests.Start;
using questnotesWebSite;
using questnotesWebSite.Command;
using questnotesWebSite.Window;
using Xunit;
using static QuestNotes.Tests.Script.ScriptPlay;

namespace QuestNotes.Tests.Script
{
    /// <summary>The story's text, choices and checks as the player meets them on entering a board.</summary>
    public class StoryTests
    {
        /// <summary>
        /// Finds the content text block by its XAML name; the cast throws if the element is missing
        /// or is not a TextBlock, which fails the test at that point.
        /// </summary>
        static string Text(FrameworkElement window) => ((TextBlock)window.FindName("textBlockContent")).Text;

        [Fact]
        public void TheStoryIsReadPageByPageAndTheChosenBranchGoesOn()
        {
            // Each option's EventId names a child event added to enter below, so choosing Right
            // runs the "right" child, which sets way.
            var choose = new MessageCommand { Content = "Which way?", InputDataType = InputDataType.Selection, Options = new List<Option> { new Option { Text = "Left", EventId = "left" }, new Option { Text = "Right", EventId = "right" } } };
            // The verbatim string keeps \r as two characters, and the message command treats it as
            // a page break: Hello shows first and Welcome home after one OK press. The bar's
            // \v[way] is filled from the variable the chosen branch sets, so it reads "You went
            // right.".
            var enter = Event("enter",
                new MessageCommand { Content = @"Hello\rWelcome home" },
                choose,
                new MessageCommand { Type = MessageType.Bar, Content = @"You went \v[way]." },
                new MessageCommand { Type = MessageType.Dialog, Thumbnail = "Tutorial", Content = "A tutorial nobody asked for" },
                new MessageCommand { Type = MessageType.Dialog, Thumbnail = "Info", Content = "The end" },
                // With no thumbnail the dialog is a plain notice.
                new MessageCommand { Type = MessageType.Dialog, Content = "Goodbye" });
            // Both branches write the same variable, so only the choice made decides the bar text.
            enter.ChildEvent.Add(Event("left", new VariableCommand { VariableId = "way", Value = "left" }));
            enter.ChildEvent.Add(Event("right", new VariableCommand { VariableId = "way", Value = "right" }));
            Enter(enter);

            // One conversation window serves every page, so a single reference is reused for each
            // press.
            var conversation = AppRunner.Window<ConversationChildWindow>();
            Assert.Equal("Hello", Text(conversation));
            AppRunner.Press(conversation.FindName("OKButton"));
            Assert.Equal("Welcome home", Text(conversation));
            AppRunner.Press(conversation.FindName("OKButton"));

            // The selection shows up only after the second OK, so the test polls until both the
            // question text and the two option buttons are present.
            Assert.True(AppRunner.RunUntil(() => Text(conversation) == "Which way?" && ((Panel)conversation.FindName("stackPanelOption")).Children.Count == 2));
            // Single throws unless exactly one button has the content Right, so a duplicate or
            // missing option fails here.
            AppRunner.Press(((Panel)conversation.FindName("stackPanelOption")).Children.OfType<Button>().Single(b => (string)b.Content == "Right"));

            var bar = AppRunner.Window<BarMessageWindow>();
            Assert.True(AppRunner.RunUntil(() => Text(bar) == "You went right."));
            AppRunner.Press(bar.FindName("OKButton"));

            // A tutorial message is passed over while tutorials are off; the next dialog shows.
            var dialog = AppRunner.Window<NotifyChildWindow>();
            Assert.Equal("The end", dialog.MessageContent);
            AppRunner.Press(dialog.FindName("OKButton"));
            // The indexed lookup may return null while the next dialog is not yet shown, hence the
            // null-conditional; the poll passes once the last dialog reads Goodbye.
            Assert.True(AppRunner.RunUntil(() => AppRunner.Window<NotifyChildWindow>(0)?.MessageContent == "Goodbye"));
            AppRunner.Press(AppRunner.Window<NotifyChildWindow>().FindName("OKButton"));
            // A null CurrentEventInvoker shows that the event ran to its end with no command left
            // pending.
            Assert.True(AppRunner.RunUntil(() => AppRunner.Get("CurrentEventInvoker") == null));
        }
    
        [Fact]
        public void ACheckCanBeDeclinedOrRolledAndItsOutcomeTakesItsBranch()
        {
            // The first check has no ResultVariableId, so its roll is not kept; the second stores
            // its roll in roll, which the bar prints after the branch variables. FailurEventId is
            // the property name as the command class spells it.
            var enter = Event("enter",
                new CheckCommand { Message = "Climb the wall?", TargetValue = "12", SuccessEventId = "up", FailurEventId = "down" },
                new CheckCommand { Message = "Open the door?", TargetValue = "12", SuccessEventId = "open", FailurEventId = "shut", ResultVariableId = "roll" },
                new MessageCommand { Type = MessageType.Bar, Content = @"\v[wall]\v[door] \v[roll]" });
            // Because the first check is declined, neither up nor down runs and wall stays empty
            // in the bar.
            enter.ChildEvent.Add(Event("up", new VariableCommand { VariableId = "wall", Value = "climbed" }));
            enter.ChildEvent.Add(Event("down", new VariableCommand { VariableId = "wall", Value = "fell" }));
            enter.ChildEvent.Add(Event("open", new VariableCommand { VariableId = "door", Value = "open" }));
            enter.ChildEvent.Add(Event("shut", new VariableCommand { VariableId = "door", Value = "shut" }));
            Enter(enter);

            var check = AppRunner.Window<CheckWindow>();
            AnswerTutorialPrompt();
            Assert.Equal("Climb the wall?", ((TextBlock)check.FindName("textBlockMessage")).Text);
            Assert.Equal("12", ((TextBlock)check.FindName("textBlockValue")).Text);
            // Declined: neither branch runs.
            AppRunner.Press(check.FindName("CancelButton"));

            // The poll waits for a CheckWindow that is a different instance from the declined one,
            // which tells the second check apart from the first.
            Assert.True(AppRunner.RunUntil(() => AppRunner.Window<CheckWindow>(0) is CheckWindow next && next != check));
            check = AppRunner.Window<CheckWindow>();
            Assert.Equal("Open the door?", ((TextBlock)check.FindName("textBlockMessage")).Text);
            AppRunner.Press(check.FindName("OKButton"));
            var result = AppRunner.Window<NotifyChildWindow>();
            // Tag carries whether the roll succeeded, so the test accepts either outcome of a
            // random roll and then checks that the matching branch ran.
            var success = (bool)result.Tag;
            Assert.Contains(success ? "判定に成功しました" : "判定に失敗しました", result.MessageContent);
            AppRunner.Press(result.FindName("OKButton"));

            var bar = AppRunner.Window<BarMessageWindow>();
            Assert.True(AppRunner.RunUntil(() => Text(bar).Length > 0));
            // With wall empty the bar starts with the door value; for example a success rolled as
            // 14 reads "open 14", and \d+ accepts any rolled number.
            Assert.Matches("^" + (success ? "open" : "shut") + @" \d+$", Text(bar));
        }

        [Fact]
        public void ACheckAnotherCharacterMakesAgainstThePlayersCharacterIsAnsweredFromItsWindow()
        {
            // The enter event invokes duel on the board invoker; duel's check names bob@0 as the
            // character raising it and alice@0, the player's character, as the opponent.
            var board = Board("board:1", "Square", 3, 2,
                Event("enter", new EventIvokeCommand { InvokerType = questnotesWebSite.ServiceReference1.EventInvokerType.Board, EventId = "duel" }),
                Event("duel", new CheckCommand { Message = "Arm wrestle?", ServiceNotifierCharacterId = "bob@0", OpponentCharacterId = "alice@0" }));
            board.IsIsolatedByParty = false;
            // The action passed to Enter joins Bob's character to board:1 at tile (1, 1), so the
            // duel's characters are both present when enter runs.
            Enter(Scenario(board), () => GameServer.Server.Service.CharacterJoin(OtherPlayer("bob", "Bob"), Account.GameSession.HomeUrl + "?id=board:1", 1, 1));

            var check = AppRunner.Window<CheckWindow>();
            AnswerTutorialPrompt();
            // Character is the one raising the check and TargetCharacter is the player's own,
            // matching the two ids set on the command.
            Assert.Equal(("bob@0", "alice@0"), (check.CheckCommand.Character.Id, check.CheckCommand.TargetCharacter.Id));
            // The player's side sends its answer (the stand-in server takes none, so only the sending is seen).
            var sent = false;
            ((questnotesWebSite.ServiceReference1.QuestNotesServiceClient)AppRunner.Get("QuestNotesClient")).CharacterCheckCompleted += (s, e) => sent = true;
            AppRunner.Press(check.FindName("OKButton"));
            Assert.True(AppRunner.RunUntil(() => sent));
        }
    }
}
