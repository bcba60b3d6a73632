/*
 * Collects a new scenario's name and description, rejects a blank name with an inline warning, and
 * otherwise sends a create-scenario request through a worker, passing the shared user token and
 * this window itself as the last argument. While the request is pending, OK, Cancel and the close
 * and minimize buttons are all switched off. The save button opens a file dialog and keeps it on a
 * public property.
 */
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using QuestNotesCommon.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.Master.Window
{
    /// <summary>
    /// 新規シナリオ作成子ウィンドウ
    /// </summary>
    public partial class CreateNewChildWindow : System.Windows.Controls.FloatableWindow
    {
        public System.Windows.Controls.SaveFileDialog SaveFileDialog { get; set; }

        public CreateNewChildWindow()
        {
            InitializeComponent();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Both warnings are hidden first so that one from an earlier click does not stay
            // visible after the input is corrected.
            textBlockAlartName.Visibility = Visibility.Collapsed;
            textBlockAlartLocation.Visibility = Visibility.Collapsed;

            if (string.IsNullOrWhiteSpace(textBoxName.Text))
            {
                textBlockAlartName.Visibility = Visibility.Visible;
            }
            else
            {
                // The text is copied into locals before the worker lambda, so the request uses the
                // values as they were when OK was pressed.
                var name = textBoxName.Text;
                var description = this.textBoxDescription.Text;

                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.CreateScenarioAsync(UserDataManager.UserToken, name, description, this);
                });
                // Locking every exit and the OK button stops a second submission or a close while
                // the request is in flight.
                this.OKButton.IsEnabled = false;
                this.HasCloseButton = false;
                this.HasMinimazeButton = false;
                this.CancelButton.IsEnabled = false;
            }

        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog = new SaveFileDialog();
            SaveFileDialog.DefaultExt = "qns";
            SaveFileDialog.Filter = "QNシナリオ(*.qns)|*.qns";

            if (SaveFileDialog.ShowDialog() == true)
            {
                // SafeFileName holds only the file name without its folder, so the box shows just
                // that name.
                textBoxLocation.Text = SaveFileDialog.SafeFileName;
            }
        }

        private void textBox_MouseEnter(object sender, MouseEventArgs e)
        {
            var fw = sender as FrameworkElement;
            // The hovered element must be a FrameworkElement with a non-null Tag, or this line
            // throws.
            MainViewControl.SetHelpText(fw.Tag.ToString());
        }


    }
}
