/*
 * Shows a single drop slot that takes an item or skill dragged through DragDropManager and
 * displays it in an embedded list item control. Refresh runs on Loaded: it builds the hint text
 * from GroupName and then empties the slot. Mouse-enter decides whether a drop is allowed, and
 * mouse-up takes the dragged data. GetData returns whatever is shown, or null after Clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls
{
    public partial class DropControl : UserControl
    {
        /// <summary>
        /// Matched by substring: "item" and "skill" choose the hint words, and the whole string is
        /// passed to DragDropManager to decide AllowDrop.
        /// </summary>
        public string GroupName { get; set; }
        public DropControl()
        {
            this.InitializeComponent();

            Loaded += new RoutedEventHandler(DropControl_Loaded);

            // Starts empty so Refresh can call Contains before any caller assigns a group; set it
            // before the control loads.
            GroupName = "";
        }

        public IDetailData GetData()
        {
            return itemListBoxItemControl1.DetailData;
        }

        void DropControl_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        public void Refresh()
        {
            var str = "";
            if (GroupName.Contains("item"))
            {
                str += "アイテム";
            }
            if (GroupName.Contains("skill"))
            {
                // Adds the Japanese comma only when both words apply, so "itemskill" gives
                // アイテム、スキル.
                if (!string.IsNullOrEmpty(str)) str += "、";
                str += "スキル";
            }

            textBlockWater.Text = str + "をドラッグ＆ドロップできます。";

            Clear();
        }

        private void StackPanel_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText(textBlockWater.Text);

            // AllowDrop is worked out again on every hover, so it follows the current drag rather
            // than a value fixed at load.
            stackPanelContent.AllowDrop = DragDropManager.GetIsAllowDrop(GroupName);
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            this.Clear();
        }

        public void Clear()
        {
            this.textBlockWater.Visibility = Visibility.Visible;
            this.itemListBoxItemControl1.Visibility = Visibility.Collapsed;
            // Clearing DetailData makes GetData return null until something is dropped again.
            itemListBoxItemControl1.DetailData = null;
        }

        private void stackPanelContent_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IDetailData data = DragDropManager.CurrentItem as IDetailData;
            if (data == null)
            {
                // Falls back to a dragged set of list item controls and keeps only the first one's
                // data.
                var target = DragDropManager.CurrentItem as IEnumerable<ItemListBoxItemControl>;
                if (target != null) data = target.FirstOrDefault().DetailData;
            }
            if (data != null)
            {
                itemListBoxItemControl1.DetailData = data;
                textBlockWater.Visibility = Visibility.Collapsed;
                itemListBoxItemControl1.Visibility = Visibility.Visible;
            }

            // Called whether or not any data was accepted, so every drag released here ends with
            // this step.
            DragDropUtility.ReturnDroppingItem();
        }
    }
}
