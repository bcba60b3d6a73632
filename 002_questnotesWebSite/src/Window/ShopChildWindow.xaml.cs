/*
 * Shows a filterable list of shop items whose IDs the caller puts in ItemIdList before the window
 * loads. On Loaded, IDs without the "local:" prefix are fetched from the service asynchronously.
 * EndLoadItems then resolves local IDs through ServiceDataManager, keeps shop-allowed server
 * items, and adds each to both ItemList and the list box. The type combo box rebuilds the list box
 * from ItemList, and a double-click copies the selected item into the parent ShopCartWindow's buy
 * list.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using questnotesWebSite.Controls;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Extend;
using Microsoft.Windows;
using questnotesWebSite.Utility;
using QuestNotesCommon.Enums;
using ItemType = questnotesWebSite.Enums.ItemType;

namespace questnotesWebSite.Window
{
    public partial class ShopChildWindow : FloatableWindow
    {
        /// <summary>
        /// Read only in the Loaded handler, so it must be filled before the window loads.
        /// </summary>
        public List<string> ItemIdList { get; set; }
        /// <summary>
        /// Full unfiltered list; the list box is rebuilt from it on each filter change.
        /// </summary>
        private List<CharacterItem> ItemList { get; set; }

        public ShopChildWindow()
        {
            ItemList = new List<CharacterItem>();

            Canvas.SetTop(this, 100);
            Canvas.SetLeft(this, 520);
            InitializeComponent();

            ItemIdList = new List<string>();
            //窗口加载完成
            this.Loaded += ShopChildWindow_Loaded;
            this.comboBoxType.MouseEnter += new MouseEventHandler(comboBoxType_MouseEnter);

            //初始化带物品列表
            itemListbox.listBoxDropTarget.AllowedSourceEffects = Microsoft.Windows.DragDropEffects.Copy; //设置只允许物品复制 不允许排列顺序移动
            itemListbox.listBoxDropTarget.IsAllowRearrange = false; //不允许Drop 排序
            //放下情况下的事件
            itemListbox.DropToListbox += itemListbox_DropToListbox;
            //双击情况下的事件
            itemListbox.DoubleClick += itemListbox_DoubleClick;

            //下拉框初始化
            setCombobox();
        }

        private void comboBoxType_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText("アイテムを種類別に表示できます。");
        }

        void itemListbox_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (itemListbox.SelectedItem != null)
            {
                var item = itemListbox.SelectedItem.CastCharacterItem();
                // The parent window is assumed to be a ShopCartWindow; its buy list receives the
                // item and its price total is recomputed.
                ShopCartWindow window = this.ParentWindow as ShopCartWindow;
                window.itemListboxBuy.AddItem(item);
                window.RefreshPriceBuy();
            }
        }

        /// <summary>
        ///     初始化物品类型下拉列表
        /// </summary>
        private void setCombobox()
        {
            // "All" sits at index 0, which comboBoxType_SelectionChanged treats as no filter; item
            // types are appended after it.
            comboBoxType.Items.Add("All");
            comboBoxType.SelectedIndex = 0;
        }

        void itemListbox_DropToListbox(object sender, Microsoft.Windows.DragEventArgs e)
        {
            e.Handled = true;
        }

        void ShopChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //表示当前物品列表有内容要进行加载
            if (ItemIdList.Count != 0)
            {
                loadingControl1.Start();
                // Deferred query: Count() and ToObservableCollection each enumerate ItemIdList
                // again.
                var itemIds = ItemIdList.Where(p => !p.StartsWith("local:"));
                //服务器物品
                if (itemIds.Count() != 0)
                {
                    AsyncUtility.DispatcherBeginInvoke(() =>
                        UserDataManager.QuestNotesClient.GetCharacterItemsAsync(itemIds.ToObservableCollection(),
                            new Action<IEnumerable<CharacterItem>>(EndLoadItems)));
                }
                else
                {
                    // Every ID is local, so no server call is made; passing null works because
                    // items is read only for server IDs.
                    EndLoadItems(null);
                }
            }
            else
            {
                loadingControl1.Stop();
            }
        }

        void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            this.Title = e.Result;

        }

        /// <summary>
        ///     完成物品列表内容加载的方法
        /// </summary>
        /// <param name="items">物品列表</param>
        private void EndLoadItems(IEnumerable<CharacterItem> items)
        {
            loadingControl1.Stop();

            // Entries are added in ItemIdList order; an ID listed twice is added twice.
            foreach (var data in ItemIdList)
            {
                CharacterItem characterItem = new CharacterItem();

                //如果是自定义物品
                if (data.StartsWith("local:"))
                {
                    characterItem.Id = data;
                    characterItem.Item = ServiceDataManager.GetItem(data);
                    ItemList.Add(characterItem);
                    AddItem(characterItem);
                }
                //不是自定义物品
                else
                {
                    characterItem = items.Where(p => p.Id == data).FirstOrDefault();
                    // IDs the service did not return are dropped, as are items barred from the
                    // shop by the item itself or, when present, by its series.
                    if (characterItem != null && characterItem.Item.CanOnShop && (characterItem.ItemSeries == null || characterItem.ItemSeries.CanOnShop))
                    {

                        ItemList.Add(characterItem);
                        AddItem(characterItem);
                    }
                }
            }
        }


        /// <summary>
        ///  向itemsContainer中添加物品项目
        /// </summary>
        public void AddItem(CharacterItem item)
        {
            itemListbox.AddItem(item);

            // Each item type is added to the combo box the first time it appears and is never
            // removed.
            if (!comboBoxType.Items.Contains(item.Item.ItemType))
            {
                comboBoxType.Items.Add(item.Item.ItemType);

            }
        }

        /// <summary>
        ///  下拉列表改变事件
        /// </summary>
        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            itemListbox.Clear();

            if (comboBoxType.SelectedIndex == 0)
            {
                foreach (var item in ItemList)
                {
                    AddItem(item);
                }
            }
            else
            {
                // Index 0 holds the string "All", which the ItemType cast here could not take, so
                // that case is handled in the branch above.
                foreach (var item in ItemList.Where(p => p.Item.ItemType == (ItemType)comboBoxType.SelectedItem))
                {
                    AddItem(item);
                }
            }
        }
    }
}
