/*
 * Edits a scenario through its settings window and checks the record the server keeps, the release
 * notices, export to a .qns file, packaging to a .qnp file, and installing that package as a
 * player. OpenSettings waits for the window to hold a different Scenario object than before, so a
 * second opening does not read the earlier one. File dialogs take their answer from the NextChoice
 * set just before each press.
 */
using System.IO;
using System.Linq;
using System.Windows.Controls;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Command;
using questnotesWebSite.Data;
using QuestNotes.Tests.BoardPlay;
using QuestNotesCommon.Utility;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>The scenario settings window: its record on the server, export and package.</summary>
    public class ScenarioSettingsTests
    {
        static ScenarioChildWindow OpenSettings(string name)
        {
            // The previous Scenario object is captured so the wait below can tell a fresh load
            // from the window's earlier state.
            var before = EditorSession.Menu.ScenarioWindow.Scenario;
            EditorSession.Choose("menuScenario");
            var window = AppRunner.Window<ScenarioChildWindow>();
            // The name must match too, so the caller's expected name confirms which scenario
            // loaded.
            Assert.True(AppRunner.RunUntil(() => window.Scenario != before && ((TextBox)window.FindName("textBoxName")).Text == name));
            return window;
        }

        static void Check(ScenarioChildWindow window, string name, bool value) => ((CheckBox)window.FindName(name)).IsChecked = value;

        [Fact]
        public void SettingsAreStoredAndReleasingIsTold()
        {
            EditorSession.EnterEditor("Cave");
            var window = OpenSettings("Cave");
            ((TextBox)window.FindName("textBoxName")).Text = "Deep Cave";
            ((TextBox)window.FindName("textBoxTarget")).Text = "Beginners";
            ((NumericUpDown)window.FindName("numericUpDownMoney")).Value = 500;
            // Checking released makes OK show the publish notice, and unchecking it later shows
            // the other notice.
            Check(window, "checkBoxIsOpen", true);
            Check(window, "checkBoxIsReleased", true);
            AppRunner.Press(window.FindName("OKButton"));
            Assert.Equal("シナリオを公開しました。", EditorSession.AnswerNotice());

            var id = EditorSession.Scenario.Id;
            var stored = GameServer.Server.Store.Scenarios.Single(s => s.Id == id);
            // The record is looked up again on every poll, so the check sees whichever object the
            // store holds after the save.
            Assert.True(AppRunner.RunUntil(() => (stored = GameServer.Server.Store.Scenarios.Single(s => s.Id == id)).Name == "Deep Cave"));
            Assert.Equal(("Beginners", true, "alice"), (stored.Target, stored.IsReleased, stored.MasterId));
            Assert.True(EditorSession.Scenario.IsOpen);
            Assert.Equal(500, EditorSession.Scenario.RewardMoney);
            // The entry board becomes the board the editor is on.
            Assert.Equal(EditorSession.Board.Id, EditorSession.Scenario.EntryBoardId);

            window = OpenSettings("Deep Cave");
            Check(window, "checkBoxIsReleased", false);
            AppRunner.Press(window.FindName("OKButton"));
            Assert.Equal("シナリオを非公開にしました。", EditorSession.AnswerNotice());
            Assert.True(AppRunner.RunUntil(() => !GameServer.Server.Store.Scenarios.Single(s => s.Id == id).IsReleased));
        }

        [Fact]
        public void ExportAndPackageWriteTheChosenFilesAndAPlayerInstallsThePackage()
        {
            var qns = new FileInfo(Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".qns"));
            var qnp = new FileInfo(Path.ChangeExtension(qns.FullName, ".qnp"));
            string id = null;
            try
            {
                // Started after a run whose loading window was still closing (as a job after another).
                EditorSession.EnterEditor("Cave");
                // Entering twice in a row checks that the second entry copes with what the first
                // left open.
                EditorSession.EnterEditor("Cave");
                var window = OpenSettings("Cave");
                id = EditorSession.Scenario.Id;
                // No file chosen: the export is cancelled.
                Assert.False(window.ExportScenario());
                SaveFileDialog.NextChoice = qns;
                AppRunner.Press(window.FindName("splitButtonExport"));
                // The exported file deserializes back to ScenarioData with the same id and the
                // single default board.
                var exported = SerializeUtility.Deserialize<ScenarioData>(File.ReadAllText(qns.FullName));
                Assert.Equal((id, "新規ボード"), (exported.Id, exported.BoardDataList.Single().Name));
                SaveFileDialog.NextChoice = qnp;
                AppRunner.Click((System.Windows.UIElement)window.FindName("menuPackage"));
                Assert.Equal("パッケージを作成しました。", EditorSession.AnswerNotice());
                // Packaging shows a loading window, and the test waits for it to close before
                // leaving the editor.
                Assert.True(AppRunner.RunUntil(() => !System.Windows.PluginHost.OpenWindows.OfType<questnotesWebSite.Window.LoadingChildWindow>().Any()));

                // A player installs the package from the quest search's local tab.
                var view = BoardPlaySession.Enter(BoardPlaySession.Scenario("home", BoardPlaySession.Sign(BoardPlaySession.Board("board:1", "Home"), 1, 0, WindowCommandType.ScenarioSearchWindow)));
                BoardPlaySession.Use(view, 1, 0);
                var control = (UserControl)AppRunner.Window<questnotesWebSite.Window.QuestSearchWindow>().FindName("questSearchControl1");
                ((TabControl)control.FindName("tabControl1")).SelectedItem = control.FindName("tabItemLocal");
                OpenFileDialog.NextChoice = qnp;
                AppRunner.Press(control.FindName("buttonAddLocal"));
                Assert.Equal("パッケージを読み込みました。", EditorSession.AnswerNotice());
            }
            finally
            {
                qns.Delete();
                qnp.Delete();
                // Cleanup runs even on failure; the package is removed only once a scenario id was
                // reached.
                if (id != null) new ScenarioPackager().DeletePackage(id, false);
            }
        }
    }
}
