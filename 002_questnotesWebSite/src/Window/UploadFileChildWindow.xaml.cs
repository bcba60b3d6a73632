/*
 * Floatable dialog whose OK and Cancel buttons close it by setting DialogResult to true or false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Window
{
    public partial class UploadFileChildWindow : System.Windows.Controls.FloatableWindow
    {
        public UploadFileChildWindow()
        {
            InitializeComponent();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
