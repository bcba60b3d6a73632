/*
 * Code-behind for a floatable dialog: the OK handler sets DialogResult to true and the Cancel
 * handler sets it to false, which reports the choice to whoever opened it.
 */
using System.Windows;
using System.Windows.Controls;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class ResourceSelectorWindow : FloatableWindow
    {
        public ResourceSelectorWindow()
        {
            InitializeComponent();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
