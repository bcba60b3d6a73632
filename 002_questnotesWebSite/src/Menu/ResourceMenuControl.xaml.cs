/*
 * Code-behind for a menu user control that only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Menu
{
    public partial class ResourceMenuControl : UserControl
    {
        public ResourceMenuControl()
        {
            InitializeComponent();
        }
    }
}
