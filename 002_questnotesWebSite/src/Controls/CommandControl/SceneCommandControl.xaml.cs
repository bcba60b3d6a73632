/*
 * Loads the XAML layout of a command control derived from CommandControlBase and subscribes to its
 * Loaded event.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.CommandControl
{
	public partial class SceneCommandControl : CommandControlBase
	{
		public SceneCommandControl()
		{
			InitializeComponent();
            this.Loaded += new RoutedEventHandler(SceneCommandControl_Loaded);
		}

        void SceneCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
           
        }
	}
}
