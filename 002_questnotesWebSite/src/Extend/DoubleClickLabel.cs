/*
 * Label that raises DoubleClick when the input system reports a ClickCount of 2 for a left-button
 * press; other presses do nothing here.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace questnotesWebSite.Extend
{
    public class DoubleClickLabel : Label
    {
        public event MouseButtonEventHandler DoubleClick;

        protected virtual void OnDoubleClick(MouseButtonEventArgs e)
        {
            // The event is not raised when an earlier handler has already marked the press
            // handled.
            if (DoubleClick != null&&!e.Handled) DoubleClick(this, e);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                OnDoubleClick(e);
            }
        }
    }
}
