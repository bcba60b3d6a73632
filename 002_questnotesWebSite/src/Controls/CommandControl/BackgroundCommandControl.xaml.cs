/*
 * Edits the file path of a BackgroundCommand held as the inherited preview. On load it copies the
 * preview's FilePath into resourceSelectorControl1 and marks that control's autocomplete box as a
 * command box. DataReflect later writes the selector's actual text back to FilePath, so edits
 * reach the preview only when DataReflect is called.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Command;

namespace questnotesWebSite.Controls.CommandControl
{
    /// <summary>
    /// BackgroundCommandControlクラスです。ルームのバックグラウンド、戦闘マップを変更します。
    /// </summary>
    public partial class BackgroundCommandControl : CommandControlBase
    {
        /// <summary>
        /// BackgroundCommandControlに新しいインスタンスを初期化します。
        /// </summary>
        public BackgroundCommandControl()
        {
            this.InitializeComponent();

            this.Loaded += this.BackgroundCommandControl_Loaded;
        }

        void BackgroundCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The preview exists only after EditableData has been set, so that must happen before
            // the control loads.
            var command = (this.EditableDataPreview as BackgroundCommand);
            this.resourceSelectorControl1.Text = command.FilePath;
            this.resourceSelectorControl1.commandControlAutoCompleteBox.IsCommand = true;
        }

        /// <summary>
        /// コントロールに入力されたデータをプレビューオブジェクトに反映します。
        /// </summary>
        public override void DataReflect()
        {
            var command = (this.EditableDataPreview as BackgroundCommand);
            command.FilePath = this.resourceSelectorControl1.GetActualText();
        }
    }
}
