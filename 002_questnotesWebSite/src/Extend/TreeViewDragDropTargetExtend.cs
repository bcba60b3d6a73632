/*
 * Extends the toolkit's tree view drag-and-drop target so a dragged item can be dropped into a
 * CommandTreeviewItem that can have child nodes, not only between items. GetDropTarget returns
 * that tree item when the pointer is in the middle third of the item's rectangle.
 * GetInsertionIndicatorGeometry then draws a rectangle around that rectangle instead of a line.
 * Other cases fall back to the nearest items control and a line above or below the item at the
 * insertion index. Drop permission follows the group scheme in DragDropManager, as with the list
 * box target.
 */
using System;
using System.Net;
using System. Windows;
using System. Windows.Controls;
using System. Windows.Data;
using System. Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Windows;
using questnotesWebSite.Controls;
using questnotesWebSite.Manager;
namespace questnotesWebSite.Extend
{
	public class TreeViewDragDropTargetExtend : TreeViewDragDropTarget
	{
		protected override ItemsControl GetDropTarget (Microsoft.Windows.DragEventArgs args)
		{
            System.Windows.DependencyObject OriginalSource = (System.Windows.DependencyObject)args.OriginalSource;
            // Finds the items control under the pointer; the item container under the pointer is
            // then searched within it.
            ItemsControl itemsControlAncestor = this.GetItemsControlAncestor(OriginalSource);
            if (itemsControlAncestor != null)
            {
                var treeviewItem = (CommandTreeviewItem)this.GetItemContainerAncestor(itemsControlAncestor, (System.Windows.DependencyObject)args.OriginalSource);
                var host = this.GetItemsHost(itemsControlAncestor) as StackPanel;
                // The orientation of the items host decides which axis is split into thirds.
                Orientation? orientation = new Orientation?(host.Orientation);

                if (treeviewItem != null)
                {
                    if (treeviewItem.CanHaveChildNode)
                    {
                        if (orientation.HasValue && treeviewItem != null)
                        {
                            // pos is the rectangle from GetTreeViewItemRectExcludingChildren, and
                            // the pointer position is taken relative to the same tree item.
                            Rect pos = GetTreeViewItemRectExcludingChildren(treeviewItem);
                            System.Windows.Point currentPoint = args.GetPosition(treeviewItem);
                            double thirdWidth = pos.Width / 3d;
                            double thirdHeight = pos.Height / 3d;
                            // Example: in a vertical panel with a rectangle 300 wide, thirdWidth
                            // is 100, so an X strictly between 100 and 200 targets the item
                            // itself. Outside that band the drop falls through to the items
                            // control. A horizontal panel tests Y against the height the same way.
                            if ((orientation == Orientation.Vertical
                                && currentPoint.X > thirdWidth
                                && currentPoint.X < pos.Width - thirdWidth)
                                || (orientation == Orientation.Horizontal && currentPoint.Y > thirdHeight && currentPoint.Y < pos.Height - thirdHeight))
                            {
                                return treeviewItem;
                            }
                        }
                    }
                }
            }

            // When no item can take children, or the pointer is outside the middle band, the
            // target is the nearest items control.
            return this.GetItemsControlAncestor((System.Windows.DependencyObject)args.OriginalSource);
		}
		
		/// <summary>
		/// TransformToVisual throws ArgumentException when the two elements cannot be related. The
		/// null returned instead makes callers draw no indicator.
		/// </summary>
		internal static GeneralTransform SafeTransformToVisual (UIElement that, UIElement element)
		{
			try
			{
				return that.TransformToVisual(element);
			}catch (ArgumentException)
			{
				return null;
			}
		}
		
		protected override System.Windows.Media.Geometry GetInsertionIndicatorGeometry(ItemsControl dropTarget, int insertionIndex, Microsoft.Windows.DragEventArgs dragEventArgs)
		{
			ItemsControl itemsControlAncestor = this.GetItemsControlAncestor((System.Windows.DependencyObject)dragEventArgs.OriginalSource);
			CommandTreeviewItem treeviewItem = dropTarget as CommandTreeviewItem;
			// A dropTarget different from the items control under the pointer means GetDropTarget
			// chose the tree item itself, so a box is drawn around it.
			if (treeviewItem != null && itemsControlAncestor != dropTarget)
			{
				if (treeviewItem.CanHaveChildNode)
				{
					GeneralTransform transform = SafeTransformToVisual(dropTarget, this);
					if (transform != null)
					{
						Rect pos = GetTreeViewItemRectExcludingChildren(treeviewItem);
						System.Windows.Point point;
						// The item's origin in this control's coordinates, offset by pos.Left and
						// pos.Top, places the rectangle.
						if (transform.TryTransform(new System.Windows.Point(0.0, 0.0), out point))
						{
							System.Windows.Point p2 = point;
							p2.X += pos.Left;
							p2.Y += pos.Top;
							return new System.Windows.Media.RectangleGeometry
							{
								Rect = new Rect(p2, new Size(pos.Width, pos.Height))
							};
						}
					}
				}
			}
			int itemCount = this.GetItemCount(dropTarget);
			if (itemCount > 0)
			{
				TreeViewItem container;
				bool flag;
				// Example: with 3 items and insertionIndex 3, the container at index 2 is used and
				// flag is false, so the line sits at that item's bottom edge. For any smaller
				// index, the line sits at the top of the item at that index.
				if (insertionIndex == itemCount)
				{
					container = this.ContainerFromIndex(dropTarget, insertionIndex - 1);
					flag = false;
				}
				else
				{
					container = this.ContainerFromIndex(dropTarget, insertionIndex);
					flag = true;
				}
				TreeViewItem item = container;
				GeneralTransform transform = SafeTransformToVisual(item, this);
				if (transform == null)
				{
					return null;
				}
				System.Windows.Point startPoint = transform.Transform(new System.Windows.Point(0.0, flag ? 0.0 : item.ActualHeight));
				// A line whose Y lies beyond the height of Content is not drawn, and null means no
				// indicator.
				if (startPoint.Y <= ((FrameworkElement)Content).ActualHeight)
				{
					return new System.Windows.Media.LineGeometry
					{
						StartPoint = startPoint,
						EndPoint = new System.Windows.Point(startPoint.X + item.ActualWidth, startPoint.Y)
					};
				}
			}
			return null;
		}
        public string GroupName { get; set; }

        /// <summary>
        /// When true, AllowDrop keeps whatever value it was given instead of following the group
        /// rule on mouse enter and drag start.
        /// </summary>
        public bool IsAllowDropFix { get; set; }

        public TreeViewDragDropTargetExtend()
        {
            this.ItemDragStarting += new EventHandler<ItemDragEventArgs>(this.ListBoxDragDropTargetExtend_ItemDragStarting);
            this.MouseEnter += new MouseEventHandler(this.ListBoxDragDropTargetExtend_MouseEnter);
        }

        void ListBoxDragDropTargetExtend_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!IsAllowDropFix)
            {
                this.AllowDrop = DragDropManager.GetIsAllowDrop(this.GroupName);
            }
        }

        private void ListBoxDragDropTargetExtend_ItemDragStarting(object sender, ItemDragEventArgs e)
        {
            // Unlike the list box target, nothing saves AllowDrop here, and there is no restore on
            // completion, rearrange blocking or drag disabling.
            DragDropManager.CurrentGroupName = this.GroupName;
            if (!IsAllowDropFix)
            {
                this.AllowDrop = true;
            }
        }
	}
}
