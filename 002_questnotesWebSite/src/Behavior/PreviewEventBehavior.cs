/*
 * Hooks a Control's left-button-down and right-button-up mouse events when the behavior is
 * attached, and removes the right-button-up subscription when it is detached; the helper class
 * beside it declares no members.
 */
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Controls;
using System.Windows.Input;

namespace questnotesWebSite.Behavior
{
    public class PreviewEventHelper
    {
      
    }

    public class PreviewEventBehavior : System.Windows.Interactivity.Behavior<Control>
    {
        protected override void OnAttached()
        {
            // Subscriptions are skipped when no control is associated, but the base attach step
            // runs either way.
            if (this.AssociatedObject != null)
            {
                this.AssociatedObject.MouseLeftButtonDown += new MouseButtonEventHandler(AssociatedObject_MouseLeftButtonDown);
                this.AssociatedObject.MouseRightButtonUp += new MouseButtonEventHandler(AssociatedObject_MouseRightButtonUp);
            }
            base.OnAttached();
        }

        void AssociatedObject_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
        }

        void AssociatedObject_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
          
        }

        protected override void OnDetaching()
        {
            this.AssociatedObject.MouseRightButtonUp -= AssociatedObject_MouseRightButtonUp;
            base.OnDetaching();
        }
    }
}
