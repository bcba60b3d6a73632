/*
 * Dialog around questSearchControl1 that runs as either a quest search or a board search.
 * IsBoardSearch forwards to the inner control and picks the window title, and the OK and Cancel
 * buttons set DialogResult to true or false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// QuestSearchWindowクラスです。
    /// </summary>
    public partial class QuestSearchWindow : FloatableWindow
    {
        /// <summary>
        /// QuestSearchWindowに新しいインスタンスを初期化します。
        /// </summary>
        public QuestSearchWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ボード検索を行うかどうかを取得または設定します。
        /// </summary>
        public bool IsBoardSearch
        {
            get
            {
                // Reads the inner control, so this window keeps no copy of the flag.
                return this.questSearchControl1.IsBoardSearch;
            }
            set
            {
                this.questSearchControl1.IsBoardSearch = value;

                     // True gives the board title, false the quest title.
                     if (value == true)
	                {
                         this.Title = "BoardSearchWindow";   		 
	                }
                     else
	                {
                         this.Title = "QuestSearchWindow";   		 
	                }
            }
        }

        /// <summary>
        /// OKボタンクリック時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">実行した処理</param>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // OK reports true and Cancel reports false; the search input is not checked here.
            this.DialogResult = true;
        }

        /// <summary>
        /// キャンセルボタンクリック時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">実行した処理</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
