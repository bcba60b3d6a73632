/*
 * Opens a shop cart window and, for Buy or Both shops, a product window parented to it, then
 * writes the cart's results into variables. Invoke returns TaskSource's task, which is completed
 * with true when the cart window closes, whether or not the dialog was confirmed. The bought and
 * sold item id lists are stored only when the dialog result is true and the matching variable id
 * is set. The cart window is kept in cartWindowViewer so that Break can break it as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Data;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;
using System.Threading.Tasks;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// ショップウィンドウを表示させるコマンド
    /// </summary>
    [DescriptionAttribute("ショップウィンドウを表示させます。")]
    [HeaderAttribute("ショップの表示")]
    [questnotesWebSite.Attribute.EditableControl(typeof(questnotesWebSite.Controls.CommandControl.ShopCommandControl))]
    public class ShopCommand : BaseCommand
    {
		/// <summary>
		/// The cart window opened by the latest Invoke; null until Invoke runs, which Break checks
		/// for.
		/// </summary>
		IViewer cartWindowViewer;
        ShopType type;
        /// <summary>
        /// ショップの種類
        /// </summary>
        [DescriptionAttribute("可能な行動の違いによるショップの種類を選択します。")]
        [HeaderAttribute("タイプ")]
        public ShopType ShopType
        {
            get { return type; }
            set { type = value; }
        }

        string itemIdCollectionVariableId;
        /// <summary>
        /// ショップの商品にする変数コレクションのvariableId
        /// </summary>
        [CommandControlMember(CommandControlMemberType.DecimalField)]
        [HeaderAttribute("配列変数ID")]
        [DescriptionAttribute("商品にするアイテムのIDが入った配列変数のIDを指定します。")]
        public string ItemIdCollectionVariableId
        {
            get { return itemIdCollectionVariableId; }
            set { itemIdCollectionVariableId = value; }
        }

        string buyItemIdContainerVariableId;
        /// <summary>
        /// 購入したアイテムのIDを受け取るオブジェクトのvariableId
        /// </summary>
        [CommandControlMember(CommandControlMemberType.DecimalField)]
        [HeaderAttribute("購入変数ID")]
        [DescriptionAttribute("購入したアイテムのIDを保存する変数のIDを指定します。")]
        public string BuyItemIdContainerVariableId
        {
            get { return buyItemIdContainerVariableId; }
            set { buyItemIdContainerVariableId = value; }
        }
        string sellItemIdContainerVariableId;
        /// <summary>
        /// 売却したアイテムのIDを受け取るオブジェクトのvariableId
        /// </summary>
        [CommandControlMember(CommandControlMemberType.DecimalField)]
        [HeaderAttribute("売却変数ID")]
        [DescriptionAttribute("売却したアイテムのIDを保存する変数のIDを指定します。")]
        public string SellItemIdContainerVariableId
        {
            get { return sellItemIdContainerVariableId; }
            set { sellItemIdContainerVariableId = value; }
        }

        /// <summary>
        /// Fixed product ids, used only while ItemIdCollectionVariableId is empty; otherwise the
        /// collection variable's items replace them entirely.
        /// </summary>
        List<string> itemIdList;
        /// <summary>
        /// 販売するアイテムのIdリスト
        /// </summary>
        [HeaderAttribute("販売アイテムリスト")]
        [DescriptionAttribute("ここに追加されたアイテムが販売されます。")]
        public List<string> ItemIdList
        {
            get { return itemIdList; }
            set { itemIdList = value; }
        }


        /// <summary>
        /// コマンドの呼び出し方
        /// </summary>
        public override CommandInvokeType CommandInvokerType
        {
            get
            {
                return CommandInvokeType.Compact;
            }
        }


        public ShopCommand()
        {
            ShopType = ShopType.Both;
            BuyItemIdContainerVariableId = "";
            SellItemIdContainerVariableId = "";
            ItemIdList = new List<string>();
            ItemIdCollectionVariableId = "";
        }

        public override string ToString()
        {
            return string.Format("[{0}]　タイプ:{1}",Name,ShopType);
        }
		
        public override void Break()
        {
            base.Break();
			if (cartWindowViewer != null)
			{
	            cartWindowViewer.Break();
			}
        }
    	
		public override Task<bool> Invoke(Data.EventInvoker eventInvoker)
		{
			base.Invoke(eventInvoker);
			ShopCartWindow cartWindow;
            cartWindow = new ShopCartWindow();
			cartWindowViewer = cartWindow;
            cartWindow.ShopType = ShopType;
            // The handler captures eventInvoker, so the result variables are written in the
            // invoking event's context after the user closes the window.
            cartWindow.Closed += (s, e) =>
            {
                ShopCartWindow win = s as ShopCartWindow;
                if (win.DialogResult == true)
                {
                    if (string.IsNullOrEmpty(BuyItemIdContainerVariableId) == false)
                    {
                        VariableUtility.SetVariableCollectionData(
                            BuyItemIdContainerVariableId,
                            cartWindow.BuyList.ToObservableCollection<string>(),
                            eventInvoker);
                    }

                    if (string.IsNullOrEmpty(SellItemIdContainerVariableId) == false)
                    {
                        VariableUtility.SetVariableCollectionData(
                            SellItemIdContainerVariableId,
                            cartWindow.SellList.ToObservableCollection<string>(),
                            eventInvoker);
                    }
                }
                // Runs on every close, confirmed or not; TrySetResult leaves an already completed
                // task unchanged instead of throwing.
                TaskSource.TrySetResult(true);
            };

            WindowManager.ShowFloatbleWindow(cartWindow);

            // A Sell shop, or any type other than Both and Buy, opens only the cart window.
            if (ShopType == ShopType.Both || ShopType == ShopType.Buy)
            {
                ShopChildWindow shopWindow = new ShopChildWindow();
                shopWindow.ItemIdList = ItemIdList;
                if (string.IsNullOrEmpty(ItemIdCollectionVariableId) == false)
                {
                    shopWindow.ItemIdList = VariableUtility.GetVariableCollectionData(ItemIdCollectionVariableId, null).ToList();
                }
                // The cart window is passed as the parent window, with no fixed horizontal or
                // vertical position requested.
                System.Windows.Controls.FloatableWindow parentWindow = cartWindow;
                WindowManager.ShowFloatbleWindow(shopWindow, WindowPositionHorizontal.None, WindowPositionVertical.None, parentWindow);
            }
            return TaskSource.Task;
		}

		public override Task<bool> InvokeAsBackground(Data.EventInvoker eventInvoker)
		{
			return null;
		}

    }
}
