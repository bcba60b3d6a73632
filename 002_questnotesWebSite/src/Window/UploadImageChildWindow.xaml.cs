/*
 * Dialog asking for an illustrator name; OK and Cancel set DialogResult to true or false, and the
 * caller reads the typed name from IllustratorName afterwards.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Window
{
    public partial class UploadImageChildWindow : questnotesWebSite.Extend.ChildWindowKeyboradControl
    {
        public UploadImageChildWindow()
        {
            InitializeComponent();
        }

        public string IllustratorName
        {
            get { return this.textBoxName.Text; }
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
