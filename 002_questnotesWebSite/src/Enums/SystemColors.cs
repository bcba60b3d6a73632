using System.Windows.Media;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// システムカラー
    /// </summary>
    public class SystemColors
    {
        /// <summary>
        /// All colours are static fields, so an instance holds no state.
        /// </summary>
        public SystemColors()
        {
        }

        /// <summary>
        /// Chat message colour for normal messages; the other fields cover system, private, party
        /// and room-normal messages.
        /// </summary>
        public static Color Normal = Colors.White;

        /// <summary>
        /// システム
        /// </summary>
        public static Color System = Colors.LightGray;

        /// <summary>
        /// プライベート
        /// </summary>
        public static Color Private = Colors.Green;

        /// <summary>
        /// パーティ
        /// </summary>
        public static Color Party = Colors.Orange;

        /// <summary>
        /// ルームのノーマル
        /// </summary>
        public static Color NormalRoom = Colors.Black;
    }
}
