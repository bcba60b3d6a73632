/*
 * Child window base that treats a Backspace key press as cancel by setting DialogResult to false,
 * which closes the window; this handler ignores all other keys.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace questnotesWebSite.Extend
{
    public class ChildWindowKeyboradControl : ChildWindow
    {
        public ChildWindowKeyboradControl()
            : base()
        {
            this.KeyDown += new KeyEventHandler(KeyboradControlWindow_KeyDown);
        }

        private void KeyboradControlWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Back)
            {
                this.DialogResult = false;
            }
        }
    }
}
