/*
 * Shows a single shared item-series editor window and reuses the same instance on every call. Each
 * Show loads the given series into the embedded item manager control and can attach a callback
 * that runs when the window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls.Master.Window
{
	public partial class ItemSeriaseEditWindow : FloatableWindow
	{
		private static ItemSeriaseEditWindow instance = null;

		public static void Show(ItemSeries item, Action<ItemSeriaseEditWindow> closingAction = null)
		{
			if (instance == null)
			{
				instance = new ItemSeriaseEditWindow();
				instance.Closing += (s, e) =>
					{
						// The hook is registered once, so it reads the callback from Tag at
						// closing time and runs whichever one the latest Show stored.
						var action = instance.Tag as Action<ItemSeriaseEditWindow>;
						if (action != null)
						{
							action(instance);
						}
					};
			}

			instance.Tag = closingAction;

			instance.itemManagerControl1.EditableData = item;
			WindowManager.ShowStaticWindow(instance, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
		}

		public override void Refresh()
		{
			this.itemManagerControl1.Refresh();
		}

		public ItemSeriaseEditWindow()
		{
			InitializeComponent();
			this.Name = "ItemSeriesEditChildWindow";
			this.itemManagerControl1.buttonSave.Click += new RoutedEventHandler(buttonSave_Click);
			this.HasMinimazeButton = true;
		}

		void buttonSave_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}
	}
}
