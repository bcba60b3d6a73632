/*
 * Copy button for a text field chosen by its owner. The owner assigns TextBox or TextBlock, and a
 * left click on the image copies that text through ClipboardExtend. It also posts a system notice
 * to the chat window when a main view exists. Hovering shows help text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using questnotesWebSite.Manager;
using questnotesWebSite.Extend;
using questnotesWebSite;

namespace questnotesWebSite.Controls.Master
{
    /// <summary>
    /// TextCopyControlクラスです。
    /// </summary>
    public partial class TextCopyControl : UserControl
    {
        /// <summary>
        /// Both stay null until the owner assigns them; with neither set, a click does nothing.
        /// </summary>
        private TextBox textBox;
        private TextBlock textBlock;
        /// <summary>
        /// TextCopyControlに新しいインスタンスを初期化します。
        /// </summary>
        public TextCopyControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// TextBoxを取得または設定します。
        /// </summary>
        public TextBox TextBox
        {
            get { return textBox; }
            set { textBox = value; }
        }

        /// <summary>
        /// TextBlockを取得または設定します。
        /// </summary>
        public TextBlock TextBlock
        {
            get { return textBlock; }
            set { textBlock = value; }
        }

        /// <summary>
        /// 左クリック時発生します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント内容</param>
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each assigned source is handled separately, so with both set SetText runs twice,
            // TextBlock last, and two notices are posted.
            if (this.TextBox != null)
            {
                // The notice depends on the main view existing; the copy below runs either way.
                if (MainPage.GetMainViewControl() != null)
                {
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "クリップボードにコピーしました。", Enums.SystemColors.System);
                }
                ClipboardExtend.SetText(this.TextBox.Text);
            }
            if (this.TextBlock != null)
            {
                if (MainPage.GetMainViewControl() != null)
                {
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "クリップボードにコピーしました。",Enums.SystemColors.System);
                }
                ClipboardExtend.SetText(this.TextBlock.Text);
            }
        }

        /// <summary>
        /// マウスが上に表示された時発生します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント内容</param>
        private void Image_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText("テキストをクリップボードにコピーします。");
        }
    }
}
