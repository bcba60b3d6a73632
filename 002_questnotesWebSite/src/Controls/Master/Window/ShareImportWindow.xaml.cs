/*
 * A plain confirm dialog: OK closes it with DialogResult true and Cancel with false, and the
 * caller acts on the result.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Reactive.Linq;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;
using questnotesWebSite.Data;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class ShareImportWindow : FloatableWindow
    {
        public ShareImportWindow()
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
