/*
 * Feedback dialog that posts the typed text, followed by a line of user info, through the Twitter
 * service client. It shows a tutorial when loaded and a thank-you notice after sending.
 */
using questnotesWebSite.Enums;
using questnotesWebSite.TwitterServiceReference;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Window
{
    public partial class FeedbackWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FeedbackWindow()
        {
            InitializeComponent();
            Loaded += new System.Windows.RoutedEventHandler(FeedbackWindow_Loaded);
        }

        void FeedbackWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The tutorial is keyed by the name "Feedback" and runs each time the window loads.
            TutorialUtility.ShowTutorial("Feedback");
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var client = new TwitterServiceClient();
            // TweetAsync is started but its completion is not awaited. The thank-you notice and
            // the closing of the window happen whether or not the post succeeds.
            client.TweetAsync(textBoxContent.Text + System.Environment.NewLine + LogClientUtility.GetUserInfoText(), LogClientUtility.AccessToken);
            NotifyChildWindow.ShowDialog("送信しました。" + System.Environment.NewLine + "ありがとうございます。", NotifyChildWindowButton.OK, NotifyChildWindowType.Info);
            // Setting DialogResult closes the window with a positive result.
            DialogResult = true;
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
