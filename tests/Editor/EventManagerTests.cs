/*
 * Tests the board's event manager, event editor and preview inside an editor session. OpenManager
 * enters the editor and opens the manager, and NewEvent presses New and waits for an edit window.
 * Commands are added through the command window, where WriteMessage writes and confirms a message.
 * The command tree is then checked through its rows' message texts. Tree keys are simulated by
 * setting Keyboard.Modifiers, moving the mouse over the tree and raising KeyUp through reflection.
 * The modifiers are reset afterwards.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Data;
using questnotesWebSite.Window;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>The board's events: the event manager, the event's command tree, its test run.</summary>
    public class EventManagerTests
    {
        static EventManagerChildWindow OpenManager()
        {
            EditorSession.EnterEditor("Cave");
            EditorSession.Choose("menuEvent");
            return AppRunner.Window<EventManagerChildWindow>();
        }

        static EventEditChildWindow NewEvent(EventManagerChildWindow manager, string name)
        {
            // The window found before the press; the wait below holds only once a different result
            // is returned.
            var before = AppRunner.Window<EventEditChildWindow>(100);
            AppRunner.Press(manager.FindName("buttonNew"));
            EventEditChildWindow edit = null;
            Assert.True(AppRunner.RunUntil(() => (edit = AppRunner.Window<EventEditChildWindow>(10)) != before));
            ((TextBox)edit.FindName("textBoxName")).Text = name;
            return edit;
        }

        /// <summary>Writes the message in the command window (a message is the first kind of command offered) and confirms it.</summary>
        static void WriteMessage(string text)
        {
            var window = AppRunner.Window<CommandChildWindow>();
            Assert.True(AppRunner.RunUntil(() => window.CommandControl != null && window.Visibility == Visibility.Visible));
            ((TextBox)window.CommandControl.FindName("textBoxContent")).Text = text;
            AppRunner.Press(window.FindName("OKButton"));
        }

        static TreeView Tree(EventEditChildWindow edit) => (TreeView)edit.FindName("treeViewEvent");

        /// <summary>
        /// Rows without command data, such as the blank last row, are left out; each remaining row
        /// is read as a MessageCommand.
        /// </summary>
        static string[] Messages(EventEditChildWindow edit)
            => Tree(edit).Items.OfType<CommandTreeviewItem>().Where(i => i.CommandData != null).Select(i => ((MessageCommand)i.CommandData).Content).ToArray();

        static CommandTreeviewItem Row(EventEditChildWindow edit, string message)
            => Tree(edit).Items.OfType<CommandTreeviewItem>().Single(i => (i.CommandData as MessageCommand)?.Content == message);

        /// <summary>
        /// Selecting the row lets the menu and key actions that follow work on it.
        /// </summary>
        static CommandTreeviewItem Node(EventEditChildWindow edit, string message)
        {
            var node = Row(edit, message);
            node.IsSelected = true;
            return node;
        }

        static void Key(EventEditChildWindow edit, Key key, ModifierKeys modifiers = ModifierKeys.None)
        {
            // The modifier state is set for the key-up and is cleared in the finally block, so a
            // failure does not leave Control held for later steps.
            System.Windows.Input.Keyboard.Modifiers = modifiers;
            // The tree is given a mouse move first; the key-up is then raised through the
            // non-public RaiseKeyUp method.
            try { EditorSession.Mouse(Tree(edit), "MouseMove"); typeof(UIElement).GetMethod("RaiseKeyUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Tree(edit), new object[] { new KeyEventArgs(key) }); }
            finally { System.Windows.Input.Keyboard.Modifiers = ModifierKeys.None; }
        }

        [Fact]
        public void EventsAreAddedRenumberedWhenTheIdIsTakenAndDeleted()
        {
            var manager = OpenManager();
            var events = EditorSession.Board.EventList;
            AppRunner.Press(NewEvent(manager, "Greeting").FindName("OKButton"));
            AppRunner.Press(NewEvent(manager, "Farewell").FindName("OKButton"));
            Assert.Equal(new[] { "Greeting", "Farewell" }, events.Select(e => e.Name));
            // Each new event gets an id of its own.
            Assert.Equal(2, events.Select(e => e.Id).Distinct().Count());

            var third = NewEvent(manager, "Again");
            ((NumericUpDown)third.FindName("numericUpDownId")).Value = double.Parse(events[0].Id);
            AppRunner.Press(third.FindName("OKButton"));
            // Answers the notice about the duplicate id; the three distinct ids checked next show
            // that the event was saved under another id rather than dropped.
            Assert.Equal("既に同じIDのイベントが存在します。", EditorSession.AnswerNotice());
            Assert.Equal(3, events.Select(e => e.Id).Distinct().Count());

            ((ListBox)manager.FindName("listBoxEventBoard")).SelectedItem = events[1];
            AppRunner.Press(manager.FindName("buttonDelete"));
            // Deleting the selected second event ("Farewell") leaves "Again" after "Greeting".
            Assert.Equal(new[] { "Greeting", "Again" }, events.Select(e => e.Name));
        }

        [Fact]
        public void TheCommandTreeTakesNewInsertedEditedDraggedCopiedCutAndDeletedCommands()
        {
            var manager = OpenManager();
            var edit = NewEvent(manager, "Talk");
            AppRunner.Press(edit.FindName("splitButtonNew"));
            WriteMessage("Hello");
            AppRunner.Press(edit.FindName("splitButtonNew"));
            WriteMessage("Bye");
            Assert.Equal(new[] { "Hello", "Bye" }, Messages(edit));

            Node(edit, "Bye");
            // Insert puts the new command before the selected "Bye".
            AppRunner.Click((UIElement)edit.FindName("menuInsert"));
            WriteMessage("How are you?");
            Assert.Equal(new[] { "Hello", "How are you?", "Bye" }, Messages(edit));

            // Dropped on the top of a command, a dragged one lands before it; the blank last row does not move.
            Assert.True(PluginHost.DragItem(Node(edit, "Bye"), Row(edit, "Hello"), new Point(0, 0)));
            // "Bye" is dropped at point 0,0 on top of "Hello", so it lands first.
            Assert.Equal(new[] { "Bye", "Hello", "How are you?" }, Messages(edit));
            var blank = Tree(edit).Items.OfType<CommandTreeviewItem>().Last();
            blank.IsSelected = true;
            // Dragging the blank row is refused, and the next check shows it stays last.
            Assert.False(PluginHost.DragItem(blank, (UIElement)Tree(edit).Items[0], new Point(0, 0)));
            Assert.Same(blank, Tree(edit).Items.OfType<CommandTreeviewItem>().Last());

            Node(edit, "How are you?");
            // Enter on a selected row opens it in the command window, so "How are you?" is
            // replaced by "Fine?".
            Key(edit, System.Windows.Input.Key.Enter);
            WriteMessage("Fine?");
            Assert.Equal(new[] { "Bye", "Hello", "Fine?" }, Messages(edit));

            // The dragged row is picked again by a click.
            Node(edit, "Bye");
            Key(edit, System.Windows.Input.Key.C, ModifierKeys.Control);
            Node(edit, "Hello");
            // Ctrl+V on "Hello" puts the copied "Bye" before it.
            Key(edit, System.Windows.Input.Key.V, ModifierKeys.Control);
            Assert.Equal(new[] { "Bye", "Bye", "Hello", "Fine?" }, Messages(edit));

            Node(edit, "Fine?");
            // Ctrl+X takes "Fine?" out of the tree, and the Delete button then removes "Hello".
            Key(edit, System.Windows.Input.Key.X, ModifierKeys.Control);
            Node(edit, "Hello");
            AppRunner.Press(edit.FindName("buttonDelete"));
            Assert.Equal(new[] { "Bye", "Bye" }, Messages(edit));

            AppRunner.Press(edit.FindName("OKButton"));
            var saved = EditorSession.Board.EventList.Single(e => e.Name == "Talk");
            // The saved event holds the commands in the tree's order.
            Assert.Equal(new[] { "Bye", "Bye" }, saved.CommandList.Cast<MessageCommand>().Select(c => c.Content));

            // Opened again, the event takes a new command before any row is clicked.
            var list = (ListBox)manager.FindName("listBoxEventBoard");
            list.SelectedItem = saved;
            // A double-click on the list opens the selected event again in the same edit window.
            EditorSession.Mouse(list, "MouseLeftButtonDown", clicks: 2);
            AppRunner.Press(edit.FindName("splitButtonNew"));
            WriteMessage("Welcome back");
            // With no row clicked, the new command goes at the top.
            Assert.Equal(new[] { "Welcome back", "Bye", "Bye" }, Messages(edit));
        }

        [Fact]
        public void ThePreviewRunsTheEventUntilTheMasterInterruptsIt()
        {
            var edit = NewEvent(OpenManager(), "Talk");
            AppRunner.Press(edit.FindName("splitButtonNew"));
            WriteMessage("Hello");
            AppRunner.Press(edit.FindName("splitButtonNew"));
            WriteMessage("Bye");

            // The preview runs the event and shows its first message in the conversation window.
            AppRunner.Press(edit.FindName("buttonPreview"));
            Assert.True(AppRunner.RunUntil(() => ConversationChildWindow.Instance != null && ConversationChildWindow.Instance.Visibility == Visibility.Visible
                && ((TextBlock)ConversationChildWindow.Instance.FindName("textBlockContent")).Text == "Hello"));
            // A running event has its invoker in the app state; the interrupt below clears it.
            var invoker = (EventInvoker)AppRunner.Get("CurrentEventInvoker");
            Assert.NotNull(invoker);

            EditorSession.Choose("menuInterupt");
            Assert.Null(AppRunner.Get("CurrentEventInvoker"));
            // The condition never holds, so this keeps the app running until the 300 limit, giving
            // the second message time to show if the run had gone on.
            AppRunner.RunUntil(() => false, 300);
            Assert.NotEqual("Bye", ((TextBlock)ConversationChildWindow.Instance.FindName("textBlockContent")).Text);
        }
    }
}
