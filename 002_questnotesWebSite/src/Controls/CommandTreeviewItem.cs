/*
 * A node of the event command editor tree that carries a BaseCommand and flags for its role: space
 * node, party node, whether it can be dragged and whether it can hold children. Party nodes sit in
 * the tree as siblings after a command node and are also listed in that node's PartyTreeViewItems,
 * so a command moves together with its party entries. Copy and Cut put the selected command nodes
 * into the shared UserDataManager.EditClipboard. Paste deep-clones those nodes with CloneExtend,
 * inserts them before this node, selects one of them and raises Pasted. Right-clicking selects the
 * node in the parent TreeViewExtend.
 */
using questnotesWebSite.Command;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace questnotesWebSite.Controls
{
    public class CommandTreeviewItem : DoubleClickTreeviewItem
    {
        public delegate void ClipBoardEventHandler(object sender, ClipBoardEventArgs e);

        private ClipBoardEventHandler pasteEventHandler;





        private BaseCommand commandData;

        private string callEventId;
        /// <summary>
        /// Party-node siblings that belong to this node; Paste inserts them directly after it.
        /// </summary>
        private List<CommandTreeviewItem> partyTreeViewItems;
        private bool isSpaceNode;
        private bool canHaveChildNode;
        private bool canDrag;
        private bool isPartyNode;



        /// <summary>
        /// コマンド情報。
        /// </summary>
        public BaseCommand CommandData
        {
            get
            {
                return commandData;
            }
            // Header is updated only for a non-null value, so setting null keeps the old text.
            set
            {
                this.commandData = value;
                if (value != null)
                {
                    this.Header = value.ToString();
                }
            }
        }

        /// <summary>
        /// //コマンドがCallの時、コールされるイベントのIDを持っている。
        /// 
        /// </summary>
        public string CallEventId
        {
            get { return callEventId; }
            set { callEventId = value; }
        }
        /// <summary>
        /// PartyNodeの場合。処理順関係なくパーティの各キャラクター情報を所持。
        /// </summary>
        public List<CommandTreeviewItem> PartyTreeViewItems
        {
            get { return partyTreeViewItems; }
            set { partyTreeViewItems = value; }
        }
        /// <summary>
        /// 処理がまとまったスペース
        /// </summary>
        public bool IsSpaceNode
        {
            get { return isSpaceNode; }
            set { isSpaceNode = value; }
        }
        /// <summary>
        /// スペース内に要素を持つことができるかどうか。
        /// </summary>
        public bool CanHaveChildNode
        {
            get { return canHaveChildNode; }
            set { canHaveChildNode = value; }
        }
        /// <summary>
        /// ドラッグ可能か
        /// </summary>
        public bool CanDrag
        {
            get { return this.canDrag; }
            set { this.canDrag = value; }
        }


        /// <summary>
        /// パーティイベントのノードならtrue。
        /// </summary>
        public bool IsPartyNode
        {
            get { return isPartyNode; }
            set { isPartyNode = value; }
        }

        public CommandTreeviewItem()
        {
            this.CanDrag = true;
            this.CanHaveChildNode = false;
            this.PartyTreeViewItems = new List<CommandTreeviewItem>();
            // Starts as an empty string rather than null.
            this.CallEventId = "";

            MouseRightButtonDown += new MouseButtonEventHandler(CommandTreeviewItem_MouseRightButtonDown);
        }

        /// <summary>
        /// The flag is set before SelectItem so the tree can tell a right-click selection from a
        /// normal one. Marking the event handled stops it from bubbling to ancestor nodes, which
        /// would otherwise select themselves too.
        /// </summary>
        private void CommandTreeviewItem_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var treeView = this.GetParentTreeView() as Extend.TreeViewExtend;

            treeView.IsSelectedByRightMouse = true;
            treeView.SelectItem(this);

            e.Handled = true;


        }

        /// <summary>
        /// Nothing happens when this node is a space or party node. Otherwise every selected node
        /// except space and party nodes is stored, in descending index order; their party entries
        /// go along through PartyTreeViewItems.
        /// </summary>
        public void Copy()
        {
            if (!IsSpaceNode && !IsPartyNode)
            {
                var treeView = this.GetParentTreeView() as Extend.TreeViewExtend;
                var items2 = treeView.SelectedItems.Cast<CommandTreeviewItem>().OrderByDescending(p => p.GetIndex());

                UserDataManager.EditClipboard = items2.Where(p => !p.IsSpaceNode && !p.IsPartyNode).ToList();

            }
        }

        /// <summary>
        /// Works like Copy, but the clipboard holds the original node objects, which are then
        /// deleted from the tree. Paste always clones them, so they can be pasted more than once.
        /// </summary>
        public void Cut()
        {
            if (!IsSpaceNode && !IsPartyNode)
            {

                var treeView = this.GetParentTreeView() as Extend.TreeViewExtend;
                var items2 = treeView.SelectedItems.Cast<CommandTreeviewItem>().OrderByDescending(p => p.GetIndex());

                var copyItems = items2.Where(p => !p.IsSpaceNode && !p.IsPartyNode).ToList();


                UserDataManager.EditClipboard = copyItems;
                treeView.DeleteSelectedItems();

            }
        }

        /// <summary>
        /// Every clipboard node is cloned and inserted at this node's position i. Because the
        /// clipboard is in descending index order, each insert at i puts the earlier node first.
        /// For example, nodes copied from indices 2 and 5 arrive as [5, 2]; 5 is inserted at i,
        /// then 2 is inserted at i, so 2 ends up above 5.
        /// </summary>
        public void Paste()
        {
            if (!IsPartyNode)
            {
                var newItems = UserDataManager.EditClipboard as List<CommandTreeviewItem>;
                if (newItems != null)
                {
                    var list = this.GetParentTreeViewItemCollection();
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i] == this)
                        {
                            var cloneItems = newItems.Select(p => p.CloneExtend()).ToList();

                            foreach (var newItem in cloneItems)
                            {
                                if (!newItem.IsPartyNode)
                                {
                                    // The party entries are reversed and each is inserted at i,
                                    // which keeps their original order. The command node is then
                                    // inserted at i so it comes before them.
                                    var partyItems = newItem.PartyTreeViewItems.ToList();
                                    partyItems.Reverse();
                                    foreach (var party in partyItems)
                                    {
                                        list.Insert(i, party);
                                    }

                                    list.Insert(i, newItem);

                                    AutoCompleteManager.Update(null, newItem.CommandData, AutoCompleteType.Event);
                                }
                            }

                            (this.GetParentTreeView()).UpdateLayout();

                            // The last clone came from the lowest original index, so the selection
                            // lands on the topmost inserted node.
                            var selectedItem=cloneItems.LastOrDefault();
                            selectedItem.IsSelected = true;
                            selectedItem.Focus();


                            this.GetParentTreeView().GetScrollHost().ScrollIntoView(selectedItem);
                            this.OnPaste(new ClipBoardEventArgs { newData = cloneItems });
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handlers are added and removed with a compare-exchange loop. If another thread changes
        /// the field between the read and the swap, the loop retries with the new value, so no
        /// subscription is lost.
        /// </summary>
        public event ClipBoardEventHandler Pasted
        {
            add
            {

                ClipBoardEventHandler current = this.pasteEventHandler;
                ClipBoardEventHandler previous;
                do
                {
                    previous = current;
                    ClipBoardEventHandler combined = (ClipBoardEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<ClipBoardEventHandler>(ref this.pasteEventHandler, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                ClipBoardEventHandler current = this.pasteEventHandler;
                ClipBoardEventHandler previous;
                do
                {
                    previous = current;
                    ClipBoardEventHandler combined = (ClipBoardEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<ClipBoardEventHandler>(ref this.pasteEventHandler, combined, previous);
                }
                while (current != previous);
            }
        }

        protected virtual void OnPaste(ClipBoardEventArgs e)
        {
            if (this.pasteEventHandler != null)
                this.pasteEventHandler(this, e);
        }


     

        
        /// <summary>
        /// Deep-copies the node: flags, Tag, a cloned CommandData and all child items, recursively.
        /// Header is copied after CommandData, so the original text replaces the one the
        /// CommandData setter built.
        /// </summary>
        public CommandTreeviewItem CloneExtend()
        {

            var cloneObj = new CommandTreeviewItem();
            cloneObj.CanDrag = this.CanDrag;
            cloneObj.CanHaveChildNode = this.CanHaveChildNode;
            cloneObj.Tag = this.Tag;
            if (this.CommandData != null)
            {
               
                cloneObj.CommandData = this.CommandData.CloneExtend(true);
            }

            cloneObj.Header = this.Header;
            cloneObj.IsPartyNode = this.IsPartyNode;
            cloneObj.IsSelected = this.IsSelected;
            cloneObj.IsSpaceNode = this.IsSpaceNode;
            // Tracks the last non-party child clone so that following party-node children can be
            // attached to its PartyTreeViewItems. A party child therefore has to come after a
            // non-party sibling, because this starts as null.
            CommandTreeviewItem currentItem = null;
            foreach (var item in this.Items)
            {
                var treeItem = item as CommandTreeviewItem;
                var newItem = treeItem.CloneExtend();
                cloneObj.Items.Add(newItem);

                if (treeItem.IsPartyNode)
                {
                    currentItem.PartyTreeViewItems.Add(newItem);
                }
                else
                {
                    currentItem = newItem;
                }
            }

            // This node's own party entries are cloned as well, as new objects separate from the
            // child items cloned above.
            foreach (var item in this.PartyTreeViewItems)
            {
                var partyItem = item;
               

                cloneObj.PartyTreeViewItems.Add(partyItem.CloneExtend());
            }
            return cloneObj;
        }

    }
}
