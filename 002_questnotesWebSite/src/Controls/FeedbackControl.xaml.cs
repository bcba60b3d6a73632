/*
 * Control whose button opens a new FeedbackWindow through ShowDialog each time it is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Window;

namespace questnotesWebSite.Controls
{
	public partial class FeedbackControl : UserControl
	{
		public FeedbackControl()
		{
			InitializeComponent();
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			FeedbackWindow window = new FeedbackWindow();
			window.ShowDialog();
			
		}
	}
}
