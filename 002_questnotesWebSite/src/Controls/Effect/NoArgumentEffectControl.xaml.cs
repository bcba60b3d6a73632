/*
 * Effect editor for effects that take no arguments: the constructor loads the XAML layout and
 * subscribes a Loaded handler, and neither that handler nor the DataReflect override has any
 * steps.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.Effect
{
    public partial class NoArgumentEffectControl : EffectControlBase
    {
        public NoArgumentEffectControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(NoArgumentEffectControl_Loaded);
        }

        private void NoArgumentEffectControl_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        public override void DataReflect()
        {
            
        }
    }
}
