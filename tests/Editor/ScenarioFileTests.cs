/*
 * Covers the scenario lifecycle from the editor's file menu: create, open, delete and save,
 * including the save question when going home with edits. Checks compare the client's current
 * scenario with the server store's Scenarios and with the stored scenario XML that
 * EditorSession.StoredScenario returns, which is null once deleted. Many steps end in a notice
 * window, and AnswerNotice reads its text and answers it so that the flow can go on.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.ServiceReference1;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>The scenario as a whole: new, open, delete, save.</summary>
    public class ScenarioFileTests
    {
        [Fact]
        public void NewScenarioIsRegisteredUploadedAndOpenedInTheEditor()
        {
            // The game session alone is enough for the New menu; no scenario exists yet.
            GameSession.EnterGame();
            EditorSession.Choose("menuNew");
            var window = AppRunner.Window<CreateNewChildWindow>();
            // OK with an empty name shows the name alert and stores no scenario for the user.
            AppRunner.Press(window.FindName("OKButton"));
            Assert.Equal(Visibility.Visible, ((UIElement)window.FindName("textBlockAlartName")).Visibility);
            Assert.Empty(GameServer.Server.Store.Scenarios.Where(s => s.MasterId == "alice"));
            window.Close();

            EditorSession.NewScenario("Cave", "A dark cave");

            var stored = Assert.Single(GameServer.Server.Store.Scenarios, s => s.MasterId == "alice");
            Assert.Equal(("Cave", "A dark cave"), (stored.Name, stored.Description));
            Assert.Equal(stored.Id, EditorSession.Scenario.Id);
            // A new scenario starts with one board under the default name checked here.
            Assert.Equal("新規ボード", EditorSession.Board.Name);
            Assert.Equal(Visibility.Visible, EditorSession.Menu.Visibility);
            Assert.False(EditorSession.Menu.IsReadOnlyScneario);
            // The scenario file is stored after the dialog closes, hence the poll.
            Assert.True(AppRunner.RunUntil(() => EditorSession.StoredScenario(stored.Id) != null));
        }

        /// <summary>Opens the open-scenario window once its list of the user's two scenarios is loaded.</summary>
        static (OpenScenarioChildWindow Window, ListBox List) OpenWindowOnTwoScenarios()
        {
            // Entering Cave and then creating Tower leaves the user with exactly two scenarios,
            // which the list load waits for.
            EditorSession.EnterEditor("Cave");
            EditorSession.NewScenario("Tower");
            EditorSession.Choose("menuOpen");
            var window = AppRunner.Window<OpenScenarioChildWindow>();
            var list = (ListBox)window.FindName("listBoxScenarioList");
            Assert.True(AppRunner.RunUntil(() => list.Items.Count == 2));
            return (window, list);
        }

        [Fact]
        public void OpenScenarioLoadsTheChosenScenarioOfTheUser()
        {
            var (window, list) = OpenWindowOnTwoScenarios();
            // OK with nothing selected and the open-from-file button both leave the window among
            // the open windows.
            AppRunner.Press(window.FindName("OKButton"));
            AppRunner.Press(EditorSession.Button(window, "ファイルから開く"));
            Assert.Contains(window, PluginHost.OpenWindows);

            var cave = list.Items.Cast<Scenario>().Single(s => s.Name == "Cave");
            list.SelectedItem = cave;
            AppRunner.Press(window.FindName("OKButton"));
            var view = MainPage.GetMainViewControl();
            // Opening loads the chosen scenario's entry board and shows the map container; the
            // conditions are polled together because they settle at different times.
            Assert.True(AppRunner.RunUntil(() => EditorSession.Scenario.Id == cave.Id && EditorSession.Board != null && EditorSession.Board.Id == EditorSession.Scenario.EntryBoardId
                && ((UIElement)view.FindName("mapContainer1")).Visibility == Visibility.Visible));
            Assert.Equal(Visibility.Visible, EditorSession.Menu.Visibility);
        }

        [Fact]
        public void DeleteScenarioAsksAndRemovesTheChosenScenarioAndItsFile()
        {
            var (window, list) = OpenWindowOnTwoScenarios();
            var delete = EditorSession.Button(window, "削除");
            // With nothing selected, delete opens no notice window.
            AppRunner.Press(delete);
            Assert.DoesNotContain(PluginHost.OpenWindows, w => w is NotifyChildWindow);

            var tower = list.Items.Cast<Scenario>().Single(s => s.Name == "Tower");
            list.SelectedItem = tower;
            AppRunner.Press(delete);
            Assert.Contains("Tower", EditorSession.AnswerNotice());

            // Both the stored file and the server record of Tower go, the list keeps only Cave,
            // and Cave's file remains.
            Assert.True(AppRunner.RunUntil(() => EditorSession.StoredScenario(tower.Id) == null && GameServer.Server.Store.Scenarios.All(s => s.Id != tower.Id)));
            Assert.Equal(new[] { "Cave" }, list.Items.Cast<Scenario>().Select(s => s.Name));
            var cave = Assert.Single(GameServer.Server.Store.Scenarios, s => s.MasterId == "alice");
            Assert.NotNull(EditorSession.StoredScenario(cave.Id));
        }

        [Fact]
        public void SaveUploadsTheEditedScenarioFromTheMenuAndCtrlS()
        {
            var view = GameSession.EnterGame();
            // Save before any scenario exists shows no notice.
            EditorSession.Choose("menuSave");
            Assert.DoesNotContain(PluginHost.OpenWindows, w => w is NotifyChildWindow);

            EditorSession.NewScenario("Cave");
            var id = EditorSession.Scenario.Id;
            EditorSession.Scenario.BoardDataList[0].Name = "Entrance";
            EditorSession.Choose("menuSave");
            Assert.Equal("シナリオを保存しました。", EditorSession.AnswerNotice());
            // StoredScenario returns the serialized XML, so the renamed board appears as its Name
            // element.
            Assert.Contains("<Name>Entrance</Name>", EditorSession.StoredScenario(id));

            EditorSession.Scenario.BoardDataList[0].Name = "Hall";
            EditorSession.Choose("menuEvent");
            var manager = AppRunner.Window<EventManagerChildWindow>();
            AppRunner.Press(manager.FindName("buttonNew"));
            var edit = AppRunner.Window<EventEditChildWindow>();
            ((TextBox)edit.FindName("textBoxName")).Text = "Greeting";
            AppRunner.Press(edit.FindName("OKButton"));
            AppRunner.Press(manager.FindName("OKButton"));
            // Ctrl+S on the view's layout root saves like the menu entry, including the event
            // added through the event manager.
            AppRunner.KeyDown((UIElement)view.FindName("LayoutRoot"), System.Windows.Input.Key.S, System.Windows.Input.ModifierKeys.Control);
            Assert.Equal("シナリオを保存しました。", EditorSession.AnswerNotice());
            Assert.Contains("<Name>Hall</Name>", EditorSession.StoredScenario(id));
            Assert.Contains("<Name>Greeting</Name>", EditorSession.StoredScenario(id));

            // Saved: going home asks only about the quest, not about saving again.
            GameServer.Server.Store.Boards.ForEach(b => b.OwnerScenarioId = null);
            AppRunner.Press(BoardPlay.BoardPlaySession.OpenSystemWindow(view).FindName("buttonHome"));
            // Only the quest-cancel notice appears because the scenario was just saved; with
            // unsaved edits a save question follows, as
            // ReturningHomeWithUnsavedEditsSavesTheScenarioOnOk shows.
            Assert.Equal("ホームポイントに戻ると、クエストがキャンセルされます。", EditorSession.AnswerNotice());
            Assert.True(BoardPlay.BoardPlaySession.WaitForBoard(view, "board:1"));
            // At home the own piece's menu opens (the board's owner is the home scenario's address).
            var board = ((Character)AppRunner.Get("UsingCharacter")).Board;
            Assert.True(AppRunner.RunUntil(() => GameServer.Server.Store.Boards.Any(b => b.OwnerScenarioId != null && b.OwnerScenarioId == board.OwnerScenarioId)));
            // The master's own piece on the home board is found among the view's descendants; its
            // context menu opening shows the home board is playable.
            var piece = BoardPlay.BoardPlaySession.Descendants(view).OfType<questnotesWebSite.Controls.BoardObjectControl>().Single(p => (p.ObjectData.DetailData as Character)?.Id == "alice@0");
            AppRunner.RightClick((UIElement)piece.FindName("LayoutRoot"));
            Assert.True(EditorSession.ContextMenu<questnotesWebSite.Menu.CharacterContextMenu>().IsOpen);
        }

        [Fact]
        public void ReturningHomeWithUnsavedEditsSavesTheScenarioOnOk()
        {
            var view = EditorSession.EnterEditor("Cave");
            var id = EditorSession.Scenario.Id;
            EditorSession.Choose("menuBoard");
            AppRunner.Press(AppRunner.Window<BoardChildWindow>().FindName("buttonNew"));
            // Adding a board through the board window leaves an unsaved edit, and its Name element
            // is what the saved XML must contain.
            var added = "<Name>" + EditorSession.Scenario.BoardDataList[1].Name + "</Name>";
            AppRunner.Press(BoardPlay.BoardPlaySession.OpenSystemWindow(view).FindName("buttonHome"));
            Assert.Equal("ホームポイントに戻ると、クエストがキャンセルされます。", EditorSession.AnswerNotice());
            // The second notice is the save question; answering it saves the scenario before the
            // home board loads.
            Assert.EndsWith("変更を保存しますか？", EditorSession.AnswerNotice());
            Assert.True(AppRunner.RunUntil(() => EditorSession.StoredScenario(id).Contains(added)));
            Assert.True(BoardPlay.BoardPlaySession.WaitForBoard(view, "board:1"));
        }

        [Fact]
        public void ANewScenarioIsLeftForTheBoardItWasMadeOn()
        {
            var view = EditorSession.EnterEditor("Cave");
            // Return-to-entry answers one notice and the view ends on board:1.
            AppRunner.Press(BoardPlay.BoardPlaySession.OpenSystemWindow(view).FindName("buttonReturnEnter"));
            EditorSession.AnswerNotice();
            Assert.True(BoardPlay.BoardPlaySession.WaitForBoard(view, "board:1"));
        }
    }
}
