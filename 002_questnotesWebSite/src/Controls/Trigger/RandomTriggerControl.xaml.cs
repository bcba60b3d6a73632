/*
 * Trigger editor that only loads its XAML and registers a Loaded handler that does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.Trigger
{
    public partial class RandomTriggerControl : TriggerControlBase
    {
        public RandomTriggerControl()
        {
            InitializeComponent();
            this.Loaded += RandomTriggerControl_Loaded;
        }

        void RandomTriggerControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
