/*
 * Modal window that shows an exception's message and stack trace, and rebuilds the main layout
 * when closed if one exists. ShowErrorWindow creates a window, sets Error (which fills the text
 * box) and opens it with ShowDialog. OK sets DialogResult to true, and the Closed handler does the
 * rebuild.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// 通信エラーや処理中の例外を表示し、閉じるとログイン画面からやりなおすウィンドウです。
    /// </summary>
    public partial class ErrorWindow : FloatableWindow
    {
        private Exception error;

        public ErrorWindow()
        {
            InitializeComponent();
            this.Closed += new EventHandler(ErrorWindow_Closed);
        }

        /// <summary>
        /// 表示するエラーです。
        /// </summary>
        public Exception Error
        {
            get { return error; }
            set
            {
                error = value;
                // A null error clears the detail text instead of throwing.
                this.textBoxDetail.Text = value == null ? string.Empty : value.Message + Environment.NewLine + value.StackTrace;
            }
        }

        /// <summary>
        /// 指定したエラーのウィンドウを表示します。
        /// </summary>
        public static void ShowErrorWindow(Exception error)
        {
            var window = new ErrorWindow();
            window.Error = error;
            window.ShowDialog();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        void ErrorWindow_Closed(object sender, EventArgs e)
        {
            // ログイン画面があれば作り直して再ログインさせる
            if (MainPage.GetLayoutRoot() != null)
            {
                // The rebuild happens only when GetLayoutRoot returns something; otherwise closing
                // does nothing more.
                MainPage.RefreshLayoutRoot();
            }
        }
    }
}
