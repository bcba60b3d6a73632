/*
 * Tracks the last mouse position over the layout root so other code can read it at any time
 * without handling a mouse event. HookEvent must be called once the main page's layout root
 * exists; until a move is seen, GetMousePoint returns the default point (0,0).
 */
using System.Windows;
using System.Windows.Input;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// 入力に関係するユーティリティクラス
    /// </summary>
    public static class InputUtility
    {
        /// <summary>
        /// Holds the most recent position, overwritten on every mouse move.
        /// </summary>
        private static Point currentPoint;

        /// <summary>
        /// マウスの移動を監視する
        /// </summary>
        public static void HookEvent()
        {
            MainPage.GetLayoutRoot().MouseMove += new MouseEventHandler(RootVisual_MouseMove);
        }

        /// <summary>
        /// マウスの座標をメモリ上に保持する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void RootVisual_MouseMove(object sender, MouseEventArgs e)
        {
            // The position is relative to the application's root visual, not to the layout root
            // that raises the event.
            currentPoint = e.GetPosition(Application.Current.RootVisual);
        }

        /// <summary>
        /// マウスの位置を取得する
        /// </summary>
        /// <returns></returns>
        public static Point GetMousePoint()
        {
            return currentPoint;
        }
    }
}
