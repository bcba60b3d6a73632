/*
 * Provides the editor control for the wait command. The constructor builds the XAML and attaches a
 * Loaded handler with an empty body.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class WaitCommandControl : CommandControlBase
    {
        public WaitCommandControl()
        {
            InitializeComponent();
            this.Loaded+=new RoutedEventHandler(WaitCommandControl_Loaded);
        }

        //ローカルで使用する関数--------------------------------------

        void WaitCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
