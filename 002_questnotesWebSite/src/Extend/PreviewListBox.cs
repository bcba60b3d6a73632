/*
 * Lets subscribers see a left-button press on a list item before the item processes it. Each
 * prepared item container is recorded, and on the next arrange pass the container's first visual
 * child gets a MouseLeftButtonDown handler that forwards to OnPreviewMouseLeftButtonDown. Because
 * that child sits inside the container, its handler runs as the press bubbles up, ahead of the
 * container. Presses that reach the list itself are forwarded the same way.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace questnotesWebSite.Extend
{
    /// <summary>
    /// 在子项处理鼠标左键按下之前发出通知的ListBox
    /// </summary>
    public class PreviewListBox : ListBox
    {
        public event MouseButtonEventHandler PreviewMouseLeftButtonDown;

        protected virtual void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (PreviewMouseLeftButtonDown != null && !e.Handled)
            {
                PreviewMouseLeftButtonDown(this, e);
            }
        }

        private void previewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            previewMouseLeftButtonDown(this, e);
            if (!e.Handled)
            {
                base.OnMouseLeftButtonDown(e);
            }
            // Cleared after the base call so the press keeps routing to ancestors, even if a
            // subscriber or the base ListBox marked it handled.
            e.Handled = false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!e.Handled)
            {
                base.OnKeyDown(e);
            }
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
        }

        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            if (!e.Handled)
            {
                base.OnMouseRightButtonDown(e);
            }
        }

        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            if (!e.Handled)
            {
                base.OnMouseRightButtonUp(e);
            }
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            // preps remembers every container ever queued, so a container that is prepared again
            // is not queued twice; currentPreps holds only those still waiting for a handler.
            if (!preps.Contains(element))
            {
                preps.Add(element);
                currentPreps.Add(element);
            }
            // Only one arrange request is queued per batch of prepared containers; ArrangeOverride
            // resets the flag.
            if (!invalidated)
            {
                InvalidateArrange();
                invalidated = true;
            }
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (DependencyObject element in currentPreps)
            {
                UIElement child = VisualTreeHelper.GetChild(element, 0) as UIElement;
                // Removing first keeps exactly one subscription even if the same child is wired
                // twice.
                child.MouseLeftButtonDown -= previewMouseLeftButtonDown;
                child.MouseLeftButtonDown += previewMouseLeftButtonDown;
            }
            currentPreps.Clear();
            invalidated = false;
            return base.ArrangeOverride(finalSize);
        }

        private HashSet<DependencyObject> preps = new HashSet<DependencyObject>();
        private HashSet<DependencyObject> currentPreps = new HashSet<DependencyObject>();
        private bool invalidated = true;
    }
}
