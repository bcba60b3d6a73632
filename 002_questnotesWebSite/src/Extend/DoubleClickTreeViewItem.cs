/*
 * Tree item that detects double clicks itself by timing successive left-button presses, kept in
 * the field last. The press arrives through PreviewTreeviewItem's virtual preview hook. This class
 * marks every press it processes as handled.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace questnotesWebSite.Extend
{
    public class DoubleClickTreeviewItem : PreviewTreeviewItem
    {
        /// <summary>
        /// Starts one second in the past, so the very first press can't pair with anything.
        /// </summary>
        DateTime last=DateTime.Now-TimeSpan.FromSeconds(1);

        #region doubleclick event

        public event MouseButtonEventHandler DoubleClick;

        protected virtual void OnDoubleClick(MouseButtonEventArgs e)
        {
            if (DoubleClick != null && !e.Handled)
            {
                DoubleClick(this, e);
            }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // The base raises the PreviewMouseLeftButtonDown event first; if a subscriber handles
            // the press, no timing is done.
            base.OnPreviewMouseLeftButtonDown(e);

            if (e.Handled) return;

            DateTime now=last;
            last = DateTime.Now;

            double span = (last - now).TotalMilliseconds;
            // For example, presses at 0 ms and 250 ms give a span of 250 and count as a double
            // click; a zero gap is excluded.
            if (span < 300 && span!=0)
            {
                // Pushing last back one second makes the next press start a new pair, so a triple
                // click fires only once.
                last -= TimeSpan.FromSeconds(1);
                OnDoubleClick(e);
            }

            // PreviewTreeviewItem then skips TreeViewItem's own left-button handling for this
            // press.
            e.Handled = true;
        }
        #endregion
    }
}
