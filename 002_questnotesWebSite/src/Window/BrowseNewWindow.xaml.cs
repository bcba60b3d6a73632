/*
 * Dialog that shows Url as a hyperlink. It closes with true when the user clicks the link or OK,
 * and with false on Cancel.
 */
using System.Windows;
using System.Windows.Controls;

namespace questnotesWebSite.Window
{
    public partial class BrowseNewWindow : FloatableWindow
    {
        private string _Url;
        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }

        public BrowseNewWindow()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(BrowseNewWindow_Loaded);
        }

        void BrowseNewWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Url must be set before the window loads. The same text is shown and, through
            // UriExtend.CreateOrDefault, used as the link target.
            this.hyperlinkButton1.Content = Url;
            this.hyperlinkButton1.NavigateUri = Extend.UriExtend.CreateOrDefault(Url);
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void hyperlinkButton1_Click(object sender, RoutedEventArgs e)
        {
            // Following the link also counts as accepting the dialog.
            this.DialogResult = true;
        }
    }
}
