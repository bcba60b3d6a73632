/*
 * Context menu for command tree items, kept as one shared static instance. Open records the
 * clicked item and enables Copy and Cut only for nodes that are neither space nor party nodes. It
 * enables Paste only when the edit clipboard holds a list of tree items, and the click handlers
 * then act on that recorded item.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Menu
{
    public partial  class CommandTreeViewContextMenu : ContextMenuBase
    {


        static CommandTreeViewContextMenu instance = new CommandTreeViewContextMenu();

        Controls.CommandTreeviewItem treeViewItem;

        public static void Open(Point point , Controls.CommandTreeviewItem treeViewItem)
        {

            // Each Open overwrites the target, so the handlers always act on the most recently
            // opened item.
            instance.treeViewItem = treeViewItem;

            var tree = treeViewItem.GetParentTreeView() as Extend.TreeViewExtend;
            var isSpecialNode = treeViewItem.IsSpaceNode || treeViewItem.IsPartyNode;
            instance.menuCopy.IsEnabled = !isSpecialNode;
            instance.menuCut.IsEnabled = !isSpecialNode;

            var list = UserDataManager.EditClipboard as List<Controls.CommandTreeviewItem>;
            instance.menuPaste.IsEnabled = list != null;

            instance.Open(point);
           
        }

        public CommandTreeViewContextMenu()
        {
            InitializeComponent();
        }


        private void menuCut_Click(object sender, EventArgs e)
        {
            treeViewItem.Cut();
        }

        private void menuCopy_Click(object sender, EventArgs e)
        {
            treeViewItem.Copy();
        }

        private void menuPaste_Click(object sender, EventArgs e)
        {
            treeViewItem.Paste();
        }

       
    }
}
