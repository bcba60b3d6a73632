// Stand-in for Silverlight's VisualStateManager: the stand-in has no control templates, so no state group defines a state.
namespace System.Windows
{
    using System.Windows.Controls;

    public class VisualStateManager : DependencyObject
    {
        /// <summary>Moves the control to the named state; false when no state group of its template defines it.</summary>
        public static bool GoToState(Control control, string stateName, bool useTransitions)
        {
            if (control == null) throw new ArgumentNullException("control");
            return false;
        }
    }
}
