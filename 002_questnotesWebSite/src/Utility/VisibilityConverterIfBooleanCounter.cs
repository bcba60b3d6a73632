/*
 * Inverse boolean-to-Visibility converter for bindings.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// falseのときに表示します。(trueで非表示)
    /// </summary>
    public class VisibilityConverterIfBooleanCounter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything but a bool true, including null or a non-bool value, shows the element.
            return (value is bool && (bool)value) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Collapsed maps back to true and Visible to false; the value must be a Visibility or
            // the cast throws.
            return (Visibility)value != Visibility.Visible;
        }
    }
}
