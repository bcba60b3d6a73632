/*
 * Shows the latest entries of the RSS feed at Url: on load it awaits the feed items, stops the
 * loading indicator and appends the date, title and summary of at most five items, each on its own
 * line.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;
using questnotesWebSite.Data;

namespace questnotesWebSite.Window
{
    public partial class RssWindow : System.Windows.Controls.FloatableWindow
    {
        public RssWindow()
        {
            InitializeComponent();

            this.Loaded += new System.Windows.RoutedEventHandler(RssWindow_Loaded);
        }

        /// <summary>
        /// Must be set before the window loads, because the Loaded handler reads it once.
        /// </summary>
        public string Url
        {
            get;
            set;
        }

        private async void RssWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            var rssFeeds = await RSSUtility.GetRssFeeds(Url);

            loadingControl1.Stop();

            // At most the first five items are shown; fewer appear if the feed has fewer.
            foreach (var rssFeed in rssFeeds.Take(5))
            {
                this.linkTextBox.Text += rssFeed.PublishedDate + System.Environment.NewLine;
                this.linkTextBox.Text += rssFeed.Title + System.Environment.NewLine;
                this.linkTextBox.Text += rssFeed.Summary + System.Environment.NewLine;
            }

            // Collapsing the selection to the content start leaves the caret at the top rather
            // than after the appended text.
            var cp = linkTextBox.ContentStart;
            linkTextBox.Selection.Select(cp, cp);
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
