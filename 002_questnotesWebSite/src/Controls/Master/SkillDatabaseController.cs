/*
 * Supplies the skill tab of the master database window, handling local lists, editing and deletion
 * the same way as the item tab. The basic search asks the service for skills created by
 * "@Administrator". The custom search instead loads the OData Skill set into a
 * DataServiceCollection and completes a TaskCompletionSource when that collection's load finishes.
 * The task and searchSource fields carry this state between SearchCustom, the load handler and
 * LoadNextPartial. As a result, LoadNextPartial relies on an earlier SearchCustom, and
 * HasContinution tells whether another page exists.
 */
using System;
using QuestNotesCommon.Attribute;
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
    /// The skill tab of the master database window, in the pattern of CharacterDatabaseController.
    /// </summary>
    public class SkillDatabaseController : DatabaseController
    {
        public SkillDatabaseController()
        {
            UserDataManager.QuestNotesClient.RegisterSkillCompleted += new EventHandler<ServiceReference1.RegisterSkillCompletedEventArgs>(client_RegisterSkillCompleted);
        }

        void client_RegisterSkillCompleted(object sender, ServiceReference1.RegisterSkillCompletedEventArgs e)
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
            return UserDataManager.ScenarioData.Skills.Cast<IDetailData>();
        }

        public override void ShowEditWindow(IDetailData source, bool isDataBase)
        {
            // A null source opens the editor on a new empty skill.
            if (source == null)
            {
                source = new ServiceReference1.Skill();
            }
            Window.SkillEditChildWindow.Show(source as ServiceReference1.Skill, isDataBase);
        }

        public override void Delete(IDetailData source)
        {
            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.DeleteSkillAsync(UserDataManager.UserToken, source.Id);
            });
        }

        public override void DeleteLocal(IDetailData source)
        {
            var removeTarget = UserDataManager.ScenarioData.Skills
                .Where(p => p.Id == source.Id)
                .FirstOrDefault();
            if (removeTarget != null)
            {
                UserDataManager.ScenarioData.Skills.Remove(removeTarget);
            }
        }

        /// <summary>
        /// Completed by searchSource_LoadCompleted. SearchCustom and LoadNextPartial each replace
        /// it, so only the most recent caller receives a result.
        /// </summary>
        private TaskCompletionSource<IEnumerable<IDetailData>> task;
        /// <summary>
        /// Holds the collection of the latest custom search. Its Continuation is non-null while
        /// more pages remain on the server.
        /// </summary>
        private DataServiceCollection<Skill> searchSource;

        public override bool HasContinution
        {
            get
            {
                // False before any custom search has run, and false once the last page has been
                // loaded.
                return searchSource != null && searchSource.Continuation != null;
            }
        }

        public override async Task<IEnumerable<IDetailData>> SearchBasicAsync(string word, int type)
        {
            // word and type are not used, so every basic search returns all skills created by
            // "@Administrator".
            var skills = await UserDataManager.QuestNotesClient.GetSkillsFromCreatorTaskAsync(UserDataManager.UserToken, "@Administrator", null);
            return skills.Cast<IDetailData>();
        }

        public override Task<IEnumerable<IDetailData>> SearchCustom(string word, int type)
        {
            task = new TaskCompletionSource<IEnumerable<IDetailData>>();

            var client = ODataServiceFactory.Create();
            // A new collection is made for each search. Load events from older collections are
            // filtered out by the reference check in the handler.
            searchSource = new DataServiceCollection<Skill>();
            searchSource.LoadCompleted += searchSource_LoadCompleted;

            if (string.IsNullOrEmpty(word))
            {
                searchSource.LoadAsync(client.Skill);
            }
            else
            {
                // The Where is built on the data service query, so the name filter is sent with
                // the request instead of being applied to loaded rows.
                searchSource.LoadAsync(client.Skill.Where(p => p.Name.Contains(word)));
            }

            return task.Task;
        }

        void searchSource_LoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            // Ignores load events from a collection that a newer search has already replaced.
            if (!ReferenceEquals(sender, searchSource)) return;
            // The collection holds every page loaded so far, so a result after LoadNextPartial
            // includes the earlier pages too. Select is deferred, so conversion to the
            // ServiceReference1 Skill happens when the caller enumerates.
            var results = searchSource.Select(p => SerializingTypeConnector.Convert<Skill, ServiceReference1.Skill>(p)).Cast<IDetailData>();
            // TrySetResult does not throw if the task has already been completed.
            task.TrySetResult(results);
        }

        public override Task<IEnumerable<IDetailData>> LoadNextPartial()
        {
            task = new TaskCompletionSource<IEnumerable<IDetailData>>();
            // The next page arrives through the same LoadCompleted handler, which completes the
            // new task.
            searchSource.LoadNextPartialSetAsync();
            return task.Task;
        }

        public override string Name
        {
            get { return "Skill Database"; }
        }

        public override IEnumerable<IGrouping<string, IDetailData>> Grouping(IEnumerable<IDetailData> source)
        {
            return source.GroupBy(p => GetGroupKey(p));
        }

        public override string GetGroupKey(IDetailData source)
        {
            var target = source as ServiceReference1.Skill;
            // The source is cast to Skill and grouped by the label of its SkillTimingType.
            return target.SkillTimingType.GetLabel();
        }
    }
}
