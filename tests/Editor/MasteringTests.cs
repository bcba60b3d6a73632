/*
 * Exercises two master-only windows opened from the editor menu: the command console, which runs a
 * message command so the conversation window shows its text, and the variable manager, which adds
 * and saves character and board variables. Each test enters the Cave scenario first, then polls
 * with RunUntil before checking the server store or the shown controls.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>The master's tools while the board is played: the command console and the variables.</summary>
    public class MasteringTests
    {
        [Fact]
        public void TheCommandConsoleRunsACommandForTheBoardThroughTheServer()
        {
            EditorSession.EnterEditor("Cave");
            EditorSession.Choose("menuCommand");
            var console = AppRunner.Window<CommandChildWindow>();
            // The console hides its OK button, so commands run through the invoke button instead.
            Assert.Equal(Visibility.Collapsed, ((UIElement)console.FindName("OKButton")).Visibility);
            // Waits until the console's preview control holds a MessageCommand, because the
            // content text box set next lives inside that control.
            Assert.True(AppRunner.RunUntil(() => console.CommandControl?.EditableDataPreview is MessageCommand));
            ((TextBox)console.CommandControl.FindName("textBoxContent")).Text = "Welcome, all";

            AppRunner.Click((UIElement)console.FindName("buttonInvoke"));
            // The message reaches the conversation window only after the server round trip, so the
            // instance, its visibility and its text are polled together.
            Assert.True(AppRunner.RunUntil(() => ConversationChildWindow.Instance != null && ConversationChildWindow.Instance.Visibility == Visibility.Visible
                && ((TextBlock)ConversationChildWindow.Instance.FindName("textBlockContent")).Text == "Welcome, all"));
        }

        [Fact]
        public void VariablesOfTheCharacterAndTheBoardAreAddedAndSaved()
        {
            EditorSession.EnterEditor("Cave");
            EditorSession.Choose("menuVariable");
            var window = AppRunner.Window<VariableManagerWindow>();
            var tabs = (TabControl)window.FindName("tabControlBasic");
            var id = (TextBox)window.FindName("textBoxId");
            var record = GameServer.Server.Store.CharacterScenarios.Single(r => r.Scenario.Id == EditorSession.Scenario.Id);

            tabs.SelectedItem = window.FindName("tabItem");
            var characterVariables = (DataGrid)window.FindName("dataGridCharacter");
            // A press with an empty id adds nothing, which the empty grid then shows.
            AppRunner.Press(window.FindName("buttonAdd"));
            Assert.Empty((ObservableCollection<CharacterVariable>)characterVariables.ItemsSource);
            id.Text = "gold";
            AppRunner.Press(window.FindName("buttonAdd"));
            var gold = Assert.Single((ObservableCollection<CharacterVariable>)characterVariables.ItemsSource);
            // A new variable stays temporary until saved; after the save the scenario record holds
            // its id and value and the flag is cleared.
            Assert.True(gold.IsTemp);
            gold.Value = "10";
            characterVariables.SelectedItem = gold;
            AppRunner.Press(window.FindName("buttonSave"));
            Assert.True(AppRunner.RunUntil(() => record.CharacterVariable.Any(v => v.Id == gold.Id && v.Value == "10")));
            Assert.False(gold.IsTemp);

            // The id text box is shared by both tabs, so switching to the board tab and typing a
            // new id adds a board variable rather than a character one.
            tabs.SelectedItem = window.FindName("tabItemBoard");
            var boardVariables = (DataGrid)window.FindName("dataGridBoard");
            id.Text = "door";
            AppRunner.Press(window.FindName("buttonAdd"));
            var door = Assert.Single((ObservableCollection<BoardVariable>)boardVariables.ItemsSource);
            door.Value = "open";
            boardVariables.SelectedItem = door;
            AppRunner.Press(window.FindName("buttonSave"));
            // Board variables are checked on the server board where the master's character stands.
            var board = GameServer.Server.Store.Boards.Single(b => b.Id == GameServer.Server.Store.FindCharacter("alice@0").Board.Id);
            Assert.True(AppRunner.RunUntil(() => board.BoardVariable.Any(v => v.Id == door.Id && v.Value == "open")));
        }
    }
}
