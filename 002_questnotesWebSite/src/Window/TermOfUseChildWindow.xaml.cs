/*
 * Terms-of-use dialog that builds a wrapping TextBlock from MasterResource.TermsOfUSe when it
 * loads and shows it in scrollViewer1. OK clears the viewer and sets DialogResult to true, while
 * Backspace, through the base class, cancels with false.
 */
using System.Windows.Controls;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// 利用規約を表示するウィンドウを表すUserControlです。
    /// <para>MSDN: http://go.microsoft.com/fwlink/?LinkID=234237 を参照してください</para>
    /// </summary> 
    public partial class TermOfUseChildWindow : ChildWindowKeyboradControl
    {
        public TermOfUseChildWindow()
        {
            InitializeComponent();

            this.Loaded += new System.Windows.RoutedEventHandler(TermOfUseChildWindow_Loaded);
        }
        void TermOfUseChildWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            TextBlock textBlock = new TextBlock();
            textBlock.Text = MasterResource.TermsOfUSe;
            textBlock.TextWrapping = System.Windows.TextWrapping.Wrap;

            scrollViewer1.Content = textBlock;
        }

        private void OKButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The text block is dropped before closing, and the Loaded handler creates a new one
            // each time it runs.
            scrollViewer1.Content = null;
            this.DialogResult = true;
        }
    }


}
