/*
 * Maps a digit key from either the top row (D0 to D9) or the numeric keypad (NumPad0 to NumPad9)
 * to its value 0 to 9.
 */
using System.Windows.Input;

namespace questnotesWebSite.Utility
{
    public static class KeyboardUtility
    {
        /// <summary>
        /// 把数字键转换为对应的数字, 不是数字键时返回 -1
        /// </summary>
        public static int GetNumber(Key key)
        {
            if (key == Key.D0 || key == Key.NumPad0)
            {
                return 0;
            }
            else if (key == Key.NumPad1 || key == Key.D1)
            {
                return 1;
            }
            else if (key == Key.NumPad2 || key == Key.D2)
            {
                return 2;
            }
            else if (key == Key.NumPad3 || key == Key.D3)
            {
                return 3;
            }
            else if (key == Key.NumPad4 || key == Key.D4)
            {
                return 4;
            }
            else if (key == Key.NumPad5 || key == Key.D5)
            {
                return 5;
            }
            else if (key == Key.NumPad6 || key == Key.D6)
            {
                return 6;
            }
            else if (key == Key.NumPad7 || key == Key.D7)
            {
                return 7;
            }
            else if (key == Key.NumPad8 || key == Key.D8)
            {
                return 8;
            }
            else if (key == Key.NumPad9 || key == Key.D9)
            {
                return 9;
            }
            // -1 lies outside 0 to 9, so callers can test for it before using the value as a
            // digit.
            return -1;
        }
    }
}
