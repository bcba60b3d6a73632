/*
 * Shows database entries in three views: a local tree, a basic tree loaded once from the server,
 * and a custom search list with paging. The trees are built from groupings that DatabaseController
 * returns: each group becomes a header node holding one label per item. New or changed items are
 * merged in by group key and Id, so an item is updated in place or moved to its new group. Edits,
 * deletes and searches are handed to DatabaseController, which must be assigned before the control
 * loads because both Loaded handlers use it. Users who are not administrators lose the new and
 * delete buttons.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Linq;
using questnotesWebSite.Interface;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls.Master
{
    public partial class DatabaseControl : UserControl
    {
        /// <summary>
        /// Componentを初期化します。
        /// </summary>
        public DatabaseControl()
        {
            // 初期化
            this.InitializeComponent();

            // DatabaseControl_Loaded reads DatabaseController, so the property has to be set
            // before the control raises Loaded.
            this.Loaded += new RoutedEventHandler(DatabaseControl_Loaded);

            // Double-clicking an entry in the custom search list opens the editor for that entry.
            this.listBoxCustom.DoubleClick += new MouseButtonEventHandler(listBoxCustom_DoubleClick);

        }

        void listBoxCustom_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            IDetailData vm = this.listBoxCustom.SelectedItem as IDetailData;

            // vm is null when nothing is selected or when the selected object does not implement
            // IDetailData, and then nothing happens.
            if (vm != null)
            {
                // The second argument is always true here; buttonNew_Click and control_DoubleClick
                // pass true only when a tab other than the local one is selected.
                DatabaseController.ShowEditWindow(vm, true);
            }
        }

        /// <summary>
        /// DatabaseController
        /// </summary>
        public DatabaseController DatabaseController { get; set; }

        /// <summary>
        /// ロードされたばかりの実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DatabaseControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Items the controller reports as added are merged into the basic tree through
            // AddNewData.
            DatabaseController.Added += new EventHandler<Extend.EventArgs<IDetailData>>(DatabaseController_Added);
            if (!DatabaseController.IsVisibleLocal)
            {
                tabItemLocal.Visibility = Visibility.Collapsed;
                // Selecting the basic tab raises SelectionChanged, which starts LoadBasicAsync, so
                // basic data loads at once when the local tab is hidden.
                tabControl1.SelectedItem = tabItemBasic;
            }
        }

        /// <summary>
        /// サーバーデータが作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DatabaseController_Added(object sender, Extend.EventArgs<IDetailData> e)
        {
            AddNewData(e.Value);
        }

        /// <summary>
        /// 新規作成ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            // True whenever the local tab is not the selected tab; null is passed as the data
            // because this is the new-item button.
            bool isLocal = tabControl1.SelectedItem != tabItemLocal;
            DatabaseController.ShowEditWindow(null, isLocal);
        }

        /// <summary>
        /// タブの選択が変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The check keeps the handler from using tabControl1 if SelectionChanged is raised
            // before the field is assigned.
            if (tabControl1 != null)
            {
                if (tabControl1.SelectedItem == tabItemBasic)
                {
                    LoadBasicAsync();
                }
            }
        }

        /// <summary>
        /// Set when the load starts, so switching to the basic tab again while a load is pending
        /// does not start a second load.
        /// </summary>
        bool isLoadedBasic = false;
        /// <summary>
        /// Basicを読み込みます。
        /// </summary>
        private async void LoadBasicAsync()
        {
            if (!isLoadedBasic)
            {
                isLoadedBasic = true;
                this.loadingControlBasic.Start();
                IEnumerable<IDetailData> results;
                try
                {
                    results = await DatabaseController.SearchBasicAsync();
                }
                catch
                {
                    // A failed load is tried again when the basic tab is selected again.
                    isLoadedBasic = false;
                    // The flag is reset before the exception is rethrown, and the rethrow lets the
                    // exception leave this async void method.
                    throw;
                }
                // setGroupData appends nodes without clearing, so the isLoadedBasic flag is what
                // keeps the basic tree from being filled twice.
                this.setGroupData(treeViewBasic, DatabaseController.Grouping(results));
                this.loadingControlBasic.Stop();
            }
        }

        /// <summary>
        /// 新しいデータを追加
        /// </summary>
        /// <param name="data"></param>
        public void AddNewData(IDetailData data)
        {
            // Posts a system message to the chat window naming the registered item.
            MainPage.GetMainViewControl().ChatChildWindow.AddContent("", data.Name + "を登録しました。", Enums.SystemColors.System, null);

            // Only the basic tree is updated here; the local tree is changed through
            // AddNewDataToLocal.
            addNewDataToTree(data, this.treeViewBasic);
        }

        /// <summary>
        /// 新規作成データを制御に追加
        /// </summary>
        /// <param name="data"></param>
        private void addNewDataToTree(IDetailData data, TreeView treeView)
        {
            bool isCreated = false;
            // The group node is found by comparing each header's text with the item's group key,
            // and the first match wins.
            TreeViewItem groupNode = treeView.Items.Where(p => p is TreeViewItem && (p as TreeViewItem).Header.ToString() == DatabaseController.GetGroupKey(data))
                                                    .Select(p => p as TreeViewItem).FirstOrDefault();
            if (groupNode != null)
            {
                // Cast assumes every child of a group node is a DatabaseLabel, as addItemNode
                // creates them.
                DatabaseLabel nodeLabel = groupNode.Items.Cast<DatabaseLabel>().Where(p => p.Data.Id == data.Id).FirstOrDefault();

                if (nodeLabel != null)
                {
                    //上書き再作成されました。
                    DatabaseLabel label = nodeLabel;
                    // An existing label in the same group is updated in place; its text becomes
                    // Name, while addItemNode uses ToString().
                    label.Data = data;
                    label.Content = data.Name;
                    isCreated = true;
                }
            }
            else
            {
                //新規グループの作成
                TreeViewItem node = new TreeViewItem();
                node.Header = DatabaseController.GetGroupKey(data);
                // New groups are appended at the end of the tree, not inserted in sorted order.
                treeView.Items.Add(node);
                groupNode = node;
            }
            if (!isCreated)
            {
                // Removes the item's old label from every group. Example: Id 5 sat under group "A"
                // and its key is now "B", so group "B" is found or created, no label with Id 5 is
                // found there, this loop drops Id 5 from "A", and the item is added under "B".
                foreach (var p in treeView.Items)
                {
                    TreeViewItem node = (TreeViewItem)p;
                    DatabaseLabel nodeLabel = node.Items.Cast<DatabaseLabel>().Where(c => c.Data.Id == data.Id).FirstOrDefault();

                    if (nodeLabel != null)
                    {
                        node.Items.Remove(nodeLabel);
                    }
                }

                // groupNode is never null here, because it was either found above or created in
                // the else branch.
                this.addItemNode(groupNode, data);
            }
        }

        /// <summary>
        /// 項目追加
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="item"></param>
        private void addItemNode(TreeViewItem parentNode, IDetailData item)
        {
            //制御の作成
            DatabaseLabel control = new DatabaseLabel();

            //制御の追加
            control.Content = item.ToString();
            // Data is what the click handlers read and what addNewDataToTree matches by Id.
            control.Data = item;

            //イベントの登録
            control.DoubleClick += new MouseButtonEventHandler(control_DoubleClick);
            // Right-click release opens the detail window for this label.
            control.MouseRightButtonDown += new MouseButtonEventHandler(control_MouseRightButtonDown);
            control.MouseRightButtonUp += new MouseButtonEventHandler(control_MouseRightButtonUp);

            //ツリー項目の追加
            parentNode.Items.Add(control);
        }

        /// <summary>
        /// 右クリックで離すと
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void control_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            DatabaseLabel label = sender as DatabaseLabel;
            IDetailData data = label.Data;
            if (data != null)
            {
                // The detail window is built around the label's data and shown as a floatable
                // window.
                DetailChildWindow child = new DetailChildWindow(data);

                //ウィンドウの表示
                WindowManager.ShowFloatableWindowForDetail(child);
            }
        }

        /// <summary>
        /// 右クリックを押すと
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void control_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press as handled stops it from bubbling on to parent elements such as
            // the enclosing TreeViewItem.
            e.Handled = true;
        }

        /// <summary>
        /// ダブルクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void control_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Same rule as buttonNew_Click: true when a tab other than the local tab is selected.
            bool isLocal = tabControl1.SelectedItem != tabItemLocal;
            DatabaseLabel control = sender as DatabaseLabel;

            if (control.Data != null)
            {
                DatabaseController.ShowEditWindow(control.Data, isLocal);
            }
        }

        /// <summary>
        /// 削除ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            IDetailData vm = this.listBoxCustom.SelectedItem as IDetailData;

            if (vm != null)
            {
                // The list is not changed here, so the deleted item stays visible until the list
                // is reloaded.
                DatabaseController.Delete(vm);
            }
        }

        /// <summary>
        /// データがブートされたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Stops the custom-list loading indicator, because no search has been started yet.
            loadingControlCustom.Stop();
            //管理者以外は削除と新規を非表示
            if (UserDataManager.User.UserType != ServiceReference1.UserType.Administrator)
            {
                // Hides the delete and new buttons for every user type except Administrator.
                buttonDelete.Visibility = Visibility.Collapsed;
                buttonNew.Visibility = Visibility.Collapsed;
            }

            //ローカルデータ
            RefreshLocalData();
        }

        /// <summary>
        /// ローカル再データを再適用します。
        /// </summary>
        public void RefreshLocalData()
        {
            // The tree must be cleared first, because setGroupData only appends.
            treeViewLocal.Items.Clear();
            // LoadLocal is called synchronously, and its result is grouped by the controller
            // before the tree is built.
            IEnumerable<IGrouping<string, IDetailData>> grouopData = DatabaseController.Grouping(DatabaseController.LoadLocal());
            setGroupData(this.treeViewLocal, grouopData);
        }

        /// <summary>
        /// グループ化されたデータをツリーに設定します。
        /// </summary>
        /// <param name="grouopData"></param>
        private void setGroupData(TreeView treeView, IEnumerable<IGrouping<string, IDetailData>> grouopData)
        {
            foreach (var p in grouopData)
            {
                TreeViewItem node = new TreeViewItem();
                // Groups appear in the order the grouping yields them; only the items inside a
                // group are sorted.
                node.Header = p.Key.ToString();
                treeView.Items.Add(node);
                // Items inside each group are sorted by Name before their labels are added.
                foreach (var item in p.OrderBy(p1 => p1.Name).ToList())
                {
                    this.addItemNode(node, item);
                }
            }
            // Every group node is expanded after filling, so all items show without the user
            // clicking.
            treeView.ExpandAll();
        }

        /// <summary>
        /// Localで選択したボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDeleteLocal_Click(object sender, RoutedEventArgs e)
        {

            // Selecting a group header yields a TreeViewItem, not a DatabaseLabel, so the cast
            // gives null and nothing is deleted.
            DatabaseLabel label = (this.treeViewLocal.SelectedItem as DatabaseLabel);
            if (label != null)
            {
                IDetailData data = label.Data;

                DatabaseController.DeleteLocal(data);
                // The item is deleted from the controller first, and then its label is taken out
                // of the tree.
                deleteChildTreeItem(label, this.treeViewLocal);
            }
        }

        /// <summary>
        /// Treeから削除
        /// </summary>
        /// <param name="selectedItem"></param>
        /// <param name="control"></param>
        private void deleteChildTreeItem(Extend.DoubleClickLabel selectedItem, TreeView treeView)
        {
            // The message is posted before the search, so it appears even when the label is not
            // found.
            MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "削除しました。", Enums.SystemColors.System, null);
            foreach (var p in treeView.Items)
            {
                TreeViewItem node = (TreeViewItem)p;
                foreach (var item in node.Items)
                {
                    if (item == selectedItem)
                    {
                        // The group node is kept even if this removal leaves it empty.
                        node.Items.Remove(selectedItem);
                        // The method returns right after the removal, which ends the loop over
                        // node.Items that was just modified.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 最近使ったローカルデータに追加します。
        /// </summary>
        /// <param name="item"></param>
        public void AddNewDataToLocal(IDetailData item)
        {
            // Uses the same merge as the basic tree, with no chat message.
            addNewDataToTree(item, this.treeViewLocal);
        }

        /// <summary>
        /// もっと詳しく読み込むボタンを押したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void hyperLinkMore_Click(object sender, RoutedEventArgs e)
        {
            loadingControlCustom.Start();

            IEnumerable<IDetailData> data = await DatabaseController.LoadNextPartial();

            // The returned page replaces the list's contents instead of being appended to them.
            this.listBoxCustom.ItemsSource = data;

            loadingControlCustom.Stop();

            // HasContinution is read after the load finishes, so the more link is shown only while
            // the controller reports more data.
            if (DatabaseController.HasContinution)
            {
                hyperLinkMore.Visibility = Visibility.Visible;
            }
            else
            {
                hyperLinkMore.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 検索ボタンを押すと
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void buttonSearch_Click(object sender, RoutedEventArgs e)
        {
            loadingControlCustom.Start();
            // Runs the search with the raw text box contents; the results replace the list, and
            // the more link follows HasContinution.
            IEnumerable<IDetailData> data = await DatabaseController.SearchCustom(textBoxSearch.Text);
            this.listBoxCustom.ItemsSource = data;
            loadingControlCustom.Stop();

            if (DatabaseController.HasContinution)
            {
                hyperLinkMore.Visibility = Visibility.Visible;
            }
            else
            {
                hyperLinkMore.Visibility = Visibility.Collapsed;
            }
        }
    }
}
