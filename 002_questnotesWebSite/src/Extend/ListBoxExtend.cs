/*
 * Extension methods that move a ListBox's selected entry one place down or up. Each one removes
 * the entry from Items and inserts it again at the next index, then restores the selection. They
 * edit Items directly, so they rely on the entries being in Items rather than supplied through
 * ItemsSource.
 */
using System.Windows.Controls;

namespace questnotesWebSite.Extend
{
    public static class ListBoxExtend
    {
        /// <summary>
        /// Example: with items A, B, C and B selected, i is 1. Removing B gives A, C, and inserting
        /// at index 2 gives A, C, B, after which B is reselected. Matching stops at the first
        /// reference-equal entry, and the last entry stays where it is.
        /// </summary>
        public static void DownSelectedItem(this ListBox listBox)
        {
            var selectedItem = listBox.SelectedItem;
            if (selectedItem != null)
            {
                int count = listBox.Items.Count;

                for (int i = 0; i < count; i++)
                {
                    if (listBox.Items[i] == selectedItem)
                    {
                        if (i != count - 1)
                        {
                            listBox.Items.RemoveAt(i);
                            listBox.Items.Insert(i + 1, selectedItem);
                            listBox.SelectedItem = selectedItem;
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Mirror of DownSelectedItem. With A, B, C and B selected, the result is B, A, C. The
        /// first entry is left unchanged.
        /// </summary>
        public static void UpSelectedItem(this ListBox listBox)
        {
            var selectedItem = listBox.SelectedItem;
            if (selectedItem != null)
            {
                int count = listBox.Items.Count;

                for (int i = 0; i < count; i++)
                {
                    if (listBox.Items[i] == selectedItem)
                    {
                        if (i != 0)
                        {
                            listBox.Items.RemoveAt(i);
                            listBox.Items.Insert(i - 1, selectedItem);
                            listBox.SelectedItem = selectedItem;
                        }
                        break;
                    }
                }
            }
        }
    }
}
