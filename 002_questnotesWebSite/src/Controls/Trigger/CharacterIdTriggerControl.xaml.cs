/*
 * Trigger editor for a character id; it only loads its XAML and attaches an empty Loaded handler.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Data.Trigger;

namespace questnotesWebSite.Controls.Trigger
{
	public partial class CharacterIdTriggerControl : TriggerControlBase
	{
		public CharacterIdTriggerControl()
		{
			InitializeComponent();
			Loaded += CharacterIdTriggerControl_Loaded;
		}

		private void CharacterIdTriggerControl_Loaded(object sender, RoutedEventArgs e)
		{
		}
	}
}
