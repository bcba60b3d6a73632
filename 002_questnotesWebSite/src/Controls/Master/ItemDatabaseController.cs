/*
 * Supplies the item tab of the master database window. Local items come from the scenario data,
 * and both searches ask the service for the items created by "@Administrator". New and existing
 * items are edited in the item edit child window. Replies to RegisterItem arrive through the
 * client's completion event and reach OnAdded on the dispatcher. Deletion sends a request on a
 * worker, while DeleteLocal separately drops the matching entry from the scenario list. Paging is
 * not used: HasContinution is false and LoadNextPartial returns an already completed empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using QuestNotesCommon.Attribute;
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
            // Each controller instance adds its own handler to the client's RegisterItemCompleted
            // event.
            UserDataManager.QuestNotesClient.RegisterItemCompleted += new EventHandler<ServiceReference1.RegisterItemCompletedEventArgs>(client_RegisterItemCompleted);
        }

        void client_RegisterItemCompleted(object sender, ServiceReference1.RegisterItemCompletedEventArgs e)
        {
            // Failed replies are dropped before any dispatcher work. A successful reply with a
            // null Result is ignored inside the dispatched action.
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
                // The delete call is only started here and not awaited, so the local list is
                // untouched until DeleteLocal is called.
                UserDataManager.QuestNotesClient.DeleteItemAsync(UserDataManager.UserToken, source.Id);
            });
        }

        public override void DeleteLocal(IDetailData source)
        {
            // Matching is by Id, and only the first match is removed. With no match the list stays
            // unchanged.
            var removeTarget = UserDataManager.ScenarioData.Items
                .Where(p => p.Id == source.Id)
                .FirstOrDefault();
            if (removeTarget != null)
            {
                UserDataManager.ScenarioData.Items.Remove(removeTarget);
            }
        }

        public override bool HasContinution
        {
            get
            {
                // The item search is answered in one reply, so there is never a next page.
                return false;
            }
        }

        public override async Task<IEnumerable<IDetailData>> SearchBasicAsync(string word, int type)
        {
            // word and type are not used, so every basic search returns the same full set of
            // items.
            var items = await UserDataManager.QuestNotesClient.GetItemsFromCreatorTaskAsync(UserDataManager.UserToken, "@Administrator", null);
            return items.Cast<IDetailData>();
        }

        public override async Task<IEnumerable<IDetailData>> SearchCustom(string word, int type)
        {
            // The data service has no item set, so the search filters the shared items by name.
            var items = await UserDataManager.QuestNotesClient.GetItemsFromCreatorTaskAsync(UserDataManager.UserToken, "@Administrator", null);
            // A null or empty word returns every item. Otherwise string.Contains does a
            // case-sensitive match: "Sword" finds "Long Sword" but not "long sword". Items with a
            // null Name are skipped.
            if (string.IsNullOrEmpty(word))
            {
                return items.Cast<IDetailData>();
            }
            return items.Where(p => p.Name != null && p.Name.Contains(word)).Cast<IDetailData>();
        }

        public override Task<IEnumerable<IDetailData>> LoadNextPartial()
        {
            // The task is already complete, so callers can await it the same way as the paged
            // controllers.
            var task = new TaskCompletionSource<IEnumerable<IDetailData>>();
            task.SetResult(Enumerable.Empty<IDetailData>());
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
            // The source is cast to Item. Its group key is the label of its ItemType, so items of
            // one type share a group.
            var target = source as ServiceReference1.Item;
            return target.ItemType.GetLabel();
        }
    }
}
