/*
 * Displays one review taken from its DataContext. On load it fills the rating, title, date and
 * Good count, sizes itself by whether the review has text, and folds a long description behind an
 * expander. Administrators also get a delete button that hides the control and asks the service to
 * change the review's visibility.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference3;
using questnotesWebSite.Window;

namespace questnotesWebSite.Controls
{
    public partial class ReviewItemControl : UserControl
    {
        /// <summary>
        /// Null when the DataContext is not a Review.
        /// </summary>
        public Review Review
        {
            get
            {
                return DataContext as Review;
            }
        }

        bool isLoaded;

        public bool IsLoaded
        {
            get { return isLoaded; }
            set { isLoaded = value; }
        }

        public ReviewItemControl()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(ReviewItemControl_Loaded);
        }

        void ReviewItemControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The delete button is shown only to administrators, while the name link is disabled
            // for everyone.
            if (UserDataManager.User.UserType == ServiceReference1.UserType.Administrator)
            {
                buttonDelete.Visibility = Visibility.Visible;
            }

            hyperLinkName.IsEnabled = false;

            if (Review != null)
            {
                double rate = Review.Rate;
                // Rate is divided by ten for the rating control, so a Rate of 35 shows as 3.5.
                rating1.Value = rate / 10;
                textBlockTitle.Text = Review.Title;
                textBlockDate.Text = Review.Date.ToString("yyyy/MM/dd");

                if (string.IsNullOrEmpty(Review.Text))
                {
                    MaxHeight = 30;
                }
                else
                {
                    MaxHeight = 100;
                }

                // Forces a layout pass so that the description's ActualHeight, read below,
                // reflects the new MaxHeight and content before it is compared with 50.
                UpdateLayout();

                // With zero Good votes the link keeps its existing content.
                if (Review.Good != 0)
                {
                    hyperLinkGood.Content = string.Format("{0} Good", Review.Good);
                }

                //本文が長いならたたむ
                if (textBlockDescription.ActualHeight > 50)
                {
                    textBlockDescription.MaxHeight = 50;
                    expander1.Visibility = Visibility.Visible;
                }
            }
        }

        private void expander1_Expanded(object sender, RoutedEventArgs e)
        {
            // 500 is the expanded height; 50 matches the fold threshold used on load.
            textBlockDescription.MaxHeight = 500;
        }

        private void expander1_Collapsed(object sender, RoutedEventArgs e)
        {
            textBlockDescription.MaxHeight = 50;
        }

        private void hyperLinkGood_Click(object sender, RoutedEventArgs e)
        {
            // Only the displayed count changes, shown as one more than the loaded value, and no
            // service call is made here; disabling the link stops repeated clicks from raising it
            // again.
            hyperLinkGood.Content = string.Format("{0} Good", Review.Good + 1);
            hyperLinkGood.IsEnabled = false;
        }

        private void hyperLinkName_Click(object sender, RoutedEventArgs e)
        {
            string userId = Review.Name;

            WindowManager.ShowFloatbleWindow(new ReviewListChildWindow()
            {
                 UserId = userId
            }, WindowPositionHorizontal.Center, WindowPositionVertical.Center, null);
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            Visibility = Visibility.Collapsed;
            // The control collapses at once, without waiting for the asynchronous visibility
            // change to finish.
            UserDataManager.QuestNotesClient.ChangeVisibleDataAsync(UserDataManager.UserToken, Review.Id, ServiceReference1.ChangeVisibleDataType.Review);
        }
    }
}
