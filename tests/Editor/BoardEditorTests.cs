/*
 * Tests the scenario editor's board tools on the "Cave" scenario. The board window adds, edits,
 * saves and deletes boards. A right-click menu on the board list previews a board and moves the
 * character to it, and map tools paint and erase tiles. Each test enters the editor through
 * EditorSession, acts on named controls, and checks the scenario's board list, the saved scenario
 * text or the stored character.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Menu;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>The boards of the scenario: the board window, its menu, the tiles of the board shown.</summary>
    public class BoardEditorTests
    {
        /// <summary>
        /// Enters the editor and opens the board window from the menu. Every test that uses it
        /// starts from the single board of "Cave".
        /// </summary>
        static BoardChildWindow OpenBoards()
        {
            EditorSession.EnterEditor("Cave");
            EditorSession.Choose("menuBoard");
            return AppRunner.Window<BoardChildWindow>();
        }

        [Fact]
        public void BoardsAreAddedEditedAndDeletedButNotTheOneStoodOn()
        {
            var window = OpenBoards();
            var boards = EditorSession.Scenario.BoardDataList;
            var list = (ListBox)window.FindName("listBoxBoard");
            AppRunner.Press(window.FindName("buttonNew"));
            AppRunner.Press(window.FindName("buttonNew"));
            // Two presses of New on one starting board give three boards, each with its own name.
            // The asterisk in the title marks unsaved changes.
            Assert.Equal(3, boards.Count);
            Assert.Equal(3, list.Items.Count);
            Assert.Equal(3, boards.Select(b => b.Name).Distinct().Count());
            Assert.EndsWith("*", (string)window.Title);

            // The window first selects the board the character stands on. Deleting that board is
            // refused with a notice, and the count stays at 3.
            Assert.Same(EditorSession.Board, window.SelectedBoardData);
            AppRunner.Press(window.FindName("buttonDelete"));
            Assert.Equal("参加しているボードは削除することができません。", EditorSession.AnswerNotice());
            Assert.Equal(3, boards.Count);

            list.SelectedItem = boards[1];
            var editor = (BoardDataEditorControl)((TabItem)window.FindName("tabItemBoardData")).Content;
            // Selecting a board in the list binds it to the board data editor, which shows a new
            // board's width as 10.
            Assert.Same(boards[1], editor.SelectedBoardData);
            Assert.Equal(boards[1].Name, ((TextBox)editor.FindName("textBoxName")).Text);
            Assert.Equal(10, ((NumericUpDown)editor.FindName("numericUpDownSizeX")).Value);
            ((TextBox)editor.FindName("textBoxName")).Text = "Lake";
            ((CheckBox)editor.FindName("checkBoxIsAllowFavorite")).IsChecked = false;
            ((NumericUpDown)editor.FindName("numericUpDownSizeX")).Value = 5;
            ((NumericUpDown)editor.FindName("numericUpDownSizeY")).Value = 4;
            // Setting the two size fields updates the board's Size as a point of width and height.
            Assert.Equal(new Point(5, 4), boards[1].Size);
            EditorSession.Choose("menuSave");
            Assert.Equal("シナリオを保存しました。", EditorSession.AnswerNotice());
            // Saving writes the edited name and the cleared favourite flag into the stored
            // scenario text.
            Assert.Contains("<Name>Lake</Name>", EditorSession.StoredScenario(EditorSession.Scenario.Id));
            Assert.Contains("<IsAllowFavorite>false</IsAllowFavorite>", EditorSession.StoredScenario(EditorSession.Scenario.Id));

            var third = boards[2];
            list.SelectedItem = third;
            AppRunner.Press(window.FindName("buttonDelete"));
            // Deleting any other board first asks for confirmation. Answering the notice removes
            // that board and leaves 2.
            Assert.Equal("ボードを削除してしまってもよろしいですか？", EditorSession.AnswerNotice());
            Assert.Equal(2, boards.Count);
            Assert.DoesNotContain(third, boards);
        }

        [Fact]
        public void BoardMenuPreviewsABoardAndTakesTheCharacterThere()
        {
            var window = OpenBoards();
            AppRunner.Press(window.FindName("buttonNew"));
            var list = (ListBox)window.FindName("listBoxBoard");
            var second = EditorSession.Scenario.BoardDataList[1];

            // A right-click on the list with no item under it opens the menu with the navigate
            // entry disabled.
            EditorSession.Mouse(list, "MouseRightButtonUp");
            var menu = EditorSession.ContextMenu<BoardContextMenu>();
            Assert.True(menu.IsOpen);
            Assert.False(((Control)menu.FindName("menuNavigate")).IsEnabled);
            menu.Close();

            // A right-click on the second board's item makes it the menu's target, so the preview
            // shows that board.
            EditorSession.Mouse(list, "MouseRightButtonUp", list.ItemContainerGenerator.ContainerFromItem(second));
            EditorSession.ChooseFrom(menu, "menuViewTip");
            Assert.Same(second, AppRunner.Window<BoardTipPreviewWindow>().BoardData);

            EditorSession.Mouse(list, "MouseRightButtonUp", list.ItemContainerGenerator.ContainerFromItem(second));
            EditorSession.ChooseFrom(menu, "menuNavigate");
            var view = questnotesWebSite.MainPage.GetMainViewControl();
            // Navigating moves the editor's current board to the chosen one and shows the map
            // again. The stored character's board id then starts with that board's id.
            Assert.True(AppRunner.RunUntil(() => EditorSession.Board.Id == second.Id && ((UIElement)view.FindName("mapContainer1")).Visibility == Visibility.Visible));
            Assert.StartsWith(second.Id, GameServer.Server.Store.FindCharacter("alice@0").Board.Id);
        }

        [Fact]
        public void TilesArePaintedWhileTheButtonIsHeldAndErased()
        {
            EditorSession.EnterEditor("Cave");
            var grid = EditorSession.Map;
            var tips = EditorSession.Board.TipDataList;

            EditorSession.Tool("toggleButton");
            // With the pen tool, a tile paints only while the left button is held. Entering a tile
            // with no button down adds no tip.
            EditorSession.Mouse(EditorSession.Tile(1, 1), "MouseEnter");
            Assert.Empty(tips);

            EditorSession.Mouse(grid, "MouseLeftButtonDown", EditorSession.Tile(1, 1));
            EditorSession.Mouse(EditorSession.Tile(2, 1), "MouseEnter");
            EditorSession.Mouse(grid, "MouseLeftButtonUp", EditorSession.Tile(2, 1));
            // Holding the button from (1,1), entering (2,1) and releasing there paints both tiles,
            // in that order.
            Assert.Equal(new[] { new Point(1, 1), new Point(2, 1) }, tips.Select(t => t.Location));

            EditorSession.Tool("toggleButtonEraser");
            EditorSession.ClickTile(1, 1);
            // An eraser click removes only the clicked tile's tip, which leaves the one at (2,1).
            Assert.Equal(new Point(2, 1), tips.Single().Location);
        }
    }
}
