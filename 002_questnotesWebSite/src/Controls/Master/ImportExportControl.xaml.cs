/*
 * Handles import and export of a serialized object through file dialogs. Importing reads the
 * chosen file as text and converts it with ImportExportHelper.Deserialize. The result goes out
 * through the Imported event, and an error dialog is shown when the result is null or the
 * conversion throws. Exporting converts SerializalbeObject with ImportExportHelper.Serialize,
 * writes the text as UTF-8 to the chosen file, posts a chat message and raises Exported with the
 * text. The share menu items only raise Importing or Exporting and leave the work to their
 * handlers. ImportExportHelper and Filter must be set before the buttons are used.
 */
using System.Windows;
using System.Windows.Controls;
using System.IO;
using questnotesWebSite.Data;
using QuestNotesCommon.Utility;
using System.Text;
using questnotesWebSite.Enums;
using questnotesWebSite.Utility;
using questnotesWebSite.Attribute;
using questnotesWebSite.Data.Trigger;
using System;
using System.Xml.Serialization;

namespace questnotesWebSite.Controls.Master
{
    public partial class ImportExportControl : UserControl
    {

        /// <summary>
        /// A dependency property backs SerializalbeObject so the object to export can be set by
        /// binding.
        /// </summary>
        public static readonly DependencyProperty SerializalbeObjectProperty =
            DependencyProperty.Register("SerializalbeObject", typeof(object), typeof(ImportExportControl), null);

        /// <summary>
        /// The file-type filter string shared by the open and save dialogs.
        /// </summary>
        public string Filter { get; set; }

        public IImportExportHelper ImportExportHelper { get; set; }

        /// <summary>
        /// エクスポート対象のコレクションをセット。
        /// </summary>
        public object SerializalbeObject
        {
            get { return GetValue(SerializalbeObjectProperty); }
            set { SetValue(SerializalbeObjectProperty, value); }
        }

        public ImportExportControl()
        {

            InitializeComponent();
        }

        private void menuImportFromShare_Click(object sender, RoutedEventArgs e)
        {

            if (Importing != null)
            {
                Importing(this, new EventArgs());
            }

        }

        public event EventHandler<EventArgs> Importing;
        public event EventHandler<EventArgs> Exporting;
        public event EventHandler<Extend.EventArgs<object>> Imported;
        public event EventHandler<Extend.EventArgs<string>> Exported;

        private void splitButtonImport_Click(object sender, RoutedEventArgs e)
        {

            if (Importing != null)
            {
                Importing(this, new EventArgs());
            }

            var dlg = new OpenFileDialog();
            dlg.Filter = Filter;

            string text = null;
            // ShowDialog returns a nullable bool, so comparing with true treats both cancel and
            // null as "no file chosen".
            if (dlg.ShowDialog() == true)
            {
                text = dlg.File.OpenText().ReadToEnd();

                // Any exception from deserializing, or from an Imported handler, ends up in the
                // catch and shows the same error message.
                try
                {
                    var comm = ImportExportHelper.Deserialize(text);
                    if (comm != null)
                    {
                        if (Imported != null)
                        {
                            Imported(this, new Extend.EventArgs<object>(comm));
                        }
                    }
                    else
                    {
                        //読み込み失敗
                        NotifyChildWindow.ShowDialog("ファイルが読み込めません。", NotifyChildWindowButton.OK, NotifyChildWindowType.Error, null);
                    }
                }
                catch
                {
                    //読み込み失敗
                    NotifyChildWindow.ShowDialog("ファイルが読み込めません。", NotifyChildWindowButton.OK, NotifyChildWindowType.Error, null);
                }

            }


        }

        private void splitButtonExport_Click(object sender, RoutedEventArgs e)
        {

            // Exporting is raised before SerializalbeObject is checked, so a handler can still set
            // the object to export.
            if (Exporting != null)
            {
                Exporting(this, new EventArgs());
            }

            if (SerializalbeObject != null)
            {
                var text = ImportExportHelper.Serialize(SerializalbeObject);

                // A null serialization result ends the export silently, without opening the save
                // dialog.
                if (text != null)
                {

                    // Save the file
                    var sfd = new SaveFileDialog();
                    sfd.Filter = Filter;
                    if (sfd.ShowDialog() == true)
                    {
                        using (FileStream fs = (FileStream)sfd.OpenFile())
                        {
                            // First convert text string to a byte array. Then
                            // write out the byte array to the file using the
                            // file stream.
                            UTF8Encoding encoding = new UTF8Encoding();
                            // GetBytes never includes a byte-order mark, so the file holds only
                            // the encoded text.
                            byte[] buffer = encoding.GetBytes(text);
                            fs.Write(buffer, 0, buffer.Length);
                            fs.Close();


                            // The confirmation goes to the main view's chat window only after the
                            // bytes are written.
                            MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "エクスポートしました。", Enums.SystemColors.System, null);

                            if (Exported != null)
                            {
                                // Handlers receive the serialized text, not the original object.
                                Exported(this, new Extend.EventArgs<string>(text));
                            }


                        }

                    }

                }


            }


        }

        private void menuExportFromShare_Click(object sender, RoutedEventArgs e)
        {
            if (Exporting != null)
            {
                Exporting(this, new EventArgs());
            }

        }

    }

}
