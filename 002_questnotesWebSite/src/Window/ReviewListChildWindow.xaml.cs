/*
 * Loads reviews from the OData service when the window loads and lists them newest first. If
 * Scenario is set, that scenario is queried with its Review collection expanded; otherwise reviews
 * whose Name equals UserId are queried. Either query fills a DataServiceCollection whose
 * LoadCompleted handler passes the reviews to ShowReviews. ShowReviews shows an error text, or the
 * count and one ReviewItemControl per review.
 */
using System;
using System.Collections.Generic;
using System.Data.Services.Client;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// シナリオまたはユーザーのレビューを一覧表示するウィンドウです。
    /// </summary>
    public partial class ReviewListChildWindow : FloatableWindow
    {
        /// <summary>
        /// レビューを表示するシナリオです。
        /// </summary>
        public ServiceReference1.Scenario Scenario { get; set; }

        /// <summary>
        /// レビューを表示するユーザーです（Scenarioがないとき）。
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Kept in fields so each collection stays referenced, and readable by its handler, until
        /// the asynchronous load completes.
        /// </summary>
        DataServiceCollection<ServiceReference3.Scenario> trackedScenario;
        DataServiceCollection<ServiceReference3.Review> trackedReview;

        public ReviewListChildWindow()
        {
            InitializeComponent();
            Loaded += ReviewListChildWindow_Loaded;
        }

        void ReviewListChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            textBlockMessage.Text = "読み込み中...";
            // A new context is made on every load, with the address read from
            // ServiceReferences.ClientConfig.
            var context = ODataServiceFactory.Create();
            // Scenario takes precedence when both are set; with neither, the query compares Name
            // with a null UserId.
            if (Scenario != null)
            {
                // Expand("Review") brings the scenario's reviews in the same request, and the
                // handler flattens them with SelectMany.
                var query = from p in context.Scenario.Expand("Review")
                            where p.Id == Scenario.Id
                            select p;
                trackedScenario = new DataServiceCollection<ServiceReference3.Scenario>();
                // The lambda reads trackedScenario when it runs, after the load has filled it.
                trackedScenario.LoadCompleted += (s, args) => ShowReviews(args, trackedScenario.SelectMany(p => p.Review));
                trackedScenario.LoadAsync(query);
            }
            else
            {
                var query = from p in context.Review
                            where p.Name == UserId
                            select p;
                trackedReview = new DataServiceCollection<ServiceReference3.Review>();
                trackedReview.LoadCompleted += (s, args) => ShowReviews(args, trackedReview);
                trackedReview.LoadAsync(query);
            }
        }

        void ShowReviews(LoadCompletedEventArgs e, IEnumerable<ServiceReference3.Review> reviews)
        {
            // Clearing first means an error or an empty result leaves no items from an earlier
            // load.
            stackPanelReview.Children.Clear();
            if (e.Error != null)
            {
                textBlockMessage.Text = "レビューを取得できませんでした。";
                return;
            }
            // Newest first by Date; an empty result shows a count of 0.
            var list = reviews.OrderByDescending(p => p.Date).ToList();
            textBlockMessage.Text = string.Format("{0}件のレビュー", list.Count);
            foreach (var review in list)
            {
                stackPanelReview.Children.Add(new ReviewItemControl { DataContext = review });
            }
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
