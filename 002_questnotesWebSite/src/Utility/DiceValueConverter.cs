/*
 * Converts a dice count to text with a 'd' suffix for binding, and parses such text back to a
 * count.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// ダイスの数を "2d" のように表示します。0個は空文字です。
    /// </summary>
    public class DiceValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The object overload of ToInt32 turns null into 0, so a null binding shows as empty
            // text.
            var dice = System.Convert.ToInt32(value);
            return dice != 0 ? dice + "d" : "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // TrimEnd strips every trailing d or D, so "2dd" gives 2 and "d" gives 0. Text like
            // "2x" throws FormatException from int.Parse.
            var text = value.ToString().TrimEnd('d', 'D');
            return string.IsNullOrEmpty(text) ? 0 : int.Parse(text);
        }
    }
}
