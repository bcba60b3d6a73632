/*
 * Inventory window that lists the current character's items and filters them by type through
 * comboBoxType, whose first entry means show all. Refresh and a filter change both rebuild
 * itemListbox from UserDataManager.UsingCharacter.CharacterBase.CharacterItem, skipping equipped
 * items and items flagged IsTempDelete. AddItem adds each newly seen item type to the combo, and
 * DeleteItem removes a type once no row of it is left. Drop sends an ItemMessage to the server and
 * removes the item locally. Use and double-click call UseItem, and rows dragged back in return
 * their items to the character.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;

using QuestNotesCommon.Message;

using questnotesWebSite.Enums;
using questnotesWebSite.Utility;
using questnotesWebSite.Controls;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.Interface;

namespace questnotesWebSite.Window
{
    public partial class ItemChildWindow : FloatableWindowKeyboradControl
    {
        public ItemChildWindow()
        {
            InitializeComponent();

            Name = "ItemChildWindow";

            // Must run before any AddItem call, since AddItem reads index 0 as the no-filter
            // entry.
            setCombobox();

            HasMinimazeButton = true;
            ScrollViewer.SetVerticalScrollBarVisibility(itemListbox.listBoxItems, ScrollBarVisibility.Visible);

            comboBoxType.MouseEnter += new MouseEventHandler(comboBoxType_MouseEnter);
            itemListbox.ItemDragCompleted += new EventHandler<ItemDragEventArgs>(itemListbox_ItemDragCompleted);
            itemListbox.DropToListbox += new Microsoft.Windows.DragEventHandler(itemListbox_DropToListbox);

            comboBoxType.SetLabeledEenumConverteDataTemplate();
        }

        void itemListbox_DropToListbox(object sender, Microsoft.Windows.DragEventArgs e)
        {
            // Expects the dragged payload to be a sequence of row controls, because as yields null
            // for anything else.
            var items = DragDropManager.CurrentItem as IEnumerable<ItemListBoxItemControl>;
            foreach (var item in items)
            {
                // Clears the row's price mode before its items go back to the character.
                item.PriceMode = PriceMode.None;

                GiveBackToCharacter(item);
            }
        }

        /// <summary>Puts the row's items back into the character's item list, with no duplicates.</summary>
        public void GiveBackToCharacter(ItemListBoxItemControl item)
        {
            foreach (var sItem in item.StackItems)
            {
                // Checks with the list's own Contains, so dropping the same row again skips items
                // already present.
                if (UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Contains(sItem) == false)
                {
                    UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Add(sItem);
                }
            }
        }

        void itemListbox_ItemDragCompleted(object sender, ItemDragEventArgs e)
        {
        }

        void comboBoxType_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText("アイテムを種類別に表示できます。");
        }

        private void setCombobox()
        {
            // Index 0 always holds DefaultItemEnum.All, and every later entry is an ItemType,
            // which is what the casts in AddItem and the filter handler expect.
            comboBoxType.Items.Add(DefaultItemEnum.All);

            comboBoxType.SelectedIndex = 0;
        }

        private void listBoxItems_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText("右クリックでアイテムの詳細を表示できます。");
        }

        /// <summary>
        /// 装備中かどうかを取得する。
        /// </summary>
        bool isEquiredItem(string itemId)
        {
            var chara = UserDataManager.UsingCharacter;

            // Checks all eight equipment slots, and a null itemId counts as equipped whenever any
            // slot is null.
            if (itemId == chara.CharacterBase.EquipLeft
                || itemId == chara.CharacterBase.EquipProtective
                || itemId == chara.CharacterBase.EquipProtective2
                || itemId == chara.CharacterBase.EquipProtective3
                || itemId == chara.CharacterBase.EquipRight
                || itemId == chara.CharacterBase.EquipSub
                || itemId == chara.CharacterBase.EquipSub2
                || itemId == chara.CharacterBase.EquipSub3)
            {
                return true;
            }
            else return false;
        }

        public override void Refresh()
        {
            // The money text binds to the character object itself.
            textBlockMoney.DataContext = UserDataManager.UsingCharacter;

            itemListbox.Clear();

            foreach (CharacterItem item in UserDataManager.UsingCharacter.CharacterBase.CharacterItem)
            {
                // Null entries in the character's list are skipped.
                if (item == null) continue;

                if (isEquiredItem(item.Id) == false && item.IsTempDelete == false)
                {
                    AddItem(item);
                }
            }
        }

        private void buttonDrop_Click(object sender, RoutedEventArgs e)
        {
            var listboxItem = itemListbox.SelectedItem;
            if (listboxItem != null)
            {
                ItemMessage iMessage = new ItemMessage();
                iMessage.ItemMessageType = ItemMessageType.Drop;
                // The server is told first, and then the row and the character's entry are removed
                // locally without waiting for a reply.
                iMessage.CharacterItemId = listboxItem.CastCharacterItem().Id;

                iMessage.TargetCharacterId = UserDataManager.UsingCharacter.Id;

                UserDataManager.QuestNotesClient.SendMessage(iMessage);

                itemListbox.RemoveItem(listboxItem.CastCharacterItem());

                UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Remove(listboxItem.CastCharacterItem());
            }
        }

        public void AddItem(ItemListBoxItemControl control)
        {
            itemListbox.AddItem(control);
            // Resets the filter to show all, so a filtered view does not hide the new row.
            comboBoxType.SelectedIndex = 0;
        }

        public void AddItem(CharacterItem item)
        {
            // The item is listed when no filter is set or its type equals the selected type.
            if (comboBoxType.SelectedIndex == 0 || comboBoxType.SelectedItem == null || (ItemType)comboBoxType.SelectedItem == item.Item.ItemType)
            {
                itemListbox.AddItem(item);
            }

            // Each ItemType enters the combo once, the first time an item of that type arrives,
            // even if the filter hid the item. For example, with type A selected, adding a type B
            // item lists nothing but adds B to the combo.
            if (item.Item != null && comboBoxType.Items.Contains(item.Item.ItemType) == false)
            {
                comboBoxType.Items.Add(item.Item.ItemType);
            }
        }

        public void DeleteItem(string itemId, bool hasNoticeMessage = true)
        {
            // With hasNoticeMessage false, the item stays in the character's list, only its row is
            // removed and no chat line is written.
            CharacterItem item = ServiceDataManager.GetCharacterItem(itemId);
            // Taken from the character first, so a filter rebuild below does not list it again.
            if (hasNoticeMessage) UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Remove(item);

            itemListbox.RemoveItem(item);

            var deleteItem = item.Item;

            if (deleteItem != null && comboBoxType.Items.Contains(deleteItem.ItemType))
            {
                // Looks for any remaining row of the same type, and if none is left that type is
                // dropped from the combo.
                var itemControl = itemListbox.listBoxItems.Items.Cast<ItemListBoxItemControl>().Where(p => p.CastItem().ItemType == deleteItem.ItemType).FirstOrDefault();
                if (itemControl == null)
                {
                    comboBoxType.Items.Remove(deleteItem.ItemType);
                }
            }

            if (hasNoticeMessage)
            {
                IDetailData idata = item;
                // Posts a system-colored loss notice with the item name in brackets, passing the
                // item along with the text.
                MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "[" + idata.Name + "] を失った。", Enums.SystemColors.System, item);
            }
        }

        private void buttonUse_Click(object sender, RoutedEventArgs e)
        {
            var listboxItem = itemListbox.SelectedItem;
            if (listboxItem != null)
            {
                listboxItem.CastCharacterItem().UseItem();
            }
        }

        private void buttonDrop_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText("選択しているアイテムをボードに落とします。");
        }

        private void buttonUse_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText("選択しているアイテムを使用します。");
        }

        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            itemListbox.Clear();

            // This branch applies the same filtering as Refresh.
            if (comboBoxType.SelectedIndex == 0 || comboBoxType.SelectedItem == null)
            {
                foreach (var item in UserDataManager.UsingCharacter.CharacterBase.CharacterItem)
                {
                    if (item == null) continue;

                    if (isEquiredItem(item.Id) == false && item.IsTempDelete == false)
                    {
                        AddItem(item);
                    }
                }
            }
            else
            {
                // The lambda reads the selected type for each element, and the entries here must
                // be non-null with a non-null Item.
                foreach (var item in UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Where(p => p.Item.ItemType == (ItemType)comboBoxType.SelectedItem))
                {
                    if (isEquiredItem(item.Id) == false && item.IsTempDelete == false)
                    {
                        AddItem(item);
                    }
                }
            }
        }

        private void itemListbox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedItem = itemListbox.SelectedItem;

            if (selectedItem != null)
            {
                CharacterItem chitem = (CharacterItem)selectedItem.DetailData;
                // Drop needs a board that exists and is visible.
                if (UserDataManager.BoardData != null && UserDataManager.BoardData.IsVisibleBoard) buttonDrop.IsEnabled = true;

                // Use needs exactly one selected row whose item has a non-empty Effect.
                if (itemListbox.SelectedItems.Count() == 1 && !string.IsNullOrEmpty(chitem.Item.Effect))
                {
                    buttonUse.IsEnabled = true;
                }
                else
                {
                    buttonUse.IsEnabled = false;
                }
            }
            else
            {
                // With no selection, both buttons are disabled.
                buttonDrop.IsEnabled = false;
                buttonUse.IsEnabled = false;
            }
        }

        private void itemListbox_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            var selectedItem = itemListbox.SelectedItem;

            if (selectedItem != null)
            {
                // Calls UseItem on the selected row directly, without the single-selection and
                // Effect conditions that enable buttonUse.
                selectedItem.CastCharacterItem().UseItem();
            }
        }
    }
}
