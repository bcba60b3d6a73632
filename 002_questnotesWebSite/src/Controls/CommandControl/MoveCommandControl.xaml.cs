/*
 * Edits a move command by connecting the location picker to the X and Y text boxes; its load
 * handler does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
	public partial class MoveCommandControl : CommandControlBase
	{
		public MoveCommandControl()
		{
			InitializeComponent();
			Loaded += MoveCommandControl_Loaded;
            locationPickerControl1.LocationXControl = textBoxLocationX;
            locationPickerControl1.LocationYControl = textBoxLocationY;
		}

		private void MoveCommandControl_Loaded(object sender, RoutedEventArgs e)
		{
		}
	}
}
