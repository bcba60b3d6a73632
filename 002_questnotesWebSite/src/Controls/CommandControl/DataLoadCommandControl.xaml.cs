/*
 * Editor control for the load-data command. The constructor builds the XAML and fills comboBoxType
 * from the LoadDataCommand.LoadDataType enum with labels. Its Loaded handler is empty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
	public partial class DataLoadCommandControl : CommandControlBase
	{
		public DataLoadCommandControl()
		{
			// 必要な初期化
			InitializeComponent();

			this.Loaded += DataLoadCommandControl_Loaded;

			setType();
		}

		private void setType()
		{
			// Filled once at construction, before Loaded fires.
			ItemCollectionBinder.BindWithLabeledEenumConverter<LoadDataCommand.LoadDataType>(comboBoxType);
		}

		private void DataLoadCommandControl_Loaded(object sender, RoutedEventArgs e)
		{
		}
	}
}
