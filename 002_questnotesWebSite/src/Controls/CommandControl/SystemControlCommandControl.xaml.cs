/*
 * Code-behind for a command-editing control that, once its XAML is loaded, fills two combo boxes
 * from enum types through ItemCollectionBinder.
 */
using System.Windows.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
	public partial class SystemControlCommandControl : CommandControlBase
	{
		public SystemControlCommandControl()
		{
			// This must run first so that comboBoxType and comboBoxDefaultType exist before they
			// are bound.
			InitializeComponent();

			ItemCollectionBinder.BindWithLabeledEenumConverter<ControlCommandBase.ControlCommandType>(this.comboBoxType);
			ItemCollectionBinder.BindWithLabeledEenumConverter<SystemControlType>(this.comboBoxDefaultType);
		}

	}
}
