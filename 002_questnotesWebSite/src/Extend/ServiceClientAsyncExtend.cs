/*
 * Wraps the event-based QuestNotesServiceClient calls in extension methods that return a Task.
 * Each method creates a TaskCompletionSourceExtend, stores the optional IServiceAsync callback on
 * it, starts the matching service call through AsyncUtility.InvokeByWorker and returns the
 * source's Task at once. The source itself is passed as the service call's user state object, so
 * whoever handles the completion can recover it and call SetServiceData, which notifies the
 * callback and completes the task. None of these methods subscribes to completion events or sets a
 * timeout, so each task stays pending until that step runs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ServiceModel;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Interface;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Extend
{
    public static class ServiceClientAsyncExtend
    {
        /// <summary>
        /// Returns before the request may even have been sent; the id is forwarded to GetItemAsync
        /// unchanged.
        /// </summary>
        public static Task<Item> GetItemTaskAsync(this QuestNotesServiceClient client,
            string id, IServiceAsync< Item> userState = null)
        {
            // A new source for each call keeps concurrent requests apart, because each request
            // carries its own user state object.
            var TaskCompSource = new TaskCompletionSourceExtend<Item>();
            TaskCompSource.UserState = userState;

            // The service call is started through AsyncUtility on a worker; the true argument is
            // passed through as given.
            AsyncUtility.InvokeByWorker(() =>
                {
                    client.GetItemAsync(id, TaskCompSource); 
                }, true);       
            
            return TaskCompSource.Task;
        }

        /// <summary>
        /// Same pattern as GetItemTaskAsync; only the result type and the service operation differ.
        /// </summary>
        public static Task<Skill> GetSkillTaskAsync(this QuestNotesServiceClient client,
            string id, IServiceAsync<Skill> userState = null)
        {
            var TaskCompSource = new TaskCompletionSourceExtend<Skill>();
            TaskCompSource.UserState = userState;

            AsyncUtility.InvokeByWorker(() =>
                {
                    client.GetSkillAsync(id, TaskCompSource);
                }, true);        
            
            return TaskCompSource.Task;
        }

        public static Task<Character> GetCharacterTaskAsync(this QuestNotesServiceClient client,
            string id, IServiceAsync<Character> userState = null)
        {
            var TaskCompSource = new TaskCompletionSourceExtend<Character>();
            TaskCompSource.UserState = userState;

            AsyncUtility.InvokeByWorker(() =>
                {
                    client.GetCharacterAsync(id, TaskCompSource);
                }, true);        
            
            return TaskCompSource.Task;
        }

        /// <summary>
        /// Follows the same pattern for a character's skill record, looked up by id alone.
        /// </summary>
        public static Task<CharacterSkill> GetCharacterSkillTaskAsync(this QuestNotesServiceClient client,
            string id, IServiceAsync<CharacterSkill> userState = null)
        {
            var TaskCompSource = new TaskCompletionSourceExtend<CharacterSkill>();
            TaskCompSource.UserState = userState;

            AsyncUtility.InvokeByWorker(() =>
                {
                    client.GetCharacterSkillAsync(id, TaskCompSource);
                }, true);        
            
            return TaskCompSource.Task;
        }

        public static Task<Scenario> GetScenarioTaskAsync(this QuestNotesServiceClient client, 
            string id, IServiceAsync<Scenario> userState = null)
        {
            var TaskCompSource = new TaskCompletionSourceExtend<Scenario>();
            TaskCompSource.UserState = userState;

            AsyncUtility.InvokeByWorker(() =>
                {
                    client.GetScenarioAsync(id, TaskCompSource);
                }, true);       
            
            return TaskCompSource.Task;
        }

        /// <summary>
        /// Also sends the IdentifyToken, and isActive defaults to false; both are forwarded with
        /// the id exactly as received.
        /// </summary>
        public static Task<CharacterScenario> GetCharacterScenarioTaskAsync(this QuestNotesServiceClient client, IdentifyToken token, string id,
            bool isActive = false, IServiceAsync<CharacterScenario> userState = null)
        {
            var TaskCompSource = new TaskCompletionSourceExtend<CharacterScenario>();
            TaskCompSource.UserState = userState;

            AsyncUtility.InvokeByWorker(() =>
                {
                    client.GetCharacterScenarioAsync(token, id, isActive, TaskCompSource);
                }, true);   
            
            return TaskCompSource.Task;
        }

        /// <summary>
        /// Follows the same pattern for a character's item record, again by id alone.
        /// </summary>
        public static Task<CharacterItem> GetCharacterItemTaskAsync(this QuestNotesServiceClient client,
            string id, IServiceAsync<CharacterItem> userState = null)
        {
            var TaskCompSource = new TaskCompletionSourceExtend<CharacterItem>();
            TaskCompSource.UserState = userState;

            AsyncUtility.InvokeByWorker(() =>
                {
                    client.GetCharacterItemAsync(id, TaskCompSource);
                }, true);
            
            return TaskCompSource.Task;
        }

        /// <summary>
        /// Forwards a GetCharacterDataFlag with the character id, whereas GetCharacterTaskAsync
        /// sends only the id.
        /// </summary>
        public static Task<Character> GetCharacterWithFlagTaskAsync(this QuestNotesServiceClient client, string characterId,
           GetCharacterDataFlag flag, IServiceAsync<Character> userState = null)
        {
            var TaskCompSource = new TaskCompletionSourceExtend<Character>();
            TaskCompSource.UserState = userState;

            AsyncUtility.InvokeByWorker(() =>
                {
                    client.GetCharacterWithFlagAsync(characterId, flag, TaskCompSource);
                }, true);
            return TaskCompSource.Task;
        }

        /// <summary>
        /// The three FromCreator methods send the token and a creator string, and each completes
        /// with a sequence rather than a single record.
        /// </summary>
        public static Task<IEnumerable<CharacterBase>> GetCharactersFromCreatorTaskAsync(this QuestNotesServiceClient client, IdentifyToken token, string creator, 
            IServiceAsync<IEnumerable<CharacterBase>> userState = null)
        {
            var TaskCompSource = new TaskCompletionSourceExtend<IEnumerable<CharacterBase>>();
            TaskCompSource.UserState = userState;

            AsyncUtility.InvokeByWorker(() =>
                {
                    client.GetCharactersFromCreatorAsync(token, creator, TaskCompSource);
                }, true);
            return TaskCompSource.Task;
        }

        public static Task<IEnumerable<Skill>> GetSkillsFromCreatorTaskAsync(this QuestNotesServiceClient client, IdentifyToken token, string creator,
            IServiceAsync<IEnumerable<Skill>> userState = null)
        {
            var TaskCompSource = new TaskCompletionSourceExtend<IEnumerable<Skill>>();
            TaskCompSource.UserState = userState;

            AsyncUtility.InvokeByWorker(() =>
                {
                    client.GetSkillsFromCreatorAsync(token, creator, TaskCompSource);
                }, true);

            return TaskCompSource.Task;
        }

        /// <summary>
        /// The userState callback is typed on the whole sequence, so it receives every item at
        /// once.
        /// </summary>
        public static Task<IEnumerable<Item>> GetItemsFromCreatorTaskAsync(this QuestNotesServiceClient client, IdentifyToken token, string creator,
            IServiceAsync<IEnumerable<Item>> userState = null)
        {
            var TaskCompSource = new TaskCompletionSourceExtend<IEnumerable<Item>>();
            TaskCompSource.UserState = userState;

            AsyncUtility.InvokeByWorker(() =>
               {
                   client.GetItemsFromCreatorAsync(token, creator, TaskCompSource);
               }, true);

            return TaskCompSource.Task;
        }
    }
}
