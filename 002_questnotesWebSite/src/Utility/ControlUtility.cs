/*
 * Collects static helpers for controls. One is a fixed map from ControlPropertyType values to
 * dependency properties. The others walk up the chain of Parent links to find an ancestor of an
 * exact type, or to test whether one element sits under another. The map is filled once in the
 * static constructor, so it is complete before any method runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data;
using QuestNotesCommon.Message;
using QuestNotesCommon.Message.Callback;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// Controlに関する処理を記述したメソッドを格納します。
    /// </summary>
    public static class ControlUtility
    {
        private static Dictionary<Enums.ControlPropertyType, DependencyProperty> propertyDictionary;

        /// <summary>
        /// 静的コンストラクタです。
        /// </summary>
        static ControlUtility()
        {
            propertyDictionary = new Dictionary<Enums.ControlPropertyType, DependencyProperty>();
            // LocationX and LocationY map to Canvas attached properties, so setting them moves an
            // element only when it sits in a Canvas.
            propertyDictionary.Add(Enums.ControlPropertyType.LocationX,Canvas.LeftProperty);
            propertyDictionary.Add(Enums.ControlPropertyType.LocationY, Canvas.TopProperty);
            propertyDictionary.Add(Enums.ControlPropertyType.Width, FrameworkElement.WidthProperty);
            propertyDictionary.Add(Enums.ControlPropertyType.Height,FrameworkElement.HeightProperty);
            propertyDictionary.Add(Enums.ControlPropertyType.Opacity, UIElement.OpacityProperty);
        }

        /// <summary>
        /// 指定したコントロールのDependencyPropertyを返します。
        /// </summary>
        /// <param name="property">プロパティの種類</param>
        /// <returns>プロパティ</returns>
        public static DependencyProperty GetProperty(Enums.ControlPropertyType property)
        {
            // Only the five mapped values are found; any other ControlPropertyType throws
            // KeyNotFoundException.
            return propertyDictionary[property];
        }

        /// <summary>
        /// 指定した子コントロールの親コントロール中から、
        /// 指定した型のコントロールを取得します。
        /// </summary>
        /// <param name="element">対象とする子コントロール</param>
        /// <param name="targetType">取得する親コントロールの型</param>
        /// <returns>取得した親コントロール</returns>
        public static FrameworkElement GetParentControl(FrameworkElement element, Type targetType)
        {
            // GetType is compared exactly, so a subclass of targetType does not match; the element
            // itself is checked first and may be returned.
            while (element != null && element.GetType() != targetType)
            {
                // The walk ends with null when Parent is null or is not a FrameworkElement.
                element = element.Parent as FrameworkElement;
            }
            return element;
        }

        /// <summary>
        /// 指定した子コントロールが指定した親コントロールの
        /// 子孫コントロールかどうか取得します。
        /// </summary>
        /// <param name="element">対象とする子コントロール</param>
        /// <param name="parentElement">対象とする親コントロール</param>
        /// <returns>取得した結果</returns>
        public static bool IsParentControl(this FrameworkElement element, FrameworkElement parentElement)
        {
            while (element != null && element != parentElement)
            {
                element = element.Parent as FrameworkElement;
            }
            // An element counts as its own descendant here: passing the same control twice returns
            // true, and a null element returns false.
            return element != null;
        }

        /// <summary>
        /// 指定した子コントロールの親コントロール中から、
        /// 指定した型のコントロールを取得します。
        /// </summary>
        /// <typeparam name="T">取得する親コントロールの型</typeparam>
        /// <param name="element">対象とする子コントロール</param>
        /// <returns>取得した親コントロール</returns>
        public static T GetParentControl<T>(FrameworkElement element) where T : FrameworkElement
        {
            element = GetParentControl(element, typeof(T));
            // Because matching is exact, the result is null unless an ancestor's runtime type is
            // exactly T.
            return element as T;
        }
    }
}
