/*
 * Moves the selection to the next or previous sibling of a node within its parent collection by
 * setting IsSelected on it, which in turn raises the tree's SelectedItemChanged.
 */
using System.Windows.Controls;

namespace questnotesWebSite.Extend
{
    public static class TreeViewItemExtend
    {
        /// <summary>
        /// 选中同一层中的下一个节点
        /// </summary>
        public static void SelectNextItem(this TreeViewItem treeViewItem)
        {
            ItemCollection items = TreeViewExtensions.GetParentTreeViewItemCollection(treeViewItem);
            bool found = false;
            // Each entry is cast to TreeViewItem, so the collection must hold containers; the last
            // node has no successor and nothing changes.
            foreach (TreeViewItem item in items)
            {
                if (found)
                {
                    item.IsSelected = true;
                    break;
                }
                if (item == treeViewItem)
                {
                    found = true;
                }
            }
        }

        /// <summary>
        /// 选中同一层中的上一个节点
        /// </summary>
        public static void SelectBeforeItem(this TreeViewItem treeViewItem)
        {
            ItemCollection items = TreeViewExtensions.GetParentTreeViewItemCollection(treeViewItem);
            TreeViewItem beforeItem = null;
            foreach (TreeViewItem item in items)
            {
                if (item == treeViewItem)
                {
                    // For the first node beforeItem is still null and nothing is selected.
                    if (beforeItem != null)
                    {
                        beforeItem.IsSelected = true;
                    }
                    break;
                }
                beforeItem = item;
            }
        }
    }
}
