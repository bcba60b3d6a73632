using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Controls.Master.Window;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>Export and import of single pieces (a board, an event). The file dialogs are cancelled here: what the export hands on is its window's chosen piece, and nothing is imported.</summary>
    public class ImportExportTests
    {
        [Fact]
        public void ExportTakesTheChosenBoardOrEventAndACancelledImportAddsNothing()
        {
            EditorSession.EnterEditor("Cave");
            EditorSession.Choose("menuBoard");
            var boards = AppRunner.Window<BoardChildWindow>();
            AppRunner.Press(boards.FindName("buttonNew"));
            var second = EditorSession.Scenario.BoardDataList[1];
            ((ListBox)boards.FindName("listBoxBoard")).SelectedItem = second;
            var boardPort = (ImportExportControl)boards.FindName("importExportControl1");
            AppRunner.Press(boardPort.FindName("splitButtonExport"));
            Assert.Same(second, boardPort.SerializalbeObject);
            AppRunner.Press(boardPort.FindName("splitButtonImport"));
            Assert.Equal(2, EditorSession.Scenario.BoardDataList.Count);

            EditorSession.Choose("menuEvent");
            var manager = AppRunner.Window<EventManagerChildWindow>();
            AppRunner.Press(manager.FindName("buttonNew"));
            AppRunner.Press(AppRunner.Window<EventEditChildWindow>().FindName("OKButton"));
            var saved = EditorSession.Board.EventList.Single();
            ((ListBox)manager.FindName("listBoxEventBoard")).SelectedItem = saved;
            var eventPort = (ImportExportControl)manager.FindName("importExportControl1");
            AppRunner.Press(eventPort.FindName("splitButtonExport"));
            Assert.Same(saved, eventPort.SerializalbeObject);
            AppRunner.Press(eventPort.FindName("splitButtonImport"));
            Assert.Single(EditorSession.Board.EventList);
            Assert.DoesNotContain(PluginHost.OpenWindows, w => w is questnotesWebSite.NotifyChildWindow);
        }
    }
}
