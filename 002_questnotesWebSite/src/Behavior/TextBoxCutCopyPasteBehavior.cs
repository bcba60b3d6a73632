/*
 * Adds a right-click menu to the control it is attached to: each right mouse button release over
 * the control opens the text box context menu at the current mouse position for that control. The
 * handler is subscribed in OnAttached and removed in OnDetaching.
 */
using System.Windows.Interactivity;
using System.Windows.Controls;

namespace questnotesWebSite.Behavior
{
    /// <summary>
    /// テキストボックスにコピペ機能を付加するBehavir
    /// </summary>
    public class TextBoxCutCopyPasteBehavior : System.Windows.Interactivity.Behavior<Control>
    {
        protected override void OnAttached()
        {
            if (AssociatedObject != null)
            {
                AssociatedObject.MouseRightButtonUp += new System.Windows.Input.MouseButtonEventHandler(AssociatedObject_MouseRightButtonUp);
            }
            base.OnAttached();
        }
        void AssociatedObject_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Menu.TextBoxContextMenu.Open(Utility.InputUtility.GetMousePoint(), AssociatedObject);
        }

        protected override void OnDetaching()
        {
            AssociatedObject.MouseRightButtonUp -= AssociatedObject_MouseRightButtonUp;
            base.OnDetaching();
        }
    }
}
