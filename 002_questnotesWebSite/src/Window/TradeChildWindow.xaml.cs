/*
 * Trade dialog between the player's character and one target. Opening registers it with
 * WindowManager and caps the money offer at the character's money; characters below level 5 cannot
 * offer items or money. Each side's order passes through canTrade, once from the OK button and
 * once from SetOrder for the target's offer, and the trade button is enabled only after both.
 * Closing without a true result returns offered items to the item window and, unless the target
 * cancelled, tells the server the invite is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Controls;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Window
{
	public partial class TradeChildWindow : FloatableWindowKeyboradControl
	{

        public bool IsCancelByTarget { get; set; }

        public bool IsSettedSide { get; set; }

        public String TargetId { get; set; }

        public String TargetName 
        {
            get
            {
                return textBlockTarget.Text;
            }
            set
            {
                textBlockTarget.Text = value;
            }
        }

        public TradeChildWindow()
        {
            InitializeComponent();

            IsSettedSide = false;
            Canvas.SetTop(this, 100);
            Canvas.SetLeft(this, 200);
            this.Closed += new EventHandler(TradeChildWindow_Closed);

            // Removed again in the Closed handler.
            WindowManager.Windows.Add(this);
            this.Loaded += new RoutedEventHandler(TradeChildWindow_Loaded);
            IsCancelByTarget = false;

            numericUpDownMoney.Minimum = 0;
            numericUpDownMoney.Maximum = UserDataManager.UsingCharacter.PlayerCharacter.Money;
        }

        void TradeChildWindow_Closed(object sender, EventArgs e)
        {
            WindowManager.Windows.Remove(this);
            // 成立しなければ出したアイテムはアイテムウィンドウに戻す
            if (DialogResult != true)
            {
                // ToList snapshots the items so they can be removed from the list box while
                // looping.
                foreach (var control in this.itemListBoxControlYour.listBoxItems.Items.Cast<ItemListBoxItemControl>().ToList())
                {
                    this.itemListBoxControlYour.listBoxItems.Items.Remove(control);
                    MainPage.GetMainViewControl().ItemWindow.AddItem(control);
                    MainPage.GetMainViewControl().ItemWindow.GiveBackToCharacter(control);
                }
            }
            // 自分から閉じた場合は、成立していなければ相手にキャンセルを通知する
            if (!IsCancelByTarget && DialogResult != true)
            {
                AsyncUtility.InvokeByWorker(() =>
                {
                    // Skipped when IsCancelByTarget is true, so no cancel is sent for a trade the
                    // target already cancelled.
                    UserDataManager.QuestNotesClient.CharacterCancelInviteAsync(UserDataManager.UserToken, TargetId, ServiceReference1.InviteType.Trade);
                }, false);
            }
        }

        void TradeChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            TutorialUtility.ShowTutorial("Trade");

            textBlockName.Text = UserDataManager.UsingCharacter.CharacterBase.Name;
            if (UserDataManager.UsingCharacter.CharacterBase.Level < 5)
            {
                itemListBoxControlYour.IsEnabled = false;
                numericUpDownMoney.IsEditable = false;
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Items and money are read on the UI thread before the service call is handed to a
            // worker.
            List<ServiceReference1.CharacterItem> items 
                = itemListBoxControlYour.listBoxItems.Items.Cast<ItemListBoxItemControl>().SelectMany(p => p.StackItems).ToList();
            int money = (int)numericUpDownMoney.Value;
            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.CharacterTradeOrderAsync(UserDataManager.UserToken, TargetId, items.Select(p => p.Id).ToObservableCollection(), money);
            
            }, false);

            // uIの固定
            OKButton.IsEnabled = false;
            numericUpDownMoney.IsEnabled = false;
            itemListBoxControlYour.IsEnabled = false;

            canTrade();
        }

        private void canTrade()
        {

            // IsSettedSide acts as a two-call latch: whichever of OK and SetOrder comes first sets
            // it, and the second enables trading, in either order.
            if (IsSettedSide)
            {
                // トレード可
                buttonTrade.IsEnabled = true;
            }
            else
            {
                // こちらが先に操作
                IsSettedSide = true;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Any result other than true is treated by the Closed handler as a trade that did not
            // go through.
            this.DialogResult = false;
        }

        public void SetOrder(ServiceReference1.CharacterItem[] items, int money)
        {
            foreach (var item in items)
            {
                listBoxTarget.AddItem(item);
            }
            this.textBoxMoney.Text = money.ToString();

            canTrade();
        }

        private void buttonTrade_Click(object sender, RoutedEventArgs e)
        {
            // トレード
            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.CharacterAcceptInviteAsync(UserDataManager.UserToken, TargetId, ServiceReference1.InviteType.Trade);
            }, false);
            // Disabled after one press so the accept request is sent once.
            buttonTrade.IsEnabled = false;

        }
	}
}
