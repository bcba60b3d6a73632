/*
 * Checks how the conversation window steps through a story told by a home board's enter event, one
 * line at a time. The test refuses skip at its confirmation, turns auto-advance on, then turns
 * skip on while the thread pool is flooded. It expects no error window, the event invoker to
 * finish, and all four lines to reach the chat log in order.
 */
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite;
using questnotesWebSite.Command;
using questnotesWebSite.Data;
using questnotesWebSite.Window;
using QuestNotesCommon.Utility;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Items;
using static QuestNotes.Tests.Start.AppRunner;
using Xunit;

namespace QuestNotes.Tests.Battle
{
    public class EventTextTests
    {
        /// <summary>
        /// The assertions compare against this array, and the story event tells the lines in this
        /// order.
        /// </summary>
        static readonly string[] Lines = { "The gate creaks.", "A voice calls.", "Nobody is there.", "The wind picks up." };

        /// <summary>A home board whose enter event tells the lines of story, each in the message window.</summary>
        static string StoryScenario()
        {
            var story = new EventData { Id = "story" };
            foreach (var line in Lines)
                story.CommandList.Add(new MessageCommand { Content = line, Type = MessageType.Window });
            var board = new BoardData { Id = "board:1", Name = "Gate", EnterEvent = "story", Size = new Point(3, 2) };
            board.EventList.Add(story);
            var scenario = new ScenarioData { Id = "home", EntryBoardId = "board:1" };
            scenario.BoardDataList.Add(board);
            return SerializeUtility.Serialize(scenario);
        }

        [Fact]
        public void AutoAdvancesTheStoryByItselfAndSkipReadsTheRestIntoTheLogAfterItsConfirmation()
        {
            var view = GameSession.EnterGame(homeScenario: StoryScenario());
            TextBlock text = null;
            // Instance is null until the conversation window opens, so the wait tolerates null
            // through the null-conditional calls.
            Assert.True(RunUntil(() => (text = (TextBlock)ConversationChildWindow.Instance?.FindName("textBlockContent"))?.Text == Lines[0]));
            // Skip refused at its confirmation is off again.
            BattleTests.ClickUtility(view, "buttonSkip");
            Press((Button)Window<NotifyChildWindow>().FindName("CancelButton"));
            var skip = (questnotesWebSite.Controls.IconButtonControl)((questnotesWebSite.Controls.UtilityButtonControl)view.FindName("utilityButtonMenu")).FindName("buttonSkip");
            Assert.True(RunUntil(() => !skip.IsChecked));

            BattleTests.ClickUtility(view, "buttonAuto");
            // With auto-advance on, the window moves to the second line without any press.
            Assert.True(RunUntil(() => text.Text == Lines[1]));

            // Skip with auto-advance on, as the countdown's next step waits for a thread of a busy
            // pool (taken once its first step runs).
            RunUntil(() => false, 100);
            var busy = new ManualResetEventSlim();
            var ok = (Button)ConversationChildWindow.Instance.FindName("OKButton");
            try
            {
                // Queues ThreadCount + 16 work items that all block on busy, so every pool thread
                // is taken and more items are still queued.
                for (int i = ThreadPool.ThreadCount + 16; i > 0; i--) ThreadPool.QueueUserWorkItem(_ => busy.Wait());
                // The OK button reads "Auto." once the countdown's first step has run.
                Assert.True(RunUntil(() => ok.Content is TextBlock { Text: "Auto." }));
                BattleTests.ClickUtility(view, "buttonSkip");
                // Confirms skip's notice while the pool is still blocked.
                GameSession.AnswerNotice();
            }
            finally { busy.Set(); }
            // Read after busy is set: the countdown's next step should turn this text into
            // "Auto..", unless an error window opens first.
            var dots = (TextBlock)ok.Content;
            Assert.True(RunUntil(() => dots.Text == "Auto.." || PluginHost.OpenWindows.OfType<ErrorWindow>().Any()));
            var errors = string.Join("\n", PluginHost.OpenWindows.OfType<ErrorWindow>().Select(w => ((TextBox)w.FindName("textBoxDetail")).Text));
            // The joined error details are the assertion's message, so a failure reports what each
            // error window said.
            Assert.True(errors == "", errors);
            // CurrentEventInvoker returns to null once the story event has run to its end.
            Assert.True(RunUntil(() => Get("CurrentEventInvoker") == null));
            // Filtering with Lines.Contains keeps only story lines, so all four must be in the
            // chat in order, the skipped ones included.
            Assert.Equal(Lines, Script.ScriptPlay.Chat(view).Where(Lines.Contains));
        }
    }
}
