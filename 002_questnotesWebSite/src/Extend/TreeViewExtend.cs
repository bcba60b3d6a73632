/*
 * Adds multi-selection on top of the TreeView's single SelectedItem. Each SelectedItemChanged
 * becomes an edit of the SelectedItems list: a one-shot right-mouse case, Ctrl to toggle a node,
 * Shift to select a range from the anchor in firstSelectedItem, or a plain replace. Selected nodes
 * are marked by painting their Background and unmarked by making it transparent. Nodes can be
 * selected together only when they share one parent collection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using questnotesWebSite.Controls;

namespace questnotesWebSite.Extend
{
    /// <summary>
    /// 支持多选的TreeView
    /// </summary>
    public class TreeViewExtend : TreeView
    {
        /// <summary>
        /// Anchor for Shift ranges: the first node added since the last reset.
        /// </summary>
        private object firstSelectedItem;

        /// <summary>
        /// 删除选中的节点
        /// </summary>
        public void DeleteSelectedItems()
        {
            // Copied because selecting the next sibling fires SelectedItemChanged, which can clear
            // or change SelectedItems during the loop.
            foreach (object selected in SelectedItems.ToList())
            {
                // Every entry is treated as a CommandTreeviewItem; nodes whose CanDrag is false
                // are left in place.
                CommandTreeviewItem commandItem = selected as CommandTreeviewItem;
                if (commandItem.CanDrag)
                {
                    ItemCollection items = TreeViewExtensions.GetParentTreeViewItemCollection(commandItem);
                    if (items != null)
                    {
                        // Linked party nodes are removed from the same collection before the node
                        // itself.
                        foreach (CommandTreeviewItem partyItem in commandItem.PartyTreeViewItems)
                        {
                            items.Remove(partyItem);
                        }
                        // The next sibling is selected while the node is still in the collection,
                        // since the lookup walks that collection.
                        TreeViewItemExtend.SelectNextItem(commandItem);
                        items.Remove(commandItem);
                        Controls.CommandControl.AutoCompleteManager.Delete(commandItem.CommandData, Controls.CommandControl.AutoCompleteType.Event);
                    }
                }
            }
            TreeViewItem selectedItem = this.SelectedItem as TreeViewItem;
            if (selectedItem != null)
            {
                selectedItem.Focus();
                ScrollViewerExtensions.ScrollIntoView(
                    ItemsControlExtensions.GetScrollHost(System.Windows.Controls.TreeViewExtensions.GetParentTreeView(selectedItem)),
                    selectedItem);
            }
            // Reset last, after the nodes and their linked data have been removed; the node selected
            // now becomes the new selection and anchor.
            resetNodeView();
            addSelections(this.SelectedItem);
        }

        public List<object> SelectedItems { get; set; }

        public TreeViewExtend()
        {
            IsAllowMultiSelect = true;
            SelectedItems = new List<object>();
            this.SelectedItemChanged += TreeViewExtend_SelectedItemChanged;
        }

        private void changeNodeView()
        {
            foreach (Control elem in SelectedItems)
            {
                changeNodeView(elem);
            }
        }

        private void changeNodeView(Control elem)
        {
            if (elem != null)
            {
                // Translucent fill, alpha 50 of 255, used as the selection highlight.
                elem.Background = new SolidColorBrush(Color.FromArgb(50, 102, 102, 255));
            }
        }

        private void resetNodeView()
        {
            foreach (Control elem in SelectedItems)
            {
                resetNodeView(elem);
            }
            SelectedItems.Clear();
            firstSelectedItem = null;
        }

        private void resetNodeView(Control elem)
        {
            if (elem != null)
            {
                elem.Background = new SolidColorBrush(Colors.Transparent);
            }
        }

        /// <summary>
        /// Ignores null. If the new node is not in the parent collection of the last selected node,
        /// the old selection is cleared first; with root node B selected, Ctrl-clicking a child of
        /// A leaves only that child selected.
        /// </summary>
        private void addSelections(object newItem)
        {
            if (newItem == null)
            {
                return;
            }
            if (firstSelectedItem == null)
            {
                firstSelectedItem = newItem;
            }
            if (!SelectedItems.Contains(newItem))
            {
                //只允许选中同一层的节点
                if (SelectedItems.Count != 0)
                {
                    TreeViewItem lastItem = SelectedItems.LastOrDefault() as TreeViewItem;
                    ItemCollection items = TreeViewExtensions.GetParentTreeViewItemCollection(lastItem);
                    if (!items.Contains(newItem))
                    {
                        resetNodeView();
                    }
                }
                changeNodeView();
                SelectedItems.Add(newItem);
            }
        }

        /// <summary>
        /// Handles Shift. When the anchor's collection holds the new node, the selection is rebuilt
        /// as every sibling between the two in collection order: with siblings a, b, c, d and
        /// anchor c, Shift-clicking a yields a, b, c. Otherwise the new node alone is selected.
        /// </summary>
        private void addSelectionBetween(object newNode)
        {
            if (SelectedItems.Count != 0)
            {
                TreeViewItem firstItem = firstSelectedItem as TreeViewItem;
                ItemCollection items = TreeViewExtensions.GetParentTreeViewItemCollection(firstItem);
                if (items.Contains(newNode))
                {
                    resetNodeView();
                    // resetNodeView cleared the anchor; restoring it keeps the range's first item
                    // from becoming the new anchor.
                    firstSelectedItem = firstItem;
                    bool inRange = false;
                    foreach (object item in items)
                    {
                        // The first endpoint met opens the range; the second is added and ends it.
                        if (item == newNode || item == firstItem)
                        {
                            if (inRange)
                            {
                                addSelections(item);
                                break;
                            }
                            inRange = true;
                        }
                        if (inRange)
                        {
                            addSelections(item);
                        }
                    }
                    changeNodeView();
                }
                else
                {
                    resetNodeView();
                    addSelections(newNode);
                }
            }
            else
            {
                addSelections(newNode);
            }
        }

        public bool IsAllowMultiSelect { get; set; }

        /// <summary>
        /// One-shot flag consumed by the next SelectedItemChanged: a right-clicked node already in
        /// the selection keeps the group, while any other node replaces it.
        /// </summary>
        public bool IsSelectedByRightMouse { get; set; }

        private void TreeViewExtend_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (!IsAllowMultiSelect)
            {
                return;
            }
            if (IsSelectedByRightMouse)
            {
                IsSelectedByRightMouse = false;
                if (!SelectedItems.Contains(e.NewValue))
                {
                    resetNodeView();
                }
                addSelections(e.NewValue);
            }
            else if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                if (SelectedItems.Contains(e.NewValue))
                {
                    resetNodeView(e.NewValue as Control);
                    SelectedItems.Remove(e.NewValue);
                }
                else
                {
                    addSelections(e.NewValue);
                }
            }
            else if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
            {
                addSelectionBetween(e.NewValue);
            }
            else
            {
                resetNodeView();
                addSelections(e.NewValue);
            }
        }
    }
}
