/*
 * Shows scenario lists from an OData service in four tabs (ranking by play count, newest by last
 * update, keyword search, and the user's own), plus a tab of packages stored on the device. Each
 * server tab builds a query on a fresh context, adds a board filter when IsBoardSearch is set, and
 * loads it into a DataServiceCollection whose LoadCompleted handler fixes image URLs, binds the
 * list, stops that tab's spinner and shows a "more" link while the server reports a continuation.
 * Ranking loads when the control is loaded, the newest and own tabs on first selection, and the
 * device tab on every selection.
 */
using System;
using System.Collections.Generic;
using System.Data.Services.Client;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.IO.IsolatedStorage;
using System.Threading.Tasks;
using QuestNotesCommon.Model;
using System.Collections.ObjectModel;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using System.ServiceModel;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Controls
{
	public partial class QuestSearchControl : UserControl, Interface.IServiceAsync<IEnumerable<ServiceReference1.Scenario>>
	{
		/// <summary>
		/// Each server-backed list is replaced by a new instance on refresh or search, and the
		/// "more" handlers page the current instance, so they need a prior load to have set it.
		/// </summary>
		DataServiceCollection<ServiceReference3.Scenario> trackedScenariosSearch = null;
		DataServiceCollection<ServiceReference3.Scenario> trackedScenariosRanking = null;
		DataServiceCollection<ServiceReference3.Scenario> trackedScenariosNew = null;
		/// <summary>
		/// Filled from isolated storage and kept observable so a package added later appears in the
		/// bound list without rebinding.
		/// </summary>
		ObservableCollection<ServiceReference3.Scenario> localScenario = null;

		public bool IsBoardSearch
		{
			get { return (bool)GetValue(IsBoardSearchProperty); }
			set { SetValue(IsBoardSearchProperty, value); }
		}

		/// <summary>
		/// Read when each query is built, so it has to be set before Loaded fires to affect the
		/// initial ranking load.
		/// </summary>
		public static readonly DependencyProperty IsBoardSearchProperty =
			DependencyProperty.Register("IsBoardSearch", typeof(bool), typeof(QuestSearchControl), null);

		/// <summary>
		/// Becomes true when the own-scenarios request is sent, so that request goes out once per
		/// control instance.
		/// </summary>
		bool isLoadOriginal = false;

		public QuestSearchControl()
		{
			InitializeComponent();
			this.Loaded += MainPage_Loaded;

			hyperLinkRefreshSearch.Visibility = Visibility.Collapsed;
		}

		private void MainPage_Loaded(object sender, RoutedEventArgs e)
		{
			// The ranking load below does not depend on the search spinner, so it is stopped here
			// until a search runs.
			loadingControlSearch.Stop();

			/*ランキング*/
			var context = ODataServiceFactory.Create();
			var query = context.Scenario;
			if(IsBoardSearch)
			{
				// Board mode adds the board option to every query and hides the own-scenarios tab.
				query = query.AddQueryOption("board", "true");
				tabItemOriginal.Visibility = Visibility.Collapsed;
			}
			var orderQuery = query.OrderByDescending(p => p.PlayCount);
			trackedScenariosRanking = new DataServiceCollection<ServiceReference3.Scenario>();
			trackedScenariosRanking.LoadCompleted += new EventHandler<LoadCompletedEventArgs>(trackedScenariosForRanking_LoadCompleted);
			trackedScenariosRanking.LoadAsync(orderQuery);
		}

		private void trackedScenariosForNew_LoadCompleted(object sender, LoadCompletedEventArgs e)
		{
			// Uses the field, not the sender, so after paging the whole collection, including
			// earlier pages, goes through SetImageUrls again.
			SetImageUrls(trackedScenariosNew);

			listBoxNew.ItemsSource = trackedScenariosNew;
			loadingControlNew.Stop();

			DataServiceCollection<ServiceReference3.Scenario> data = sender as DataServiceCollection<ServiceReference3.Scenario>;
			if (e.Error == null)
			{
				// A non-null Continuation means the server returned only part of the result, so
				// the "more" link stays visible for LoadNextPartialSetAsync.
				if (data.Continuation != null)
				{
					hyperLinkMore.Visibility = Visibility.Visible;
				}
				else
				{
					hyperLinkMore.Visibility = Visibility.Collapsed;
				}
			}
			else { MessageBox.Show(e.Error.Message); }
		}

		private void SetImageUrls(IEnumerable<ServiceReference3.Scenario> scenarios)
		{
			foreach(var item in scenarios)
			{
				SetImageUrl(item);
			}
		}

		private static void SetImageUrl(ServiceReference3.Scenario item)
		{
			// An empty or null Image gets a packaged placeholder, and any other value is passed
			// through GetNoCacheUrl.
			if (string.IsNullOrEmpty(item.Image))
			{
				item.Image = "/questnotesWebSite;component/Image/buttonBaseHori.png";
			}
			else { item.Image = Extend.WebClientExtend.GetNoCacheUrl(item.Image); }
		}

		private void trackedScenariosForRanking_LoadCompleted(object sender, LoadCompletedEventArgs e)
		{
			SetImageUrls(trackedScenariosRanking);

			listBoxRanking.ItemsSource = trackedScenariosRanking;
			loadingControlRanking.Stop();

			DataServiceCollection<ServiceReference3.Scenario> data = sender as DataServiceCollection<ServiceReference3.Scenario>;
			if (e.Error == null)
			{
				if (data.Continuation != null)
				{
					hyperLinkMoreRanking.Visibility = Visibility.Visible;
				}
				else
				{
					hyperLinkMoreRanking.Visibility = Visibility.Collapsed;
				}
			}
			else { MessageBox.Show(e.Error.Message); }
		}

		private void trackedScenariosForSearch_LoadCompleted(object sender, LoadCompletedEventArgs e)
		{
			SetImageUrls(trackedScenariosSearch);

			listBoxSearch.ItemsSource = trackedScenariosSearch;
			loadingControlSearch.Stop();

			DataServiceCollection<ServiceReference3.Scenario> data = sender as DataServiceCollection<ServiceReference3.Scenario>;
			if (e.Error == null)
			{
				if (data.Continuation != null)
				{
					hyperLinkMoreSearch.Visibility = Visibility.Visible;
				}
				else
				{
					hyperLinkMoreSearch.Visibility = Visibility.Collapsed;
				}
			}
			else { MessageBox.Show(e.Error.Message); }
		}

		/// <summary>
		/// Builds the same query as the first selection of the newest tab, but always replaces the
		/// collection, so earlier pages are dropped.
		/// </summary>
		private void hyperLinkRefreshNew_Click(object sender, RoutedEventArgs e)
		{
			var context = ODataServiceFactory.Create();
			var query = context.Scenario;
			if (IsBoardSearch)
			{
				query = query.AddQueryOption("board", "true");
			}
			var orderQuery = query.OrderByDescending(p => p.LastUpdate);
			trackedScenariosNew = new DataServiceCollection<ServiceReference3.Scenario>();
			trackedScenariosNew.LoadCompleted += new EventHandler<LoadCompletedEventArgs>(trackedScenariosForNew_LoadCompleted);
			trackedScenariosNew.LoadAsync(orderQuery);
			loadingControlNew.Start();
		}

		private void hyperLinkMore_Click(object sender, RoutedEventArgs e)
		{
			// Appends the next page to the existing collection, and LoadCompleted then rebinds the
			// list and re-checks the continuation.
			trackedScenariosNew.LoadNextPartialSetAsync();
			loadingControlNew.Start();
		}

		private void hyperLinkRefreshTag_Click(object sender, RoutedEventArgs e)
		{

		}

		private void hyperLinkMoreTag_Click(object sender, RoutedEventArgs e)
		{

		}

		private void hyperLinkRefreshRanking_Click(object sender, RoutedEventArgs e)
		{
			var context = ODataServiceFactory.Create();
			var query = context.Scenario;
			if (IsBoardSearch)
			{
				query = query.AddQueryOption("board", "true");
			}
			var orderQuery = query.OrderByDescending(p => p.PlayCount);
			trackedScenariosRanking = new DataServiceCollection<ServiceReference3.Scenario>();
			trackedScenariosRanking.LoadCompleted += new EventHandler<LoadCompletedEventArgs>(trackedScenariosForRanking_LoadCompleted);
			trackedScenariosRanking.LoadAsync(orderQuery);
			loadingControlRanking.Start();
		}

		private void hyperLinkMoreRanking_Click(object sender, RoutedEventArgs e)
		{
			trackedScenariosRanking.LoadNextPartialSetAsync();
			loadingControlRanking.Start();
		}

		/// <summary>
		/// The Enter key path calls search without starting the spinner that the button starts.
		/// </summary>
		private void buttonSearch_Click(object sender, RoutedEventArgs e)
		{
			loadingControlSearch.Start();
			search();
		}

		private void hyperLinkMoreSearch_Click(object sender, RoutedEventArgs e)
		{
			trackedScenariosSearch.LoadNextPartialSetAsync();
			loadingControlSearch.Start();
		}

		private void hyperLinkRefreshSearch_Click(object sender, RoutedEventArgs e)
		{

		}
		
		/// <summary>
		/// Switches to the search tab, then sends the text box contents as the search option with
		/// no ordering; an empty box is sent as is.
		/// </summary>
		private void search()
		{
			tabControl1.SelectedItem = tabItemSearch;
			var context = ODataServiceFactory.Create();
			var query = context.Scenario.AddQueryOption("search", textBoxQuery.Text);
			if (IsBoardSearch)
			{
				query = query.AddQueryOption("board", "true");
			}
			trackedScenariosSearch = new DataServiceCollection<ServiceReference3.Scenario>();
			trackedScenariosSearch.LoadCompleted += new EventHandler<LoadCompletedEventArgs>(trackedScenariosForSearch_LoadCompleted);
			trackedScenariosSearch.LoadAsync(query);
		}

		private void textBoxQuery_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			if (e.Key == System.Windows.Input.Key.Enter)
			{
				search();
			}
		}

		private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The event can be raised while the tab control field is still null, so the check
			// keeps the handler from dereferencing it.
			if (tabControl1 != null)
			{
				if (tabControl1.SelectedItem == tabItemNew)
				{
					// The newest list is loaded only on first selection; later reloads go through
					// the refresh link.
					if (trackedScenariosNew == null)
					{
						/*新着*/
						var context = ODataServiceFactory.Create();
						var query = context.Scenario;
						if (IsBoardSearch)
						{
							query = query.AddQueryOption("board", "true");
						}
						var orderQuery = query.OrderByDescending(p => p.LastUpdate);
						trackedScenariosNew = new DataServiceCollection<ServiceReference3.Scenario>();
						trackedScenariosNew.LoadCompleted += new EventHandler<LoadCompletedEventArgs>(trackedScenariosForNew_LoadCompleted);
						trackedScenariosNew.LoadAsync(orderQuery);
					}
				}
				else if (tabControl1.SelectedItem == tabItemLocal)
				{
					// Unlike the other tabs, the device list is rebuilt from storage on every
					// selection.
					LoadLocalScenarioAsync();
				}
				else if (tabControl1.SelectedItem == tabItemOriginal)
				{
					if (!isLoadOriginal)
					{
						isLoadOriginal = true;
						// Passing this makes the control the callback target, and the result
						// arrives through SetServiceData.
						UserDataManager.QuestNotesClient.GetScenarioFromUserIdAsync(UserDataManager.UserToken, UserDataManager.User.Id, this);
					}
				}
			}
		}

		/// <summary>
		/// 端末に保存されているパッケージの一覧を取得し表示する。
		/// 端末にパッケージがない場合は非同期通信はしない。
		/// </summary>
		public async void LoadLocalScenarioAsync()
		{
			localScenario = new ObservableCollection<ServiceReference3.Scenario>();
			try
			{
				using (var iso = IsolatedStorageFile.GetUserStoreForApplication())
				{
					var list = new List<Task<ServiceReference1.Scenario>>();
					// Creating the root first lets GetDirectoryNames run on a device with no saved
					// packages yet.
					iso.CreateDirectory("scenario");
					var dirs = iso.GetDirectoryNames("scenario/*");
					foreach (var dir in dirs)
					{
						// Each subdirectory name is passed as a scenario id, and the requests run
						// together.
						list.Add(UserDataManager.QuestNotesClient.GetScenarioTaskAsync(dir));
					}
					// With no directories no request is made and the empty collection from above
					// is bound.
					if (list.Count() != 0)
					{
						var scenarios = await TaskEx.WhenAll(list);
						// After WhenAll every task has completed, so reading Result does not
						// block; items are converted to the type the other lists use.
						localScenario = list.Select(p => p.Result.Convert<ServiceReference1.Scenario, ServiceReference3.Scenario>()).ToObservableCollection();
						SetImageUrls(localScenario);
					}
				}
			}
			catch
			{
				NotifyChildWindow.ShowDialog("パッケージ一覧を読み込めませんでした。", Enums.NotifyChildWindowButton.OK, Enums.NotifyChildWindowType.Error);
			}
			// Runs after success or failure, so on error the list shows whatever localScenario
			// held.
			listBoxLocal.ItemsSource = localScenario;
			loadingControlLocal.Stop();
		}

		public void SetServiceData(IEnumerable<ServiceReference1.Scenario> data)
		{
			// Converted to the list item type so SetImageUrl can run on the own scenarios as on
			// the other tabs.
			var converted = data.Select(p => p.Convert<ServiceReference1.Scenario, ServiceReference3.Scenario>()).ToList();
			SetImageUrls(converted);
			listBoxOriginal.ItemsSource = converted;
			loadingControlOriginal.Stop();
		}

		private async void buttonAddLocal_Click(object sender, RoutedEventArgs e)
		{
			var picker = new OpenFileDialog();
			picker.Filter = "QNPackage (*.qnp)|*.qnp";
			if (picker.ShowDialog() == true)
			{
				var packager = new ScenarioPackager();
				var id = await packager.LoadPackageAsync(picker.File.OpenRead());
				// An empty or null id from the packager means no package was loaded, and nothing
				// is added.
				if (!string.IsNullOrEmpty(id))
				{
					AddLocalScenarioAsync(id);
				}
			}
		}

		private async void AddLocalScenarioAsync(string id)
		{
			this.loadingControlLocal.Start();
			try
			{
				var scenario = await UserDataManager.QuestNotesClient.GetScenarioTaskAsync(id);
				if (scenario != null)
				{
					var converted = scenario.Convert<ServiceReference1.Scenario, ServiceReference3.Scenario>();
					// Adding to the observable collection updates the device list in place,
					// without rebinding.
					localScenario.Add(converted);
				}
			}
			catch
			{
				NotifyChildWindow.ShowDialog("パッケージを読み込めませんでした。", Enums.NotifyChildWindowButton.OK, Enums.NotifyChildWindowType.Error);
			}
			this.loadingControlLocal.Stop();
		}
	}

}
