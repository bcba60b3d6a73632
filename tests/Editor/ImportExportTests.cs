/*
 * Checks single-piece export and import in an editor session through the ImportExportControl of
 * the board window and of the event manager. For the board, the file dialogs are given a fresh
 * temp file, so the board is written and then read back as a copy under a new id. For the event,
 * no file is given to the dialogs: export still records the chosen event, and import adds nothing
 * and shows no notice.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Controls.Master.Window;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>Export and import of single pieces (a board, an event): the export writes its window's chosen piece to the file the user picks; a cancelled import adds nothing.</summary>
    public class ImportExportTests
    {
        [Fact]
        public void ExportWritesTheChosenBoardOrEventAndACancelledImportAddsNothing()
        {
            EditorSession.EnterEditor("Cave");
            EditorSession.Choose("menuBoard");
            var boards = AppRunner.Window<BoardChildWindow>();
            AppRunner.Press(boards.FindName("buttonNew"));
            // After New the scenario holds two boards, and the new one is at index 1.
            var second = EditorSession.Scenario.BoardDataList[1];
            second.Name = "Lair";
            ((ListBox)boards.FindName("listBoxBoard")).SelectedItem = second;
            var boardPort = (ImportExportControl)boards.FindName("importExportControl1");
            // A new Guid name keeps the file apart from any other run.
            var file = new System.IO.FileInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".qnb"));
            try
            {
                // Sets the file that the next save dialog returns.
                SaveFileDialog.NextChoice = file;
                AppRunner.Press(boardPort.FindName("splitButtonExport"));
                // The written file, imported back, is a copy of the board under a new id.
                OpenFileDialog.NextChoice = file;
                AppRunner.Press(boardPort.FindName("splitButtonImport"));
                // The imported board is added after the two that exist, at index 2.
                var copy = EditorSession.Scenario.BoardDataList[2];
                Assert.Equal("Lair", copy.Name);
                Assert.NotEqual(second.Id, copy.Id);
            }
            finally { file.Delete(); }

            EditorSession.Choose("menuEvent");
            var manager = AppRunner.Window<EventManagerChildWindow>();
            AppRunner.Press(manager.FindName("buttonNew"));
            AppRunner.Press(AppRunner.Window<EventEditChildWindow>().FindName("OKButton"));
            // Confirming the New window leaves exactly one event on the board.
            var saved = EditorSession.Board.EventList.Single();
            ((ListBox)manager.FindName("listBoxEventBoard")).SelectedItem = saved;
            var eventPort = (ImportExportControl)manager.FindName("importExportControl1");
            AppRunner.Press(eventPort.FindName("splitButtonExport"));
            // The export control holds the event selected in the list.
            Assert.Same(saved, eventPort.SerializalbeObject);
            AppRunner.Press(eventPort.FindName("splitButtonImport"));
            // With no file chosen, the import leaves the one event alone.
            Assert.Single(EditorSession.Board.EventList);
            Assert.DoesNotContain(PluginHost.OpenWindows, w => w is questnotesWebSite.NotifyChildWindow);
        }
    }
}
