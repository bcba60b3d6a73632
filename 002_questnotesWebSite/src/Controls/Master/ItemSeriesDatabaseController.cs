/*
 * Provides item series from an OData service. Each search builds a new DataServiceCollection,
 * loads it asynchronously and completes a TaskCompletionSource from its LoadCompleted handler,
 * converting each entity to the ServiceReference1 ItemSeries type. The custom search keeps its
 * collection in searchSource, so HasContinution and LoadNextPartial can page on from it through
 * the same handler and task field. New series come in through the shared client's
 * RegisterItemSeriesCompleted event and are raised again as Added. There is no local store, so
 * local loading returns an empty list and local deletion does nothing.
 */
using System;
using System.Linq;
using System.Data.Services.Client;
using System.Collections.Generic;
using QuestNotesCommon.Enums;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Extend;
using System.Threading.Tasks;
using questnotesWebSite.Interface;
namespace questnotesWebSite.Controls.Master
{
    public class ItemSeriesDatabaseController : DatabaseController
    {

        public override bool IsVisibleLocal
        {
            get { return false; }
        }

        public ItemSeriesDatabaseController()
        {
            // Each instance adds its own handler to the shared client in its constructor.
            UserDataManager.QuestNotesClient.RegisterItemSeriesCompleted += new EventHandler<RegisterItemSeriesCompletedEventArgs>(QuestNotesClient_RegisterItemSeriesCompleted);
        }

        void QuestNotesClient_RegisterItemSeriesCompleted(object sender, RegisterItemSeriesCompletedEventArgs e)
        {
            // Added is raised only for a call with no service error and a non-null result, and it
            // runs through the dispatcher.
            if (ServiceErrorChecker.IsError(e) == false)
            {
                if (e.Result != null)
                {
                    AsyncUtility.DispatcherBeginInvoke(() => OnAdded(e.Result));
                }
            }
        }

        public override string Name
        {
            get { return "ItemSeriesDatabase"; }
        }

        public override IEnumerable<IDetailData> LoadLocal()
        {
            return new List<IDetailData>();
        }
        /// <summary>
        /// Each SearchBasicAsync call replaces both fields, so only the newest collection completes
        /// the newest task.
        /// </summary>
        private TaskCompletionSource<IEnumerable<IDetailData>> taskBasic;
        private DataServiceCollection<ServiceReference3.ItemSeries> searchBasicSource;
        /// <summary>
        /// The word and type arguments are not used; the whole ItemSeries set is requested.
        /// </summary>
        public override Task<IEnumerable<IDetailData>> SearchBasicAsync(string word, int type)
        {
            this.taskBasic = new TaskCompletionSource<IEnumerable<IDetailData>>();
            var context = ODataServiceFactory.Create();
            searchBasicSource = new DataServiceCollection<ServiceReference3.ItemSeries>();
            searchBasicSource.LoadCompleted += new EventHandler<LoadCompletedEventArgs>(searchBasicSource_LoadCompleted);

            searchBasicSource.LoadAsync(context.ItemSeries);
            return this.taskBasic.Task;
        }

        


        void searchBasicSource_LoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            // Ignores a completion from a collection that an earlier call created, since the field
            // already points to a newer one.
            if (!ReferenceEquals(sender, searchBasicSource)) return;
            // Select is deferred, so entities are converted when the caller enumerates the result,
            // and again on each enumeration.
            var items = searchBasicSource.Select(p => SerializingTypeConnector.Convert<ServiceReference3.ItemSeries, questnotesWebSite.ServiceReference1.ItemSeries>(p)).Cast<IDetailData>();
            // TrySetResult returns false instead of throwing if the task is already complete.
            this.taskBasic.TrySetResult(items);
        }

        private TaskCompletionSource<IEnumerable<IDetailData>> task;
        public override Task<IEnumerable<IDetailData>> SearchCustom(string word, int type)
        {
            

            this.task = new TaskCompletionSource<IEnumerable<IDetailData>>();
            var context = ODataServiceFactory.Create();
            this.searchSource = new DataServiceCollection<ServiceReference3.ItemSeries>();
            this.searchSource.LoadCompleted += new EventHandler<LoadCompletedEventArgs>(searchSource_LoadCompleted);
            // A null or empty word loads every series; otherwise the Header filter is sent to the
            // service as part of the query.
            if (String.IsNullOrEmpty(word))
            {
                this.searchSource.LoadAsync(context.ItemSeries);
            }
            else
            {
                var queryable = context.ItemSeries.Where(p => p.Header.Contains(word));
                this.searchSource.LoadAsync(queryable);
            }
            return this.task.Task;
        }

        private DataServiceCollection<ServiceReference3.ItemSeries> searchSource;
        void searchSource_LoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            // The same handler also finishes LoadNextPartial, which reuses this collection and the
            // task field.
            if (!ReferenceEquals(sender, searchSource)) return;
            var items = searchSource.Select(p => SerializingTypeConnector.Convert<ServiceReference3.ItemSeries, questnotesWebSite.ServiceReference1.ItemSeries>(p)).Cast<IDetailData>();
            this.task.TrySetResult(items);
        }

        public override void ShowEditWindow(IDetailData source, bool isDataBase)
        {
            //新しい項目の追加 
            if (source == null)
            {
                // A null source means a new item is being added, so the window opens on an empty
                // series.
                source = new ItemSeries();
            }
            ItemSeriaseEditWindow.Show(source as ItemSeries, null);
        }

        public override void Delete(IDetailData source)
        {
            // The delete call is handed to a worker and not awaited here.
            AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.DeleteItemSeriesAsync(UserDataManager.UserToken, source.Id), false); 
        }

        public override void DeleteLocal(IDetailData source)
        {
        }

        public override bool HasContinution
        {
            get
            {
                // Only the custom search collection is checked, so paging applies only to
                // SearchCustom results.
                if (this.searchSource != null && this.searchSource.Continuation != null)
                {
                    return true;
                }
                return false;
            }
        }

        public override IEnumerable<IGrouping<string, IDetailData>> Grouping(IEnumerable<IDetailData> source)
        {
            return source.GroupBy(p => GetGroupKey(p));
        }

        public override string GetGroupKey(IDetailData source)
        {
            var item = source as ItemSeries;
            return item.Name;
        }

        /// <summary>
        /// SearchCustom must have run first, since this uses searchSource.
        /// </summary>
        public override Task<IEnumerable<IDetailData>> LoadNextPartial()
        {
            this.task = new TaskCompletionSource<IEnumerable<IDetailData>>();
            // The next page is appended to the collection, so the completed task yields every item
            // loaded so far, not just the new page.
            this.searchSource.LoadNextPartialSetAsync();
            return this.task.Task;
        }
    }
}
