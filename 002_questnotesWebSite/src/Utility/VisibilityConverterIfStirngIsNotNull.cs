/*
 * Binding converter that shows an element only when the bound value is a non-empty string, and
 * supports one-way binding only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// 文字列が空でなければ表示します。
    /// </summary>
    public class VisibilityConverterIfStirngIsNotNull : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value becomes null through the as cast and collapses the element, as do
            // null and ""; whitespace-only text still shows.
            return string.IsNullOrEmpty(value as string) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A two-way binding that writes back ends here with an exception.
            throw new NotSupportedException();
        }
    }
}
