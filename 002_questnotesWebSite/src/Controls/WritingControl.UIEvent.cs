/*
 * Builds the writing control's layout from its markup through InitializeComponent; the constructor
 * does no other setup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;


using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Command;
using questnotesWebSite.ServiceReference1;


namespace questnotesWebSite.Controls
{
    public partial class WritingControl : UserControl
    {
        public WritingControl()
        {
            InitializeComponent();
        }
    }
}
