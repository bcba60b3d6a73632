/*
 * Trigger editor for equipment. It fills the item type combo box from the ItemType enum and has an
 * empty load handler.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Data.Trigger;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Trigger
{
	public partial class EquipTriggerControl : TriggerControlBase
	{
		public EquipTriggerControl()
		{
			InitializeComponent();

			// Runs in the constructor, so the enum entries are present before Loaded.
			ItemCollectionBinder.BindWithLabeledEenumConverter<Enums.ItemType>(this.comboBoxItemType);
			Loaded += EquipTriggerControl_Loaded;
		}

		private void EquipTriggerControl_Loaded(object sender, RoutedEventArgs e)
		{
		}
	}
}
