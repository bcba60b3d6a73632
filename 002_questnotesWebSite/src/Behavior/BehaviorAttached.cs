/*
 * Lets XAML attach a behavior to any element: setting the ApplyBehavior attached property runs a
 * callback that attaches a new behavior of the value's type to that element.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Controls;

namespace questnotesWebSite.Behavior
{
    public static class BehaviorAttached
    {
        private static PropertyChangedCallback callback = new PropertyChangedCallback((s, e) =>
        {
            try
            {
                // Attaches a fresh instance built by the type's parameterless constructor, not the
                // assigned one; any exception, such as from a null new value, is ignored.
                System.Windows.Interactivity.Behavior collection = Activator.CreateInstance(e.NewValue.GetType()) as System.Windows.Interactivity.Behavior;
                collection.Attach(s);
            }
            catch { }
        });
        public static System.Windows.Interactivity.Behavior GetApplyBehavior(DependencyObject obj) { return (System.Windows.Interactivity.Behavior)obj.GetValue(ApplyBehaviorProperty); }
        public static void SetApplyBehavior(DependencyObject obj, System.Windows.Interactivity.Behavior value) { obj.SetValue(ApplyBehaviorProperty, value); }
        public static readonly DependencyProperty ApplyBehaviorProperty = DependencyProperty.RegisterAttached("ApplyBehavior", typeof(System.Windows.Interactivity.Behavior), typeof(BehaviorAttached), new PropertyMetadata(null, callback));
    }
}
