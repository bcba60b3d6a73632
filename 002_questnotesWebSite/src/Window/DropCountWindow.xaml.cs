/*
 * Asks the user how many of each selected item to drop and returns the answers as (item Id, count)
 * pairs through a Task. Only one window instance is kept; each call repopulates it with a numeric
 * input row for every control whose Amount is not 1. Items with Amount 1 skip the prompt and are
 * added with a count of 1. The Closing handler completes the pending Task with the list on OK, or
 * with null on cancel or any other close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using System.Reactive.Linq;
using questnotesWebSite.Utility;
using System.Threading.Tasks;
using questnotesWebSite.Data;
using QuestNotesCommon;
using questnotesWebSite.ServiceReference1;
using System.Xml.Serialization;
using System.IO.IsolatedStorage;
using System.Windows.Resources;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Window
{
    public partial class DropCountWindow:FloatableWindow
    {
        /// <summary>
        /// The shared window, reused across calls so only one prompt is open at a time.
        /// </summary>
        static DropCountWindow instance = null;

        public static Task<IEnumerable<Tuple<String, int>>> ShowDropCountWindow(IEnumerable<ItemListBoxItemControl> controls,
            FloatableWindow parentWindow = null)
        {
            if (instance == null)
                instance = new DropCountWindow();
            else
                instance.taskSource.TrySetResult(null);

            var singleItemList = controls.Where(p => p.Amount == 1).Select(p => p.CastCharacterItem().Id).ToList();
            // When every control has Amount 1, including an empty list, no prompt is shown and the
            // method returns a null Task rather than a completed one, so callers must check for
            // null.
            if(singleItemList.Count == controls.Count())
                return null;

            instance.stackPanelDrop.Children.Clear();
            instance.singleItemList = singleItemList;

            // A fresh source is created for each request, so the earlier one, already resolved
            // above, is never completed twice.
            instance.taskSource = new TaskCompletionSource<IEnumerable<Tuple<String, int>>>();

            //選択個数ごとに作成、UI上に表示
            foreach (var control in controls.Where(p=>p.Amount!=1))
            {
                var countWindowItem = new ItemListBoxItemControl();
                countWindowItem.StackItems = control.StackItems;
                countWindowItem.DetailData = countWindowItem.StackItems.FirstOrDefault();
                countWindowItem.stackPanelNumeriAmout.Visibility = Visibility.Visible;
                countWindowItem.Focus();
                instance.stackPanelDrop.Children.Add(countWindowItem);
            }

            instance.ParentWindow = parentWindow;
            WindowManager.ShowStaticWindow(instance,
                WindowPositionHorizontal.Center,
                WindowPositionVertical.Center);

            return instance.taskSource.Task;

        }


        List<String> singleItemList = null;
        TaskCompletionSource<IEnumerable<Tuple<String, int>>> taskSource =null;

        public DropCountWindow()
        {
            InitializeComponent();
            this.Closing += new EventHandler<System.ComponentModel.CancelEventArgs>(DropCountWindow_Closing);
            Canvas.SetTop(this, 200);
            // Gives taskSource a value from construction, so a close before any request has
            // something to complete.
            taskSource = new TaskCompletionSource<IEnumerable<Tuple<String, int>>>();
        }

        void DropCountWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.DialogResult == null || this.DialogResult == false)
            {
                instance.taskSource.TrySetResult(null);
            }
            else
            {
                // Example: selected amounts 1, 1 and 3 show one numeric row; pressing OK with 2
                // chosen yields (rowId, 2) plus (firstId, 1) and (secondId, 1).
                List<Tuple<String, int>> dropTupleList = new List<Tuple<String, int>>();

                //選択中の数のアイテムを取得
                foreach (var item in stackPanelDrop.Children.Cast<ItemListBoxItemControl>())
                {
                    var tuple = new Tuple<String, int>(item.CastCharacterItem().Id,
                        (int)item.numericUpDown1.Value);
                    dropTupleList.Add(tuple);
                }
                //１個のドロップアイテムを加える
                foreach (var singleId in singleItemList)
                {
                    var tuple = new Tuple<String, int>(singleId, 1);
                    dropTupleList.Add(tuple);
                }

                instance.taskSource.TrySetResult(dropTupleList);
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }



    }
}
