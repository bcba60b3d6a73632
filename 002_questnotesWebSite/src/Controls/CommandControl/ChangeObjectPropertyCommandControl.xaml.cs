/*
 * Editor code-behind whose only work is to build its XAML tree and pass DataReflect on to the
 * embedded board object edit control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data;
using questnotesWebSite.Controls.CommandObjectControl;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class ChangeObjectPropertyCommandControl : CommandControlBase
    {
        public ChangeObjectPropertyCommandControl()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ShowObjectCommandControl_Loaded);
        }

        void ShowObjectCommandControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
        
        /// <summary>
        /// Delegates entirely to the embedded editor, since this control keeps no data of its own.
        /// </summary>
        public override void DataReflect()
        {
           boardObjectEditControl1.DataReflect();
        }
    }
}
