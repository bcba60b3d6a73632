/*
 * Provides the editor control for the delete-object command. The constructor builds the XAML and
 * attaches a Loaded handler with an empty body.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class DeleteObjectCommandControl : CommandControlBase
    {
        public DeleteObjectCommandControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(DeleteObjectCommandControl_Loaded);
        }

        //ローカルで使用する関数--------------------------------------

        void DeleteObjectCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
