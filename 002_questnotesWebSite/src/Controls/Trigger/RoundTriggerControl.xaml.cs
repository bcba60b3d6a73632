/*
 * Trigger editor for rounds whose load handler and DataReflect override are both empty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using questnotesWebSite.Data.Trigger;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Trigger
{
	public partial class RoundTriggerControl : TriggerControlBase
	{
		public RoundTriggerControl()
		{
			InitializeComponent();
			Loaded += RoundTriggerControl_Loaded;
		}

		private void RoundTriggerControl_Loaded(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Because the override has an empty body, the base class DataReflect is never called for
		/// this control.
		/// </summary>
		public override void DataReflect()
		{
		}
	}
}
