/*
 * Helpers that walk a tree's containers through each level's ItemContainerGenerator, plus a lookup
 * of the collection a node lives in. Each public lookup tries the TreeView's own generator first
 * and then recurses depth first into generated child containers. Only nodes whose containers have
 * been generated can be found.
 */
using System;
using System.Windows.Controls;

namespace questnotesWebSite.Extend
{
    public static class TreeViewExtensions
    {
        /// <summary>
        /// 取得节点所在的集合(父节点或者TreeView的Items)
        /// </summary>
        public static ItemCollection GetParentTreeViewItemCollection(this TreeViewItem item)
        {
            // A nested node's collection is its parent's Items, a root node's is the TreeView's
            // Items, and a node in no tree gives null.
            TreeViewItem parentItem = System.Windows.Controls.TreeViewExtensions.GetParentTreeViewItem(item);
            if (parentItem != null)
            {
                return parentItem.Items;
            }
            TreeView parentTreeView = System.Windows.Controls.TreeViewExtensions.GetParentTreeView(item);
            if (parentTreeView != null)
            {
                return System.Windows.Controls.TreeViewExtensions.GetParentTreeView(item).Items;
            }
            return null;
        }

        /// <summary>
        /// Returns the first container in pre-order for which the condition holds, or null.
        /// </summary>
        public static TreeViewItem FindContainer(this TreeView treeView, Predicate<TreeViewItem> condition)
        {
            return FindContainer(treeView.ItemContainerGenerator, treeView.Items, condition);
        }

        private static TreeViewItem FindContainer(ItemContainerGenerator parentItemContainerGenerator, ItemCollection itemCollection, Predicate<TreeViewItem> condition)
        {
            foreach (object item in itemCollection)
            {
                TreeViewItem container = (TreeViewItem)parentItemContainerGenerator.ContainerFromItem(item);
                // An ungenerated container returns null here, which ends the search of the
                // remaining siblings at this level; the caller's loop then moves on to its own
                // next sibling.
                if (container == null)
                {
                    return null;
                }
                if (condition(container))
                {
                    return container;
                }
                TreeViewItem childContainer = FindContainer(container.ItemContainerGenerator, container.Items, condition);
                if (childContainer != null)
                {
                    return childContainer;
                }
            }
            return null;
        }

        public static TreeViewItem ContainerFromItem(this TreeView treeView, object item)
        {
            TreeViewItem container = (TreeViewItem)treeView.ItemContainerGenerator.ContainerFromItem(item);
            if (container != null)
            {
                return container;
            }
            return ContainerFromItem(treeView.ItemContainerGenerator, treeView.Items, item);
        }

        /// <summary>
        /// Searches the children of each item, level by level. Items whose container has not been
        /// generated are skipped.
        /// </summary>
        private static TreeViewItem ContainerFromItem(ItemContainerGenerator parentItemContainerGenerator, ItemCollection itemCollection, object item)
        {
            foreach (object child in itemCollection)
            {
                TreeViewItem parentContainer = (TreeViewItem)parentItemContainerGenerator.ContainerFromItem(child);
                if (parentContainer == null)
                {
                    continue;
                }
                // Each generated child's generator is asked for the item directly before the
                // search recurses into that child, so a match deep under the first child is
                // returned before a match directly under the second.
                TreeViewItem container = (TreeViewItem)parentContainer.ItemContainerGenerator.ContainerFromItem(item);
                if (container != null)
                {
                    return container;
                }
                TreeViewItem recursionContainer = ContainerFromItem(parentContainer.ItemContainerGenerator, parentContainer.Items, item);
                if (recursionContainer != null)
                {
                    return recursionContainer;
                }
            }
            return null;
        }

        public static object ItemFromContainer(this TreeView treeView, TreeViewItem container)
        {
            object item = treeView.ItemContainerGenerator.ItemFromContainer(container);
            if (item != null)
            {
                return item;
            }
            // Falls back to the nested search when the TreeView's own generator gives null.
            return ItemFromContainer(treeView.ItemContainerGenerator, treeView.Items, container);
        }

        private static object ItemFromContainer(ItemContainerGenerator parentItemContainerGenerator, ItemCollection itemCollection, TreeViewItem container)
        {
            foreach (object child in itemCollection)
            {
                TreeViewItem parentContainer = (TreeViewItem)parentItemContainerGenerator.ContainerFromItem(child);
                if (parentContainer == null)
                {
                    continue;
                }
                // Nested results pass through "as TreeViewItem", so below the top level an item is
                // returned only if it is itself a TreeViewItem; the top-level lookup returns any
                // object.
                TreeViewItem item = parentContainer.ItemContainerGenerator.ItemFromContainer(container) as TreeViewItem;
                if (item != null)
                {
                    return item;
                }
                TreeViewItem recursionItem = ItemFromContainer(parentContainer.ItemContainerGenerator, parentContainer.Items, container) as TreeViewItem;
                if (recursionItem != null)
                {
                    return recursionItem;
                }
            }
            return null;
        }
    }
}
