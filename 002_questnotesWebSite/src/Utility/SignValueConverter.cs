/*
 * Binding converter that shows an integer with a plus sign when positive and parses such text back
 * into an int.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// 数値を符号付きで表示します。(3 → "+3"、-2 → "-2"、0 → "0")
    /// </summary>
    public class SignValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Convert.ToInt32 takes any IConvertible such as a double or numeric string, and a
            // null value becomes 0.
            var number = System.Convert.ToInt32(value);
            return number > 0 ? "+" + number : number.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // AllowLeadingSign lets "+3" parse back to 3 after trimming; text that is not a signed
            // integer throws.
            return int.Parse(value.ToString().Trim(), NumberStyles.AllowLeadingSign);
        }
    }
}
