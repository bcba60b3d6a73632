/*
 * Cart for a shop visit. Double-clicking a row in the buy list removes it, dropping on the sell
 * list adds items there, and each change updates the shown totals and the money the character
 * would end with. OK checks the money, removes sold items from the character, changes Money
 * locally and sends the deal to the server in the background. Cancel moves every row in the sell
 * list back to the item window. Both lists are read through GetItems, which flattens each row's
 * StackItems, so ids and prices count every stacked item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// ショップで購入・売却するアイテムを入れるカートのウィンドウです。
    /// 購入はショップウィンドウからのダブルクリック、売却はアイテムウィンドウからのドロップで入ります。
    /// </summary>
    public partial class ShopCartWindow : FloatableWindow, IViewer
    {
        private ShopType shopType;

        public ShopCartWindow()
        {
            InitializeComponent();
            // Starting position on the parent canvas, in pixels from the top and left.
            Canvas.SetTop(this, 100);
            Canvas.SetLeft(this, 200);
            this.itemListboxBuy.PriceMode = PriceMode.Buy;
            this.itemListboxSell.PriceMode = PriceMode.Sell;
            this.itemListboxBuy.DoubleClick += new MouseButtonEventHandler(itemListboxBuy_DoubleClick);
            this.itemListboxSell.DropToListbox += new Microsoft.Windows.DragEventHandler(itemListboxSell_DropToListbox);
            this.Loaded += new RoutedEventHandler(ShopCartWindow_Loaded);
        }

        /// <summary>
        /// ショップの種類です。購入のみ・売却のみの場合は使わない側を隠します。
        /// </summary>
        public ShopType ShopType
        {
            get { return shopType; }
            set
            {
                shopType = value;
                // A Sell shop hides the buy side, a Buy shop hides the sell side, and any other
                // ShopType shows both.
                var buy = value == ShopType.Sell ? Visibility.Collapsed : Visibility.Visible;
                var sell = value == ShopType.Buy ? Visibility.Collapsed : Visibility.Visible;
                this.textBlockBuyHeader.Visibility = this.itemListboxBuy.Visibility = this.textBlockPriceBuy.Visibility = buy;
                this.textBlockSellHeader.Visibility = this.itemListboxSell.Visibility = this.textBlockPriceSell.Visibility = sell;
            }
        }

        /// <summary>
        /// 購入するアイテムのIDです。
        /// </summary>
        public IEnumerable<string> BuyList
        {
            // ToList takes a snapshot, so the returned ids do not follow later changes to the
            // list.
            get { return GetItems(this.itemListboxBuy).Select(p => p.Id).ToList(); }
        }

        /// <summary>
        /// 売却するキャラクターアイテムのIDです。
        /// </summary>
        public IEnumerable<string> SellList
        {
            get { return GetItems(this.itemListboxSell).Select(p => p.Id).ToList(); }
        }

        private static IEnumerable<CharacterItem> GetItems(ItemListBoxControl listBox)
        {
            // Each row may hold several stacked items; SelectMany expands them, so a stack of 3
            // contributes 3 ids and 3 prices.
            return listBox.listBoxItems.Items.Cast<ItemListBoxItemControl>().SelectMany(p => p.StackItems);
        }

        private int PriceBuy
        {
            get { return GetItems(this.itemListboxBuy).Sum(p => p.Price); }
        }

        // 売却は価格の半分（ItemListBoxItemControl の表示と同じ）
        private int PriceSell
        {
            // Integer division truncates per item: two items priced 5 sell for 2 + 2 = 4, not 5.
            get { return GetItems(this.itemListboxSell).Sum(p => p.Price / 2); }
        }

        /// <summary>
        /// 購入合計を表示しなおします。
        /// </summary>
        public void RefreshPriceBuy()
        {
            this.textBlockPriceBuy.Text = this.PriceBuy + " L";
            RefreshMoney();
        }

        public void RefreshPriceSell()
        {
            this.textBlockPriceSell.Text = this.PriceSell + " L";
            RefreshMoney();
        }

        private void RefreshMoney()
        {
            int money = UserDataManager.UsingCharacter.PlayerCharacter.Money;
            // Example: 100 L held, buying 30 and selling 10 shows 100 L → 80 L.
            this.textBlockMoney.Text = string.Format("所持金：{0} L → {1} L", money, money - this.PriceBuy + this.PriceSell);
        }

        void ShopCartWindow_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshMoney();
        }

        void itemListboxBuy_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Removes the selected row from the buy side; nothing happens when no row is selected.
            var selected = this.itemListboxBuy.SelectedItem;
            if (selected != null)
            {
                this.itemListboxBuy.listBoxItems.Items.Remove(selected);
                RefreshPriceBuy();
            }
        }

        void itemListboxSell_DropToListbox(object sender, Microsoft.Windows.DragEventArgs e)
        {
            // The list handles the drop itself; this only updates the sell total.
            RefreshPriceSell();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Positive when selling earns more than buying costs. Example: sell 40 and buy 100
            // gives -60, which is refused when Money is below 60.
            int changeMoney = this.PriceSell - this.PriceBuy;
            var player = UserDataManager.UsingCharacter.PlayerCharacter;
            // The check comes before any change, so a refused deal leaves items and money as they
            // were.
            if (player.Money + changeMoney < 0)
            {
                NotifyChildWindow.ShowDialog("所持金が足りません。", Enums.NotifyChildWindowButton.OK, Enums.NotifyChildWindowType.Caution, null);
                return;
            }

            // The id collections are built now, so the worker sends the cart as it was when OK was
            // pressed.
            var buyIds = this.BuyList.ToObservableCollection<string>();
            var sellIds = this.SellList.ToObservableCollection<string>();
            // ToList snapshots the sell items before each one is removed from the character's item
            // collection.
            foreach (var item in GetItems(this.itemListboxSell).ToList())
            {
                UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Remove(item);
            }
            // Money changes on the client at once, before the server call is even queued.
            player.Money += changeMoney;
            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.CharacterDealShopAsync(UserDataManager.UserToken, buyIds, sellIds, changeMoney);
            }, false);
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // 売却に入れたアイテムはアイテムウィンドウに戻す
            foreach (var control in this.itemListboxSell.listBoxItems.Items.Cast<ItemListBoxItemControl>().ToList())
            {
                this.itemListboxSell.listBoxItems.Items.Remove(control);
                control.PriceMode = PriceMode.None;
                MainPage.GetMainViewControl().ItemWindow.AddItem(control);
                MainPage.GetMainViewControl().ItemWindow.GiveBackToCharacter(control);
            }
            // Only the sell side is returned; rows on the buy side are simply left behind.
            this.DialogResult = false;
        }

        /// <summary>
        /// イベントの中断で閉じます。
        /// </summary>
        public void Break()
        {
            // Only closes: it neither sends a deal nor returns the sell items as Cancel does.
            this.Close();
        }
    }
}
