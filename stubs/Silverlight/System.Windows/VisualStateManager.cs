// Stand-in for Silverlight's VisualStateManager: the stand-in has no control templates, so no visual state is ever found.
using System.Windows.Controls;

namespace System.Windows
{
    public class VisualStateManager : DependencyObject
    {
        /// <summary>As Silverlight does for a control whose template holds no such state: nothing changes and false is returned.</summary>
        public static bool GoToState(Control control, string stateName, bool useTransitions)
        {
            return false;
        }
    }
}
