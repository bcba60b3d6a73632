/*
 * Edits the item list of a shop command. On load it fetches a character item for every stored item
 * id and shows them as id/name rows in a list box. It also chooses between variable mode and list
 * mode, depending on whether a collection variable id is set. The user adds rows through the data
 * selector, deletes rows and moves them up or down, and each of these changes only the observable
 * list. DataReflect then writes the row ids back to the command in on-screen order, but only after
 * the initial load has succeeded.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;


using questnotesWebSite.Data;
using SQW = questnotesWebSite;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Command;


namespace questnotesWebSite.Controls.CommandControl
{

	public partial class ShopCommandControl : CommandControlBase
	{
		/// <summary>
		/// One list box row. Only Id is written back to the command; Name is for display.
		/// </summary>
		public class IdNameSet
		{
			public string Name
			{
				get;
				set;
			}


			public string Id
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Becomes the list box's ItemsSource in the Loaded handler, so its order is the order
		/// DataReflect saves.
		/// </summary>
		private ObservableCollection<IdNameSet> idNameList = new ObservableCollection<IdNameSet>();
		/// <summary>
		/// Becomes true only after every initial fetch succeeds.
		/// </summary>
		private bool itemsLoaded = false;
		public ShopCommandControl()
		{
			InitializeComponent();
			this.Loaded += ShopCommandControl_Loaded;
			global::questnotesWebSite.Utility.ItemCollectionBinder.BindWithLabeledEenumConverter<global::questnotesWebSite.Command.ShopType>(comboBoxType);


		}
		private void ShopCommandControl_Loaded(object sender, global::System.Windows.RoutedEventArgs e)
		{

			// The preview data must be a ShopCommand; otherwise the cast yields null and reading
			// ItemIdList throws.
			ShopCommand shopCommand = this.EditableDataPreview as ShopCommand;

			List<Task<ServiceReference1.CharacterItem>> taskList = new List<Task<global::questnotesWebSite.ServiceReference1.CharacterItem>>();
			global::System.Threading.Tasks.Task<SQW.ServiceReference1.CharacterItem> task;
			// One task per stored id, in list order, collected before anything is awaited. A
			// duplicate id gives a duplicate row.
			foreach (string itemId in shopCommand.ItemIdList)
			{
				
				task = questnotesWebSite.Manager.ServiceDataManager.GetCharacterItemTask(itemId);
				taskList.Add(task);
			}

			
			
		
			// Not awaited, so the list is bound and the mode chosen at once. Rows appear together
			// once every fetch finishes.
			ShowAsync(taskList);
	



			listBoxItem.ItemsSource = this.idNameList;
	




			// Setting IsChecked raises the matching Checked handler, which shows the panels for
			// that mode.
			if (!string.IsNullOrEmpty(shopCommand.ItemIdCollectionVariableId))
			{
				this.radioButtonVariable.IsChecked = true;
			}
			else
			{
				this.radioButtonList.IsChecked = true;
			}


		}
	
		private async void ShowAsync(List<Task<ServiceReference1.CharacterItem>> taskList)
		{

			try
			{
				// WhenAll returns results in task order, so rows keep the stored id order. If any
				// fetch fails, the catch adds no rows and itemsLoaded stays false, so DataReflect
				// leaves the stored ids unchanged.
				SQW.ServiceReference1.CharacterItem[] charcterItemArr = await TaskEx.WhenAll(taskList);


				foreach (SQW.ServiceReference1.CharacterItem charcterItem in charcterItemArr)
				{
					SQW.Interface.IDetailData detailData = charcterItem;
					global::questnotesWebSite.Controls.CommandControl.ShopCommandControl.IdNameSet idNameSet = new IdNameSet();
					idNameSet.Id = detailData.Id;
					idNameSet.Name = detailData.Name;
					this.idNameList.Add(idNameSet);
				}
				this.itemsLoaded = true;
			}
			catch (global::System.Exception)
			{
			}
			finally
			{
				// Runs on success and on failure, so the loading indicator always stops.
				this.loadingControl1.Stop();
			}
		}
		/// <summary>
		/// Replaces ItemIdList with the ids in their current on-screen order once the items have loaded. Names are not stored.
		/// </summary>
		public override void DataReflect()
		{
			// Clearing before the load ends would replace the stored ids with an empty or partial
			// list.
			if (!this.itemsLoaded)
			{
				return;
			}
			ShopCommand data = this.EditableDataPreview as ShopCommand;
			data.ItemIdList.Clear();

			foreach (IdNameSet set in idNameList)
			{
				data.ItemIdList.Add(set.Id);
			}
		}

		private void buttonDelete_Click(object sender, global::System.Windows.RoutedEventArgs e)
		{
			object item = this.listBoxItem.SelectedItem;
			if (item != null)
			{
				// Example: with rows A,B,C, deleting index 0 leaves B,C and reselects index 0 (B).
				// Deleting index 2 leaves a count of 2, which is not greater than 2, so nothing is
				// selected.
				int index = this.listBoxItem.SelectedIndex;
				this.idNameList.RemoveAt(index);

				if (this.listBoxItem.Items.Count > index)
				{
					listBoxItem.SelectedIndex = index;
				}
			}

		}
		private void buttonAdd_Click(object sender, global::System.Windows.RoutedEventArgs e)
		{

			// In local mode the selected id is used; otherwise the typed text is taken as the id.
			if (this.dataSelectorControl1.IsLocal)
			{
				if (!string.IsNullOrEmpty(this.dataSelectorControl1.SelectedItemId))
				{
					AddItemIdAndNameToListAsync(this.dataSelectorControl1.SelectedItemId);
				}
			}
			else
			{

				if (!string.IsNullOrEmpty(this.dataSelectorControl1.TextBoxText))
				{
					AddItemIdAndNameToListAsync(this.dataSelectorControl1.TextBoxText);
				}
			}
		}

		/// <summary>
		/// The caller does not await this method, so each add appends when its own fetch completes.
		/// The row id is the argument and the name comes from the fetched item.
		/// </summary>
		private async void AddItemIdAndNameToListAsync(string itemId)
		{
			ServiceReference1.CharacterItem charcterItem = await SQW.Manager.ServiceDataManager.GetCharacterItemTask(itemId);
			SQW.Interface.IDetailData detailData = charcterItem;
			global::questnotesWebSite.Controls.CommandControl.ShopCommandControl.IdNameSet idNameSet = new IdNameSet();
			idNameSet.Id = itemId;
			idNameSet.Name = detailData.Name;
			this.idNameList.Add(idNameSet);
		}
		private void radioButtonList_Checked(object sender, global::System.Windows.RoutedEventArgs e)
		{
			this.stackPanelId.Visibility = global::System.Windows.Visibility.Collapsed;
			this.stackPanelList.Visibility = global::System.Windows.Visibility.Visible;
			this.dataSelectorControl1.Visibility = global::System.Windows.Visibility.Visible;

		}
		private void radioButtonVariable_Checked(object sender, global::System.Windows.RoutedEventArgs e)
		{
			this.stackPanelId.Visibility = global::System.Windows.Visibility.Visible;
			this.stackPanelList.Visibility = global::System.Windows.Visibility.Collapsed;
			this.dataSelectorControl1.Visibility = global::System.Windows.Visibility.Collapsed;
		}

		/// <summary>
		/// True moves the selected row up, false moves it down, by swapping it with its neighbour
		/// and moving the selection along. Example: rows A,B,C with index 1 selected and moving up
		/// give B,A,C with index 0 selected. Nothing happens at the top when moving up, at the
		/// bottom when moving down, or with fewer than two rows.
		/// </summary>
		void MoveItem(bool upOrDown)
		{

			// リストで項目が選択されていて、項目が複数ある場合
			if (this.listBoxItem.SelectedIndex != -1 && this.listBoxItem.Items.Count > 1)
			{
				IdNameSet set = new IdNameSet();

				// カーソル訂正
				int selectedIndex = this.listBoxItem.SelectedIndex;
				// STEP 0-1: 上へボタンで移動する場合
				if (upOrDown)
				{
					// STEP 0-2: 選択カーソルが一番上でない場合、
					if (selectedIndex != 0)
					{
						// STPE 0-3: 一つ上の項目情報をサーチ
						set = this.idNameList[selectedIndex - 1];
						// STPE 0-4: 選択メニューより一つ上の項目を、選択項目で上書き
						this.idNameList[selectedIndex - 1] = this.idNameList[selectedIndex];
						// STPE 0-5: 選択項目に一つ上の項目情報で上書き
						this.idNameList[selectedIndex] = set;

						// STEP 0-6 選択カーソルを一つ上へ移動
						this.listBoxItem.SelectedIndex = selectedIndex - 1;
					}
				}
				// STEP 1-1 下へボタンで移動する場合
				else
				{
					// STEP 1-2: 選択カーソルが一番下以外の場合
					if (selectedIndex != this.listBoxItem.Items.Count - 1)
					{
						// STPE 1-3: 一つ下項目情報をサーチ
						set = this.idNameList[selectedIndex + 1];
						// STPE 1-4: 選択メニューより一つ下の項目を、選択項目で上書き
						this.idNameList[selectedIndex + 1] = this.idNameList[selectedIndex];
						// STPE 1-5: 選択項目に一つ下の項目情報で上書き
						this.idNameList[selectedIndex] = set;
						// STEP 1-6 選択カーソルを一つ下へ移動
						this.listBoxItem.SelectedIndex = selectedIndex + 1;
					}
				}
			}
		}

		private void upButton_Click(object sender, global::System.Windows.RoutedEventArgs e)
		{
			MoveItem(true);
		}

		private void downButton_Click(object sender, global::System.Windows.RoutedEventArgs e)
		{
			MoveItem(false);
		}


	}
}
