/*
 * Shows a character's eight equipment slots as item list boxes, moves items between them and the
 * item window, and shows carried weight against capacity limits. Equip changes made here by drag
 * and drop, double-click or the unequip button are sent to the server as EquipMessage objects. The
 * boxes are refilled from the character's PropertyChanged notifications for equipment properties.
 * GetPositionFromListBox and GetPositionFromPropertyName tie boxes and property names to the same
 * EquipPositions values, and character_PropertyChanged relies on that to find a box. The drop and
 * drag-completed handlers share the isSamePosition flag, and refreshWeight recomputes the limits
 * and penalty text after equipment or stat changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using QuestNotesCommon.Message;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite;
using System.ComponentModel;

namespace questnotesWebSite.Controls
{
    public partial class EquipControl : UserControl
    {
        /// <summary>
        /// Item selected in SelectedListBox, or null when nothing is selected;
        /// listBoxRight_SelectionChanged keeps it current.
        /// </summary>
        public CharacterItem SelectedItem { get; set; }
        public ItemListBoxControl SelectedListBox { get; set; }

        /// <summary>
        /// The equipment boxes, filled in EquipControl_Loaded; character_PropertyChanged searches
        /// this list by slot, so a box is updated from the character only if it is in here.
        /// </summary>
        private List<ItemListBoxControl> equipListBoxList = new List<ItemListBoxControl>();
        public EquipControl()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(EquipControl_Loaded);
        }

        /// <summary>
        /// Hooks the character and its CharacterBase for change notifications, then fills each box
        /// from the character's current equipment. Removing the handler before adding it keeps one
        /// subscription per object when Loaded runs again for the same character.
        /// </summary>
        void EquipControl_Loaded(object sender, RoutedEventArgs e)
        {
            Character chara = questnotesWebSite.Manager.UserDataManager.UsingCharacter;
            chara.PropertyChanged -= new PropertyChangedEventHandler(character_PropertyChanged);
            chara.CharacterBase.PropertyChanged -= new PropertyChangedEventHandler(character_PropertyChanged);
            chara.CharacterBase.PropertyChanged += new PropertyChangedEventHandler(character_PropertyChanged);
            chara.PropertyChanged += new PropertyChangedEventHandler(character_PropertyChanged);
            // The order here only sets iteration order; slot lookup goes through
            // GetPositionFromListBox, not the index.
            equipListBoxList.Add(itemListBoxControlFoot);
            equipListBoxList.Add(itemListBoxControlAccessory);
            equipListBoxList.Add(itemListBoxControlAccessory2);
            equipListBoxList.Add(itemListBoxControlAccessory3);
            equipListBoxList.Add(itemListBoxLeft);
            equipListBoxList.Add(itemListBoxProtectiveHead);
            equipListBoxList.Add(itemListBoxRight);
            equipListBoxList.Add(itemListBoxControlBody);

            foreach (var controller in equipListBoxList)
            {
                controller.HelpText = "アイテムウィンドウからドラッグ＆ドロップで装備できます。";
                controller.Clear();
                EquipPositions pos = GetPositionFromListBox(controller);
                controller.AddItem(Manager.ServiceDataManager.GetCharacterItem(chara.GetEquipItemId(pos)));
            }

            refreshWeight();
        }

        /// <summary>
        /// Maps a character property name to its slot. Any other name, such as Strength, gives
        /// null, so only the weight check reacts to it. EquipProtective2 is the head slot and
        /// EquipProtective3 the foot slot.
        /// </summary>
        public EquipPositions? GetPositionFromPropertyName(string name)
        {
            if (name == "EquipSub3")
            {
                return EquipPositions.Sub3;
            }
            else if (name == "EquipSub2")
            {
                return EquipPositions.Sub2;
            }
            else if (name == "EquipSub")
            {
                return EquipPositions.Sub;
            }
            else if (name == "EquipProtective")
            {
                return EquipPositions.Protective;
            }
            else if (name == "EquipProtective2")
            {
                return EquipPositions.ProtectiveHead;
            }
            else if (name == "EquipProtective3")
            {
                return EquipPositions.ProtectiveFoot;
            }
            else if (name == "EquipRight")
            {
                return EquipPositions.Right;
            }
            else if (name == "EquipLeft")
            {
                return EquipPositions.Left;
            }

            return null;
        }

        void character_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            EquipPositions? position = GetPositionFromPropertyName(e.PropertyName);
            if (position != null)
            {
                // Each of the eight slots maps to exactly one box in GetPositionFromListBox, so
                // First finds a match once the list is filled.
                ItemListBoxControl control = equipListBoxList.Where(p => this.GetPositionFromListBox(p) == position).First();
                // The item shown before the change goes back to the item window, then the box is
                // refilled from the character's current equipment id; an empty id leaves the box
                // empty.
                UnequipTargetListBox(control);
                string newItemId = UserDataManager.UsingCharacter.GetEquipItemId(position.Value);
                if (!string.IsNullOrEmpty(newItemId))
                {
                    CharacterItem newItem = ServiceDataManager.GetCharacterItem(newItemId);
                    control.AddItem(newItem);
                }
                else
                {
                    control.Clear();
                }
            }

            // Changes to equipment slots and to the Strength and Constitution stats all trigger a
            // recompute of the weight display.
            if (e.PropertyName == "EquipSub3" ||
                                       e.PropertyName == "EquipSub2" ||
                                       e.PropertyName == "EquipSub" ||
                                       e.PropertyName == "EquipProtective" ||
                                       e.PropertyName == "EquipProtective2" ||
                                       e.PropertyName == "EquipProtective3" ||
                                       e.PropertyName == "EquipRight" ||
                                       e.PropertyName == "EquipLeft" ||
                    e.PropertyName == "Strength" ||
                    e.PropertyName == "Constitution")
            {
                refreshWeight();
            }
        }

        /// <summary>
        /// Sends the equip request to the server. A null item leaves CharacterItemId unset, which
        /// the callers here use to unequip the slot. No box is changed here.
        /// </summary>
        private void UpdateEquip(EquipPositions position, CharacterItem newData)
        {
            EquipMessage message = new EquipMessage();
            message.TargetCharacterId = UserDataManager.UsingCharacter.Id;
            message.EquipPosition = position;
            if (newData != null)
            {
                message.CharacterItemId = newData.Id;
            }
            Manager.UserDataManager.QuestNotesClient.SendMessage(message, false);
        }

        private void LayoutRoot_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText("アイテムウィンドウからドラッグ＆ドロップすることでアイテムを装備することができます。");
        }

        /// <summary>
        /// Any box not matched, including itemListBoxRight, falls through to Right.
        /// </summary>
        EquipPositions GetPositionFromListBox(ItemListBoxControl control)
        {
            if (control == itemListBoxControlBody)
            {
                return EquipPositions.Protective;
            }
            else if (control == itemListBoxControlFoot)
            {
                return EquipPositions.ProtectiveFoot;
            }
            else if (control == itemListBoxProtectiveHead)
            {
                return EquipPositions.ProtectiveHead;
            }
            else if (control == itemListBoxControlAccessory)
            {
                return EquipPositions.Sub;
            }
            else if (control == itemListBoxControlAccessory2)
            {
                return EquipPositions.Sub2;
            }
            else if (control == itemListBoxControlAccessory3)
            {
                return EquipPositions.Sub3;
            }
            else if (control == itemListBoxLeft)
            {
                return EquipPositions.Left;
            }
            return EquipPositions.Right;
        }

        /// <summary>
        /// Set by the drop handler when an item is dropped back on the box it came from.
        /// listBox_ItemDragCompleted reads it to skip unequipping and then resets it, so it only
        /// takes effect when the drop handler runs first for the same drag.
        /// </summary>
        bool isSamePosition = false;
        /// <summary>
        /// Handles a drop onto an equipment box. A wrong item type, or Active or ActiveSelectTarget
        /// mode, sends the item back and posts a chat notice. If the box holds a different item,
        /// that item goes to the item window first. The dropped item is then removed from the item
        /// window and an equip request is sent; the box itself is refilled later by
        /// character_PropertyChanged.
        /// </summary>
        private void listBoxRight_Drop(object sender, Microsoft.Windows.DragEventArgs e)
        {
            IEnumerable<ItemListBoxItemControl> dropCharacterItems = Manager.DragDropManager.CurrentItem as IEnumerable<ItemListBoxItemControl>;
            if (dropCharacterItems != null)
            {
                ItemListBoxItemControl dropItem = dropCharacterItems.FirstOrDefault();
                CharacterItem dropData = dropItem.CastCharacterItem();
                ItemListBoxControl control = sender as ItemListBoxControl;
                ItemListBoxItemControl equipItem = control.listBoxItems.Items.LastOrDefault() as ItemListBoxItemControl;
                bool canEquip = dropData.CanEquip(this.GetPositionFromListBox(control));
                if (!canEquip)
                {
                    e.Handled = true;
                    DragDropUtility.ReturnDroppingItem();
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "この部位に装備できない種類のアイテムです。", questnotesWebSite.Enums.SystemColors.System, null);
                    return;
                }

                // In these modes equipping has to go through an equip action, not a direct drop.
                if (Manager.UserDataManager.Mode == questnotesWebSite.Enums.ModeType.Active ||
                    Manager.UserDataManager.Mode == questnotesWebSite.Enums.ModeType.ActiveSelectTarget)
                {
                    e.Handled = true;
                    DragDropUtility.ReturnDroppingItem();
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "現在は、直接装備することはできません。装備アクションを行う必要があります。", questnotesWebSite.Enums.SystemColors.System, null);
                    return;
                }

                if (equipItem != null)
                {
                    // When the equipped item is dropped onto its own box, the flag is set and the
                    // event is left unhandled, so the drag-completed handler does nothing.
                    if (equipItem != dropItem)
                    {
                        MainPage.GetMainViewControl().ItemWindow.AddItem(equipItem.CastCharacterItem());
                        control.Clear();
                    }
                    else
                    {
                        isSamePosition = true;
                        return;
                    }
                }
                e.Handled = true;
                DragDropUtility.ReturnDroppingItem();
                MainPage.GetMainViewControl().ItemWindow.DeleteItem(dropData.Id, false);
                this.UpdateEquip(GetPositionFromListBox(control), dropData);
            }
        }

        /// <summary>
        /// Keeps a single selection across all equipment boxes. The old box is cleared first and
        /// the sender is recorded after, so the sender ends up tracked even if clearing raises this
        /// handler again for the old box.
        /// </summary>
        private void listBoxRight_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SelectedListBox != null && SelectedListBox != sender)
            {
                SelectedListBox.SelectedItem = null;
            }
            SelectedListBox = sender as ItemListBoxControl;
            if (SelectedListBox.SelectedItem != null)
            {
                this.SelectedItem = SelectedListBox.SelectedItem.CastCharacterItem();
            }
            else
            {
                this.SelectedItem = null;
            }
        }

        /// <summary>
        /// Runs when an item is dragged out of an equipment box. Unless it landed back on the same
        /// box, the slot is unequipped on the server. The dragged item returns to the item window
        /// when CurrentItem holds CharacterItem objects, and the box is cleared.
        /// </summary>
        private void listBox_ItemDragCompleted(object sender, ItemDragEventArgs e)
        {
            if (isSamePosition == false)
            {
                ItemListBoxControl equipListBox = sender as ItemListBoxControl;
                UpdateEquip(GetPositionFromListBox(equipListBox), null);
                IEnumerable<CharacterItem> dropCharacterItems = Manager.DragDropManager.CurrentItem as IEnumerable<CharacterItem>;
                if (dropCharacterItems != null && dropCharacterItems.FirstOrDefault() != null)
                {
                    MainPage.GetMainViewControl().ItemWindow.AddItem(dropCharacterItems.FirstOrDefault());
                }
                equipListBox.Clear();
            }
            isSamePosition = false;
        }

        private void buttonUnequip_Click(object sender, RoutedEventArgs e)
        {
            Unequip();
        }

        /// <summary>
        /// Unequips the selected box: its item goes back to the item window locally and an empty
        /// equip request is sent for that slot. Nothing happens without a selection.
        /// </summary>
        public void Unequip()
        {
            if (SelectedListBox != null &&
                SelectedListBox.SelectedItem != null)
            {
                UnequipTargetListBox(SelectedListBox);
                UpdateEquip(GetPositionFromListBox(SelectedListBox), null);
            }
        }

        /// <summary>
        /// Moves the box's first item back to the item window and empties the box; an empty box is
        /// left as is.
        /// </summary>
        private void UnequipTargetListBox(ItemListBoxControl listBox)
        {
            ItemListBoxItemControl firstItem = listBox.listBoxItems.Items.FirstOrDefault() as ItemListBoxItemControl;
            if (firstItem != null)
            {
                MainPage.GetMainViewControl().ItemWindow.AddItem(firstItem.CastCharacterItem());
                listBox.Clear();
            }
        }

        /// <summary>
        /// A double-click unequips only when the clicked box has a selection; Unequip then acts on
        /// SelectedListBox, the box most recently selected.
        /// </summary>
        private void itemListBoxRight_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            ItemListBoxControl control = sender as ItemListBoxControl;
            if (control.SelectedItem != null)
            {
                Unequip();
            }
        }

        /// <summary>
        /// Compares carried weight against capacities and builds the penalty text. The penalty
        /// panel is hidden first and shown again if either check exceeds its limit, so it reflects
        /// only the current values.
        /// </summary>
        private void refreshWeight()
        {
            stackPanelPenalty.Visibility = Visibility.Collapsed;

            Character chara = questnotesWebSite.Manager.UserDataManager.UsingCharacter;
            // Armor capacity is Strength times 5. Strength 8 gives 40, and a body weight of 45
            // turns the figure red and shows the penalty panel; exactly 40 stays black because the
            // check is strictly greater.
            int protectiveStrength = (chara.GetStatusValue(QuestNotesCommon.Enums.Statuses.Strength) * 5);
            textBoxProtectiveWeightMax.Text = protectiveStrength.ToString();
            int protectiveNeedStrength = 0;
            protectiveNeedStrength += chara.GetBodyWeight();
            textBoxProtectiveWeight.Text = protectiveNeedStrength.ToString();
            if (protectiveNeedStrength > protectiveStrength)
            {
                textBoxProtectiveWeight.Foreground = new SolidColorBrush(Colors.Red);
                stackPanelPenalty.Visibility = Visibility.Visible;
            }
            else
            {
                textBoxProtectiveWeight.Foreground = new SolidColorBrush(Colors.Black);
            }

            // Weapon capacity uses Dexterity times 5 against the hand weight, with the same strict
            // comparison.
            int weaponStrength = (chara.GetStatusValue(QuestNotesCommon.Enums.Statuses.Dexterity) * 5);
            textBoxWeaponWeightMax.Text = weaponStrength.ToString();
            int weaponNeedStrength = 0;
            weaponNeedStrength += chara.GetHandWeight();
            textBoxWeaponWeight.Text = weaponNeedStrength.ToString();
            if (weaponNeedStrength > weaponStrength)
            {
                textBoxWeaponWeight.Foreground = new SolidColorBrush(Colors.Red);
                stackPanelPenalty.Visibility = Visibility.Visible;
            }
            else
            {
                textBoxWeaponWeight.Foreground = new SolidColorBrush(Colors.Black);
            }

            // Despite the names, handEffect holds the body-weight effects and bodyEffect the
            // hand-weight effects. The two lists are merged by DependencyStatus. A status in both
            // lists has its values summed into the first list's entry, so 2 and 3 give 5, and
            // statuses only in the second list are appended afterwards. Each shared status is
            // therefore printed once.
            var handEffect = chara.GetBodyWeightEffect();
            var bodyEffect = chara.GetHandWeightEffect();
            textBoxPenaltyWeapon.Text = "";
            foreach (var item in handEffect)
            {
                var effectItem = bodyEffect.Where(p => p.DependencyStatus == item.DependencyStatus).FirstOrDefault();
                if (effectItem != null)
                {
                    item.Value += effectItem.Value;
                }
                // Entries are concatenated as status type followed by value, with no separator.
                textBoxPenaltyWeapon.Text += string.Format("{0}{1}", item.DependencyStatus.GetStatusType(), item.Value);
            }

            foreach (var item in bodyEffect.Where(p => handEffect.Where(p2 => p2.DependencyStatus == p.DependencyStatus).FirstOrDefault() == null))
            {
                textBoxPenaltyWeapon.Text += string.Format("{0}{1}", item.DependencyStatus.GetStatusType(), item.Value);
            }
        }
    }
}
