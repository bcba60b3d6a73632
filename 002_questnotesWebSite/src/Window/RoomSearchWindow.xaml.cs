using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// RoomSearchWindowクラスです。
    /// </summary>
    public partial class RoomSearchWindow : FloatableWindow
    {
        /// <summary>
        /// RoomSearchWindowに新しいインスタンスを初期化します。
        /// </summary>
        public RoomSearchWindow()
        {
            // The window only reports the outcome through DialogResult; the caller reads the
            // search input from the window after it closes.
            InitializeComponent();
        }

        /// <summary>
        /// OKボタンクリック時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">実行した処理</param>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window and reports true to the caller.
            this.DialogResult = true;
        }

        /// <summary>
        /// キャンセルボタンクリック時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">実行した処理</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // A false DialogResult tells the caller to ignore the search input.
            this.DialogResult = false;
        }
    }
}
