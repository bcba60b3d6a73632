/*
 * Edits a board effect command. On load it fills the effect manager from the command's Effects and
 * shows either the location inputs or the character id panel, depending on whether LocationX is
 * non-empty. The two radio buttons switch between those panels while the user edits. DataReflect
 * copies the effect list back into the command before the base class runs.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
	public partial class BoardEffectCommandControl : CommandControlBase
	{
		public BoardEffectCommandControl()
		{
			InitializeComponent();
			Loaded += BoardEffectCommandControl_Loaded;
            // Gives the location picker the two coordinate text boxes it works with.
            locationPickerControl1.LocationXControl = textBoxLocationX;
            locationPickerControl1.LocationYControl = textBoxLocationY;
		}

		private void BoardEffectCommandControl_Loaded(object sender, RoutedEventArgs e)
		{
			BoardEffectCommand data = EditableDataPreview as BoardEffectCommand;
			effectManagerControl1.SetData(data.Effects);

			if (!string.IsNullOrEmpty(data.LocationX))
			{
				// Setting IsChecked raises radioButtonLocation_Checked, which also makes the
				// location panel visible.
				radioButtonLocation.IsChecked = true;
				stackPanelCharacterId.Visibility = Visibility.Collapsed;
			}
			else
			{
				stackPanelLocation.Visibility = Visibility.Collapsed;
			}
	}
		public override void DataReflect()
		{
			BoardEffectCommand data = EditableDataPreview as BoardEffectCommand;
			data.Effects = effectManagerControl1.EffectDetails.AsEnumerable().ToList<EffectData>();
			base.DataReflect();
		}

		private void radioButtonCharacter_Checked(object sender, RoutedEventArgs e)
		{
			// Checked can fire while InitializeComponent applies IsChecked from XAML, before the
			// named panels are assigned, so the handler returns early.
			if (stackPanelCharacterId == null)
			{
				return;
			}
			stackPanelCharacterId.Visibility = Visibility.Visible;
			stackPanelLocation.Visibility = Visibility.Collapsed;
			// Clearing both boxes means no stale coordinates are left behind once character mode
			// is chosen.
			textBoxLocationX.Text = "";
			textBoxLocationY.Text = "";
		}

		private void radioButtonLocation_Checked(object sender, RoutedEventArgs e)
		{
			if (stackPanelCharacterId == null)
			{
				return;
			}
			stackPanelCharacterId.Visibility = Visibility.Collapsed;
			stackPanelLocation.Visibility = Visibility.Visible;
		}
	}
}
