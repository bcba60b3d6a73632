/*
 * Supplies characters to a master-data browser: it reads and removes them in the local scenario
 * data, deletes them on the remote service, and searches non-player characters over OData page by
 * page. Search calls hand back a task that searchSource_LoadCompleted later fills, and the task
 * and searchSource fields are shared, so each new search or page load replaces the pending ones.
 * New characters registered through RegisterNPC arrive by the completion event wired in the
 * constructor and reach listeners through OnAdded.
 */
using QuestNotesCommon.Attribute;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference3;
using System.Data.Services.Client;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Controls.Master
{
    public class CharacterDatabaseController : DatabaseController
    {
        public CharacterDatabaseController()
        {
            // The handler is attached to the shared client, so every instance built receives every
            // RegisterNPC completion.
            UserDataManager.QuestNotesClient.RegisterNPCCompleted  += new EventHandler<ServiceReference1.RegisterNPCCompletedEventArgs>(client_RegisterNPCCompleted);
        }

        void client_RegisterNPCCompleted(object sender, ServiceReference1.RegisterNPCCompletedEventArgs e)
        {
            // Errors end handling before anything is queued through the dispatcher.
            if (ServiceErrorChecker.IsError(e)) return;
            AsyncUtility.DispatcherBeginInvoke(() =>
            {
                 var newCharacter = e.Result;
                 if (newCharacter == null) return;

                 // A caller may pass an IServiceAsync as user state to get the created character
                 // before OnAdded notifies other listeners.
                 var userState = e.UserState as IServiceAsync<ServiceReference1.CharacterBase>;
                 if (userState != null)
                 {
                     userState.SetServiceData(e.Result);
                 }
                 OnAdded(newCharacter);
            });
        }

        public override IEnumerable<IDetailData> LoadLocal()
        {
            return UserDataManager.ScenarioData.Characters.Cast<IDetailData>();
        }

        public override void ShowEditWindow(IDetailData source, bool isDataBase)
        {
            if (source == null)
            {
                source = new ServiceReference1.CharacterBase();
            }
            Window.CharacterEditChildWindow.Show(source as ServiceReference1.CharacterBase, isDataBase);
        }

        public override void Delete(IDetailData source)
        {
            // Only the remote delete is requested here, from a worker; DeleteLocal removes the
            // local copy.
            AsyncUtility.InvokeByWorker(() =>
                                            {
                                                UserDataManager.QuestNotesClient.DeleteNPCAsync(
                                                    UserDataManager.UserToken, source.Id);
                                            });
        }

        public override void DeleteLocal(IDetailData source)
        {
            var character = source as ServiceReference1.CharacterBase;
            // Matching is by Id, so a different object with the same Id removes the stored one; if
            // none matches, the list is left unchanged.
            var removeTarget = UserDataManager.ScenarioData.Characters
                .Where(p => p.Id == character.Id)
                .FirstOrDefault();
            if (removeTarget != null)
            {
                UserDataManager.ScenarioData.Characters.Remove(removeTarget);
            }
            
        }

        private System.Threading.Tasks.TaskCompletionSource<IEnumerable<IDetailData>> task;
        private DataServiceCollection<CharacterBase> searchSource;

        /// <summary>
        /// False before any search has run, and true only while the last loaded page reported a
        /// continuation for the next page.
        /// </summary>
        public override bool HasContinution
        {
            get
            {
                if (searchSource != null
                    && searchSource.Continuation != null)
                {
                    return true;
                }
                return false;
            }

        }

        public override async Task<IEnumerable<IDetailData>> SearchBasicAsync(string word, int type)
        {
            // The word and type arguments are ignored; the result is always the characters created
            // by "@Administrator".
            var characters = await UserDataManager.QuestNotesClient.GetCharactersFromCreatorTaskAsync(UserDataManager.UserToken, "@Administrator", null);
            return characters.Cast<IDetailData>();
        }

        public override Task<IEnumerable<IDetailData>> SearchCustom(string word, int type)
        {
            task = new TaskCompletionSource<IEnumerable<IDetailData>>();

            var client = ODataServiceFactory.Create();
            searchSource = new DataServiceCollection<CharacterBase>();
            searchSource.LoadCompleted += searchSource_LoadCompleted;

            // Both queries expand skills and keep rows whose IsPlayerCharacter is false or null; a
            // non-empty word adds a Name.Contains filter.
            if (string.IsNullOrEmpty(word))
            {
                var query = client.CharacterBase
                    .Expand("CharacterSkill")
                    .Expand("CharacterSkill/Skill")
                    .Where(p => p.IsPlayerCharacter != true);
                searchSource.LoadAsync(query);
            }
            else
            {
                var query = client.CharacterBase
                    .Expand("CharacterSkill")
                    .Expand("CharacterSkill/Skill")
                    .Where(p => p.IsPlayerCharacter != true && p.Name.Contains(word));
                searchSource.LoadAsync(query);
            }

            // The task stays pending until LoadCompleted fires for this collection.
            return task.Task;
        }

        void searchSource_LoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            // Completions from a collection that a later search has replaced are dropped.
            if (!ReferenceEquals(sender, searchSource)) return;
            // The projection is lazy and runs over the whole collection, so after LoadNextPartial
            // it also yields earlier pages, each converted to ServiceReference1.CharacterBase.
            var results = searchSource.Select(p => SerializingTypeConnector.Convert<CharacterBase, ServiceReference1.CharacterBase>(p)).Cast<IDetailData>();
            task.TrySetResult(results);
        }

        public override Task<IEnumerable<IDetailData>> LoadNextPartial()
        {
            task = new TaskCompletionSource<IEnumerable<IDetailData>>();
            // Needs a prior SearchCustom; the next page is appended to the same collection and
            // completes the new task.
            searchSource.LoadNextPartialSetAsync();
            return task.Task;
        }

        public override string Name
        {
            get { return "Character Database"; }
        }

        public override IEnumerable<IGrouping<string, IDetailData>> Grouping(IEnumerable<IDetailData> source)
        {
            // Characters are grouped by the label of their CharacterType, as built by GetGroupKey.
            return source.GroupBy(p => GetGroupKey(p));
        }

        public override string GetGroupKey(IDetailData source)
        {
            var target = source as ServiceReference1.CharacterBase;
            return target.CharacterType.GetLabel();
        }
    }
}
