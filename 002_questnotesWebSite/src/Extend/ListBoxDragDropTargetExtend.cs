/*
 * Extends the toolkit's list box drag-and-drop target with group-based drop permission, an option
 * to disable dragging, blocking of rearranging, and an option to keep the source item. Starting a
 * drag records GroupName in DragDropManager.CurrentGroupName and saves AllowDrop; completing the
 * drag restores it. MouseEnter recomputes AllowDrop from DragDropManager for the group unless
 * IsAllowDropFix is set. IsDeleteSource decides whether the base drop handlers run at all.
 * GetSelectionCollection normalises drag data into a SelectionCollection.
 */
using System;
using System. Windows;
using System. Windows.Controls;
using System. Windows.Data;
using System. Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Windows;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
namespace questnotesWebSite.Extend
{
    public class ListBoxDragDropTargetExtend : ListBoxDragDropTarget
    {
        public bool IsAllowRearrange { get; set; }
        public string GroupName { get; set; }
        public bool IsAllowDropFix { get; set; }
        public bool IsEnableDrag { get; set; }

        /// <summary>
        /// Holds the AllowDrop value captured when a drag starts on this control; it is written
        /// back when that drag completes.
        /// </summary>
        private bool defaultAllowDrop = false;

        /// <summary>
        /// True from the start of a drag on this control until it completes. MouseEnter uses it to
        /// refuse drops back onto this list when rearranging is off.
        /// </summary>
        private bool isDragging = false;

        public ListBoxDragDropTargetExtend()
            : base()
        {
            this.IsEnableDrag = true;
            this.IsDeleteSource = true;
            this.IsAllowRearrange = true;
            this.ItemDragStarting += new EventHandler<ItemDragEventArgs>(this.ListBoxDragDropTargetExtend_ItemDragStarting);
            this.MouseEnter += new MouseEventHandler(this.ListBoxDragDropTargetExtend_MouseEnter);
            this.ItemDragCompleted += new EventHandler<ItemDragEventArgs>(ListBoxDragDropTargetExtend_ItemDragCompleted);
        }

        void ListBoxDragDropTargetExtend_ItemDragCompleted(object sender, ItemDragEventArgs e)
        {
            this.AllowDrop = defaultAllowDrop;
            this.isDragging = false;
        }

        void ListBoxDragDropTargetExtend_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!IsAllowDropFix)
            {
                // DragDropManager decides from GroupName whether the dragged items may land here.
                this.AllowDrop = DragDropManager.GetIsAllowDrop(this.GroupName);
            }

            // This check runs after the group rule, so the pointer returning to the source list
            // still cannot drop while rearranging is off.
            if (isDragging && !IsAllowRearrange)
            {
                this.AllowDrop = false;
            }
        }

        private void ListBoxDragDropTargetExtend_ItemDragStarting(object sender, ItemDragEventArgs e)
        {
            if (this.IsEnableDrag)
            {
                DragDropManager.CurrentGroupName = this.GroupName;
                defaultAllowDrop = this.AllowDrop;
                if (!IsAllowDropFix)
                {
                    this.AllowDrop = true;
                }

                // This overrides the AllowDrop set just above, so the list does not accept its own
                // items.
                if (!IsAllowRearrange)
                {
                    this.AllowDrop = false;
                }

                isDragging = true;
            }
            else
            {
                // With IsEnableDrag false the drag is cancelled, and none of the drag state or the
                // current group name is changed.
                e.Cancel = true;
                e.Handled = true;
            }
        }


        public bool IsDeleteSource { get; set; }

        public override void OnItemDroppedOnSource(Microsoft.Windows.DragEventArgs args)
        {
            try
            {
                // When IsDeleteSource is false, the event is marked handled and the base handling
                // is skipped.
                if (this.IsDeleteSource)
                {
                    base.OnItemDroppedOnSource(args);
                }
                else
                {
                    args.Handled = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Accepts an ItemDragEventArgs (using its Data), a SelectionCollection, a Selection or any
        /// other object. Null gives an empty collection, a SelectionCollection is returned as is,
        /// and anything else is wrapped into a one-item collection.
        /// </summary>
        internal static SelectionCollection GetSelectionCollection(object data)
        {
            var args = data as ItemDragEventArgs;
            if (args != null)
            {
                data = args.Data;
            }
            if (data == null)
            {
                return new SelectionCollection();
            }
            var sourceCollection = data as SelectionCollection;
            if (sourceCollection == null)
            {
                sourceCollection = new SelectionCollection();
                var item = data as Selection;
                if (item == null)
                {
                    item = new Selection(data);
                }
                sourceCollection.Add(item);
            }
            return sourceCollection;
        }


        protected override void OnItemDroppedOnTarget(ItemDragEventArgs args)
        {
            // The same IsDeleteSource rule applies to drops on the target: the base handling runs
            // only when it is true.
            if (IsDeleteSource)
            {
                base.OnItemDroppedOnTarget(args);
            }
            else
            {
                args.Handled = true;
            }
        }
    }
}
