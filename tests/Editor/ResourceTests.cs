/*
 * Uploads picture files through the resource window by raising drop events on the upload list,
 * then checks the size limit, the stored bytes served over HTTP, and deletion from the server's
 * file map. Temp files are written with a repeating byte pattern so downloads can be compared byte
 * for byte. They are deleted at the end, with IO errors ignored.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Data;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>The master's uploaded resources: files dropped on the upload window, stored on the server's HTTP side, deleted.</summary>
    public class ResourceTests
    {
        /// <summary>
        /// Builds a FileDrop data object and calls the element's non-public RaiseDrop through
        /// reflection, so the window's drop handler runs without a real drag.
        /// </summary>
        static void DropFiles(UIElement target, params FileInfo[] files)
        {
            var data = new Microsoft.Windows.DataObject();
            data.SetData(DataFormats.FileDrop, files);
            typeof(UIElement).GetMethod("RaiseDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(target, new object[] { new System.Windows.DragEventArgs { Data = data } });
        }

        static FileInfo TempFile(string name, int size)
        {
            // The GUID keeps repeated runs from reusing a file; the full temp name, prefix
            // included, is what the uploaded item's Name must equal.
            var path = Path.Combine(Path.GetTempPath(), "qn-" + System.Guid.NewGuid().ToString("N") + "-" + name);
            // Bytes cycle through 0 to 250 (i % 251), so byte 251 is 0 again; this gives a pattern
            // that shows misplaced or cut bytes in the download comparison.
            File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i % 251)).ToArray());
            return new FileInfo(path);
        }

        [Fact]
        public void PicturesDroppedOnTheUploadWindowAreStoredServedAndDeleted()
        {
            EditorSession.EnterEditor("Cave");
            EditorSession.Choose("menuResource");
            var pictures = (ResourceControl)AppRunner.Window<ResourceChildWindow>().FindName("resourceControlPicture");
            AppRunner.Press(pictures.FindName("splitButtonNew"));
            var upload = AppRunner.Window<ResourceUploadWindow>();
            var list = (UIElement)upload.FindName("listBoxFiles");

            // 4000001 bytes is one over 4,000,000, so the window answers with its size notice and
            // keeps no local file.
            var huge = TempFile("huge.png", 4000001);
            DropFiles(list, huge);
            Assert.Equal("4MB以上のファイルをリソースにアップロードすることはできません。", EditorSession.AnswerNotice());
            Assert.Empty(upload.LocalFiles);

            var map = TempFile("map.png", 5000);
            var face = TempFile("face.png", 300);
            DropFiles(list, map, face);
            Assert.Equal(2, upload.LocalFiles.Count);
            AppRunner.Press(upload.FindName("buttonUpload"));
            Assert.Equal("アップロードが完了しました。", EditorSession.AnswerNotice());
            Assert.True(AppRunner.RunUntil(() => pictures.Items.Count == 2));

            using (var http = new HttpClient())
                foreach (var (item, file) in pictures.Items.Zip(new[] { map, face }))
                {
                    Assert.Equal(file.Name, item.Name);
                    Assert.Equal(File.ReadAllBytes(file.FullName), http.GetByteArrayAsync(item.Url).Result);
                }

            var first = pictures.Items[0];
            var resources = (ListBox)pictures.FindName("listBoxResrouce");
            resources.SelectedItem = first;
            AppRunner.Press(pictures.FindName("buttonDelete"));
            Assert.Equal("リソース[" + map.Name + "]を完全に削除してしまってよろしいですか？", EditorSession.AnswerNotice());
            Assert.DoesNotContain(first, pictures.Items);
            // Deletion first asks for confirmation; after the answer, the server's Files map loses
            // the first resource's key while the second resource's key stays.
            Assert.True(AppRunner.RunUntil(() => !GameServer.Server.Store.Files.ContainsKey(GameServer.Store.FileKey(new System.Uri(first.Url)))));
            Assert.True(GameServer.Server.Store.Files.ContainsKey(GameServer.Store.FileKey(new System.Uri(pictures.Items[0].Url))));
            foreach (var file in new[] { huge, map, face }) try { file.Delete(); } catch (IOException) { }
        }
    }
}
