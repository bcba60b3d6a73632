/*
 * Editor control for the money command that only builds its XAML; its Loaded handler does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.CommandControl
{
	public partial class MoneyCommandControl : CommandControlBase
	{
		public MoneyCommandControl()
		{
			// 必要な初期化
			InitializeComponent();
			
			this.Loaded += MoneyCommandControl_Loaded;
		}

		private void MoneyCommandControl_Loaded(object sender, RoutedEventArgs e)
		{
		}
	}
}
