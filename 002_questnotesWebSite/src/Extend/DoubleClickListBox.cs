/*
 * Raises DoubleClick when the preview left-button press inherited from PreviewListBox has a click
 * count of 2, calling handlers only while the event args are not yet marked handled.
 */
using System.Windows.Input;

namespace questnotesWebSite.Extend
{
    /// <summary>
    /// 支持双击事件的ListBox
    /// </summary>
    public class DoubleClickListBox : PreviewListBox
    {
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
            if (e.ClickCount == 2)
            {
                OnDoubleClick(e);
            }
        }
    }
}
