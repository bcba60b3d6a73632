/*
 * Turns a color string into a SolidColorBrush. Strings starting with '#' are parsed as 6 or 8 hex
 * digits. Other strings are looked up by name among the static Colors properties, ignoring case.
 * Anything that fails either path falls back to transparent.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Media;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// 色の文字列("#AARRGGBB"、"#RRGGBB"、Colorsの名前)からブラシを作ります。
    /// 空や読めない文字列は透明になります。
    /// </summary>
    public class ColorConverter
    {
        /// <summary>
        /// Each call returns a new brush instance.
        /// </summary>
        public SolidColorBrush Convert(string text)
        {
            return new SolidColorBrush(GetColor(text));
        }

        private static Color GetColor(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Colors.Transparent;
            }
            // Trimming first lets " #FF0000 " match the '#' prefix test.
            text = text.Trim();
            if (text.StartsWith("#"))
            {
                var hex = text.Substring(1);
                uint value;
                // The length check rejects short forms such as "#FFF" and 7-digit strings, and
                // TryParse rejects non-hex characters. Both of these fall through to transparent.
                if ((hex.Length == 6 || hex.Length == 8) && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                {
                    if (hex.Length == 6)
                    {
                        // Six digits carry no alpha, so the top byte is forced to 0xFF: "#336699"
                        // becomes 0xFF336699, fully opaque.
                        value |= 0xFF000000;
                    }
                    // Each shift and byte cast takes one channel: 0x80FF0000 gives A=0x80, R=0xFF,
                    // G=0, B=0.
                    return Color.FromArgb((byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value);
                }
                return Colors.Transparent;
            }
            // For example, "red" finds Colors.Red through reflection.
            var property = typeof(Colors).GetProperty(text, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (property != null)
            {
                return (Color)property.GetValue(null, null);
            }
            return Colors.Transparent;
        }
    }
}
