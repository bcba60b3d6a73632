/*
 * Extension-method wrapper around ControlUtility.GetParentControl, so any FrameworkElement can
 * call element.GetParentControl<T>() directly.
 */
using System.Windows;
using System.Windows.Controls;

namespace questnotesWebSite.Extend
{
    public static class ControlExtend
    {
        /// <summary>
        /// 親コントロールを取得。
        /// </summary>
        public static T GetParentControl<T>(this FrameworkElement element) where T : FrameworkElement
        {
            return questnotesWebSite.Utility.ControlUtility.GetParentControl<T>(element);
        }
    }
}
