/*
 * Provides the editor control for the conditional command. The constructor builds the XAML and
 * fills the type combo box with threshold entries, with the first entry selected. Its Loaded
 * handler has an empty body.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using System.Data.Services.Client;
using System.Windows.Controls.Primitives;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class IfCommandControl : CommandControlBase
    {
        public IfCommandControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(IfCommandControl_Loaded);
            // Must follow InitializeComponent, because comboBoxType is created there.
            setType();
        }

        //ローカルで使用する関数--------------------------------------

        void IfCommandControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void setType()
        {
            // ItemCollectionBinder fills the threshold items. Index 0 is then selected so the
            // editor never starts with no choice.
            ItemCollectionBinder.BindThreshold(this.comboBoxType);
            comboBoxType.SelectedIndex = 0;
        }
    }
}
