/*
 * A floatable dialog whose OK and Cancel buttons set DialogResult to true or false; whoever shows
 * it acts on that result.
 */
using System.Windows;
using System.Windows.Controls;

namespace questnotesWebSite.Controls.Master.Window
{
	public partial class InvokeWindow : FloatableWindow
	{
		public InvokeWindow()
		{
			InitializeComponent();
		}

		private void OKButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}
	}
}
