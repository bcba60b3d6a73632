/*
 * Tree item that lets subscribers and subclasses see left-button presses first, both on itself and
 * on the visual root of each child container it prepares. Prepared containers wait in preps until
 * the next arrange pass, which hooks previewMouseLeftButtonDown onto each one's first visual child
 * and empties the queue. invalidated records whether an arrange has already been requested since
 * the last one. Each press has Handled reset, goes to the virtual OnPreviewMouseLeftButtonDown,
 * and reaches TreeViewItem's own handling only if nothing marked it handled.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;

namespace questnotesWebSite.Extend
{
    public class PreviewTreeviewItem : TreeViewItem
    {
        public int GetIndex()
        {
            // Finds this item's position within the item collection that TreeViewExtensions
            // returns as its parent's.
            System.Windows.Controls.ItemCollection collection = TreeViewExtensions.GetParentTreeViewItemCollection(this);
            return collection.IndexOf(this);
        }

        #region previewmouseleftbuttondown event

        List<DependencyObject> preps = new List<DependencyObject>();
        /// <summary>
        /// Starts true, so the first preparations don't request an arrange; each arrange clears it.
        /// </summary>
        bool invalidated = true;

        public event MouseButtonEventHandler PreviewMouseLeftButtonDown;

        protected virtual void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (PreviewMouseLeftButtonDown != null && !e.Handled) PreviewMouseLeftButtonDown(this, e);
        }

        void previewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Reset, so a press from a child container still reaches the preview hook even if the
            // child handled it.
            e.Handled = false;
            this.OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            e.Handled = false;
            this.previewMouseLeftButtonDown(this, e);
            if (!e.Handled) base.OnMouseLeftButtonDown(e);
        }

        protected override void PrepareContainerForItemOverride(System.Windows.DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);

            preps.Add(element);
            // Only one arrange is requested per batch of newly prepared containers.
            if (!invalidated)
            {
                this.InvalidateArrange();
                invalidated = true;
            }
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (DependencyObject item in preps)
            {
                // Takes child 0 of each queued container, so the container must already have its
                // visual tree by arrange time.
                UIElement element = VisualTreeHelper.GetChild(item, 0) as UIElement;
                element.MouseLeftButtonDown += new MouseButtonEventHandler(previewMouseLeftButtonDown);
            }

            preps.Clear();
            invalidated = false;

            return base.ArrangeOverride(finalSize);
        }
        #endregion
    }
}
