using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

namespace questnotesWebSite.Extend
{
    /// <summary>
    /// キーボードイベントを拡張したFloatableWindowです。
    /// </summary>
    public class FloatableWindowKeyboradControl : FloatableWindow
    {
        /// <summary>
        /// FloatableWindowKeyboradControlに新しいインスタンスを初期化します。
        /// </summary>
        public FloatableWindowKeyboradControl()
        {
        }

        /// <summary>
        /// キーボード押下時発生します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント内容</param>
        void KeyboradControlWindow_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
