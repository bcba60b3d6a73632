using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows.Controls;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Data;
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
            var before = EditorSession.Menu.ScenarioWindow.Scenario;
            EditorSession.Choose("menuScenario");
            var window = AppRunner.Window<ScenarioChildWindow>();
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
            Check(window, "checkBoxIsOpen", true);
            Check(window, "checkBoxIsReleased", true);
            AppRunner.Press(window.FindName("OKButton"));
            Assert.Equal("シナリオを公開しました。", EditorSession.AnswerNotice());

            var id = EditorSession.Scenario.Id;
            var stored = GameServer.Server.Store.Scenarios.Single(s => s.Id == id);
            Assert.True(AppRunner.RunUntil(() => (stored = GameServer.Server.Store.Scenarios.Single(s => s.Id == id)).Name == "Deep Cave"));
            Assert.Equal(("Beginners", true, "alice"), (stored.Target, stored.IsReleased, stored.MasterId));
            Assert.True(EditorSession.Scenario.IsOpen);
            Assert.Equal(500, EditorSession.Scenario.RewardMoney);
            Assert.Equal(EditorSession.Board.Id, EditorSession.Scenario.EntryBoardId);

            window = OpenSettings("Deep Cave");
            Check(window, "checkBoxIsReleased", false);
            AppRunner.Press(window.FindName("OKButton"));
            Assert.Equal("シナリオを非公開にしました。", EditorSession.AnswerNotice());
            Assert.True(AppRunner.RunUntil(() => !GameServer.Server.Store.Scenarios.Single(s => s.Id == id).IsReleased));
        }

        [Fact]
        public void ExportGoesNowhereWhenTheFileDialogIsCancelledAndThePackageHoldsTheScenario()
        {
            // Started after a run whose loading window was still closing (as a job after another).
            EditorSession.EnterEditor("Cave");
            EditorSession.EnterEditor("Cave");
            var window = OpenSettings("Cave");
            var chat = questnotesWebSite.MainPage.GetMainViewControl().ChatChildWindow;
            AppRunner.Press(window.FindName("splitButtonExport"));
            AppRunner.Click((System.Windows.UIElement)window.FindName("menuPackage"));
            Assert.False(window.ExportScenario());

            // The package is written where the file dialog would have put it: here, isolated storage.
            var store = IsolatedStorageFile.GetUserStoreForApplication();
            new ScenarioPackager().PackageAsync(new IsolatedStorageFileStream("cave.qnp", FileMode.Create, store), EditorSession.Scenario);
            Assert.Equal("パッケージを作成しました。", EditorSession.AnswerNotice());
            Assert.True(AppRunner.RunUntil(() => !System.Windows.PluginHost.OpenWindows.OfType<questnotesWebSite.Window.LoadingChildWindow>().Any()));
            using (var zip = Ionic.Zip.ZipFile.Read(new IsolatedStorageFileStream("cave.qnp", FileMode.Open, store)))
            using (var text = new MemoryStream())
            {
                zip["scenario.qns"].Extract(text);
                var packaged = SerializeUtility.Deserialize<ScenarioData>(System.Text.Encoding.UTF8.GetString(text.ToArray()));
                Assert.Equal(EditorSession.Scenario.Id, packaged.Id);
                Assert.Equal("新規ボード", packaged.BoardDataList.Single().Name);
            }
            store.DeleteFile("cave.qnp");
        }
    }
}
