/*
 * Editor for a status target that fills the status combo box at construction. Both the load
 * handler and DataReflect cast their data to StatusTarget without writing anything back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using questnotesWebSite.Data.Target;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Target
{
	public partial class StatusTargetControl : TargetControlBase
	{
		public StatusTargetControl()
		{
			InitializeComponent();

			Loaded += StatusTargetControl_Loaded;
			// Filling the items in the constructor means the list exists before Loaded runs.
			ItemCollectionBinder.AddStatus(comboBoxStatus.Items,ItemCollectionBinder.StatusGetType.Targeet);
		}

		private void StatusTargetControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Loaded reads Target, while DataReflect reads TargetPreview.
			StatusTarget data = Target as StatusTarget;
		}

		public override void DataReflect()
		{
			StatusTarget data = TargetPreview as StatusTarget;
		}
	}
}
