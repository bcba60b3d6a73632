/*
 * Shows one scenario as a list item, with the Scenario held as the control's DataContext. A star
 * rating is bound to that DataContext through a private converter. Clicking the name opens a
 * QuestWindow and then requests the scenario's character data on a worker, passing the window as
 * the call's state object. Deleting hides the item and asks the service to change the scenario's
 * visibility.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.ServiceReference3;
using questnotesWebSite.Window;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls
{
	public partial class ScenarioItemControl : UserControl
	{
		/// <summary>
		/// Seeds the window's IsBoard flag when the name is clicked; registered with no metadata,
		/// so it defaults to false.
		/// </summary>
		public static readonly DependencyProperty IsBoardSearchProperty =
	DependencyProperty.Register("IsBoardSearch", typeof(bool), typeof(ScenarioItemControl), null);

		public bool IsBoardSearch
		{
			get { return (bool)GetValue(IsBoardSearchProperty); }
			set { SetValue(IsBoardSearchProperty, value); }
		}


		public ServiceReference3.Scenario Scenario
		{
			get { return this.DataContext as ServiceReference3.Scenario; }
			set { this.DataContext = value; }
		}

		public ScenarioItemControl()
		{
			InitializeComponent();
			this.Loaded += new RoutedEventHandler(ScenarioItemControl_Loaded);
			Binding b = new Binding();
			b.Converter = new ScenarioRateConverter();
			// The source is this control's DataContext, so the binding follows later DataContext changes.
			b.Source = this;
			b.Path = new PropertyPath("DataContext");

			this.rating1.SetBinding(Rating.ValueProperty, b);
		}

		void ScenarioItemControl_Loaded(object sender, RoutedEventArgs e)
		{
			// The delete button is made visible only for administrators; for other users it keeps
			// its XAML visibility.
			if (UserDataManager.User.UserType == UserType.Administrator)
			{
				this.buttonDelete.Visibility = System.Windows.Visibility.Visible;
			}
		}

		private class ScenarioRateConverter : IValueConverter
		{

			public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			{
				var scenario = value as ServiceReference3.Scenario;

				// A RateCount of zero is checked to avoid dividing by zero; for example, TotalRate
				// 90 over RateCount 3 gives 30, and 3.0 after dividing by ten.
				if (scenario != null && scenario.RateCount != 0)
					return ((double)scenario.TotalRate / scenario.RateCount) / 10.0;
				else
					return 0;


			}

			public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
			{
				throw new NotSupportedException();
			}
		}

		private void hyperlinkButtonName_Click(object sender, RoutedEventArgs e)
		{

			var window = new QuestWindow();

			window.IsBoard = this.IsBoardSearch;

			// Ids beginning with "http" force board mode whatever IsBoardSearch says.
			if (this.Scenario.Id.StartsWith("http"))
			{
				window.IsBoard = true;
			}

			WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.None, null);

			// The id is read here, on the calling thread, so the worker lambda does not touch the
			// control.
			var id = this.Scenario.Id;
			AsyncUtility.InvokeByWorker(() =>
			{
				UserDataManager.QuestNotesClient.GetCharacterScenarioAsync(UserDataManager
									.UserToken, id, false, window);
			}, false);
		}

		private void buttonDelete_Click(object sender, RoutedEventArgs e)
		{
			// The item is hidden before the service call, without waiting for its result.
			this.Visibility = System.Windows.Visibility.Collapsed;
			UserDataManager.QuestNotesClient.ChangeVisibleDataAsync(UserDataManager.UserToken, this.Scenario.Id, ChangeVisibleDataType.Scenairo);
		}
	}
}
