using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference3;
using System.Data.Services.Client;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Controls.Master
{
    /// <summary>
    /// The item tab of the master database window, in the pattern of CharacterDatabaseController.
    /// </summary>
    public class ItemDatabaseController : DatabaseController
    {
        public ItemDatabaseController()
        {
            UserDataManager.QuestNotesClient.RegisterItemCompleted += new EventHandler<ServiceReference1.RegisterItemCompletedEventArgs>(client_RegisterItemCompleted);
        }

        void client_RegisterItemCompleted(object sender, ServiceReference1.RegisterItemCompletedEventArgs e)
        {
            if (ServiceErrorChecker.IsError(e)) return;
            AsyncUtility.DispatcherBeginInvoke(() =>
            {
                if (e.Result == null) return;
                OnAdded(e.Result);
            });
        }

        public override IEnumerable<IDetailData> LoadLocal()
        {
            return UserDataManager.ScenarioData.Items.Cast<IDetailData>();
        }

        public override void ShowEditWindow(IDetailData source, bool isDataBase)
        {
            // A null source opens the editor on a new empty item.
            if (source == null)
            {
                source = new ServiceReference1.Item();
            }
            Window.ItemEditChildWindow.Show(source as ServiceReference1.Item, isDataBase);
        }

        public override void Delete(IDetailData source)
        {
            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.DeleteItemAsync(UserDataManager.UserToken, source.Id);
            });
        }

        public override void DeleteLocal(IDetailData source)
        {
            var removeTarget = UserDataManager.ScenarioData.Items
                .Where(p => p.Id == source.Id)
                .FirstOrDefault();
            if (removeTarget != null)
            {
                UserDataManager.ScenarioData.Items.Remove(removeTarget);
            }
        }

        private TaskCompletionSource<IEnumerable<IDetailData>> task;
        private DataServiceCollection<Item> searchSource;

        public override bool HasContinution
        {
            get
            {
                return searchSource != null && searchSource.Continuation != null;
            }
        }

        public override async Task<IEnumerable<IDetailData>> SearchBasicAsync(string word, int type)
        {
            var items = await UserDataManager.QuestNotesClient.GetItemsFromCreatorTaskAsync(UserDataManager.UserToken, "@Administrator", null);
            return items.Cast<IDetailData>();
        }

        public override Task<IEnumerable<IDetailData>> SearchCustom(string word, int type)
        {
            task = new TaskCompletionSource<IEnumerable<IDetailData>>();

            var client = ODataServiceFactory.Create();
            searchSource = new DataServiceCollection<Item>();
            searchSource.LoadCompleted += searchSource_LoadCompleted;

            if (string.IsNullOrEmpty(word))
            {
                searchSource.LoadAsync(client.Item);
            }
            else
            {
                searchSource.LoadAsync(client.Item.Where(p => p.Name.Contains(word)));
            }

            return task.Task;
        }

        void searchSource_LoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            var results = searchSource.Select(p => SerializingTypeConnector.Convert<Item, ServiceReference1.Item>(p)).Cast<IDetailData>();
            task.TrySetResult(results);
        }

        public override Task<IEnumerable<IDetailData>> LoadNextPartial()
        {
            task = new TaskCompletionSource<IEnumerable<IDetailData>>();
            searchSource.LoadNextPartialSetAsync();
            return task.Task;
        }

        public override string Name
        {
            get { return "Item Database"; }
        }

        public override IEnumerable<IGrouping<string, IDetailData>> Grouping(IEnumerable<IDetailData> source)
        {
            return source.GroupBy(p => GetGroupKey(p));
        }

        public override string GetGroupKey(IDetailData source)
        {
            var target = source as ServiceReference1.Item;
            return target.ItemType.GetLabel();
        }
    }
}
