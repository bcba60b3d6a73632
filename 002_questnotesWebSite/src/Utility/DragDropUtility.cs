/*
 * Handles an item from the item window being dropped onto the play area. DropItemIfExist refuses
 * the drop in Active or ActiveSelectTarget mode, below level 5, or while a trade window, shop
 * window or the character window is open. A refusal marks the event handled, puts the dragged
 * controls back into the item window and posts a system chat message. Otherwise the item is
 * removed from the character and the item window, and a Drop ItemMessage is sent to the server.
 */
using System.Windows;
using Microsoft.Windows;
using System.Collections.Generic;
using questnotesWebSite.Manager;
using System.Linq;
using questnotesWebSite.Controls;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;
using System.Windows.Controls;
namespace questnotesWebSite.Utility
{
    public static class DragDropUtility
    {
        /// <summary>
        /// Re-adds every control in the drag payload to the item window. It expects
        /// DragDropManager.CurrentItem to be a sequence of ItemListBoxItemControl, which
        /// DropItemIfExist checks before calling it.
        /// </summary>
        public static void ReturnDroppingItem()
        {
            IEnumerable<ItemListBoxItemControl> items = DragDropManager.CurrentItem as IEnumerable<ItemListBoxItemControl>;
            foreach (ItemListBoxItemControl item in items)
            {
                MainPage.GetMainViewControl().ItemWindow.AddItem(item);
            }
        }

        public static void DropItemIfExist(Microsoft.Windows.DragEventArgs e)
        {
            IEnumerable<ItemListBoxItemControl> items = DragDropManager.CurrentItem as IEnumerable<ItemListBoxItemControl>;
            if (items != null)
            {
                // Only the first dragged control is checked and dropped; any others are just
                // returned to the item window.
                ItemListBoxItemControl item = items.FirstOrDefault();
                if (item != null)
                {
                    // The checks run in this order and the first match wins. For example, a level
                    // 3 character in Active mode gets the mode message, not the level message.
                    if (UserDataManager.Mode == ModeType.Active ||
                        UserDataManager.Mode == ModeType.ActiveSelectTarget)
                    {
                        e.Handled = true;
                        ReturnDroppingItem();
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "現在は、直接ドロップすることはできません。ドロップアクションを行う必要があります。", Enums.SystemColors.System, null);
                    }
                    else if (UserDataManager.UsingCharacter.CharacterBase.Level < 5)
                    {
                        e.Handled = true;
                        ReturnDroppingItem();
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "LV5になるまでは、ドロップを行うことはできません。", Enums.SystemColors.System, null);
                    }
                    else if (WindowManager.Windows.Where(p => p is Window.TradeChildWindow).FirstOrDefault() != null)
                    {
                        e.Handled = true;
                        ReturnDroppingItem();
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "トレードウィンドウを開いていると、ドロップすることはできません。", Enums.SystemColors.System, null);
                    }
                    else if (WindowManager.Windows.Where(p => p is Window.ShopChildWindow).FirstOrDefault() != null)
                    {
                        e.Handled = true;
                        ReturnDroppingItem();
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "ショッピングウィンドウを開いていると、ドロップすることはできません。", Enums.SystemColors.System, null);
                    }
                    else if (MainPage.GetMainViewControl().CharacterWindow.Visibility == Visibility.Visible)
                    {
                        e.Handled = true;
                        ReturnDroppingItem();
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "キャラクターウィンドウを開いていると、ドロップすることはできません。", Enums.SystemColors.System, null);
                    }
                    else
                    {

                        // The control is collapsed before ReturnDroppingItem re-adds it, and
                        // DeleteItem then removes it from the window by the item's Id.
                        item.Visibility = Visibility.Collapsed;
                        e.Handled = true;
                        DragDropUtility.ReturnDroppingItem();
                        UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Remove(item.CastCharacterItem());
                        MainPage.GetMainViewControl().ItemWindow.DeleteItem(item.CastCharacterItem().Id, false);

                        // Tells the server about the drop, giving the dropped item's id and the
                        // using character as the target.
                        QuestNotesCommon.Message.ItemMessage message = new QuestNotesCommon.Message.ItemMessage();
                        message.ItemMessageType = QuestNotesCommon.Message.ItemMessageType.Drop;
                        message.CharacterItemId = item.CastCharacterItem().Id;
                        message.TargetCharacterId = UserDataManager.UsingCharacter.Id;

                        UserDataManager.QuestNotesClient.SendMessage(message, true);
                    }
                }
            }
        }
    }
}
