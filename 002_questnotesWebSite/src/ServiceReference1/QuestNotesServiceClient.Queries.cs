/*
 * Runs the read-only service queries for characters, user ids, scenarios, skills and items over a
 * WCF duplex channel. Each query is offered as an event-based asynchronous call built on the
 * channel's Begin/End pair. A public ...Async method lazily creates three cached delegates and
 * passes them, with the arguments packed into an object array, to ClientBase.InvokeAsync.
 * InvokeAsync calls the OnBegin delegate, which unpacks the array by position and starts the
 * explicit interface Begin method that forwards to base.Channel. When the call ends, the OnEnd
 * delegate wraps the result in a one-element array. The On...Completed delegate, posted back to
 * the caller's synchronization context, turns that into typed event args and raises the matching
 * event if anyone has subscribed.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;

namespace questnotesWebSite.ServiceReference1
{
    public partial class QuestNotesServiceClient : DuplexClientBase<IQuestNotesService>, IQuestNotesService
    {
        /// <summary>
        /// Starts the query for a creator's characters and returns at once; the outcome arrives
        /// only through the completion delegate, never as a return value.
        /// </summary>
        public void GetCharactersFromCreatorAsync(IdentifyToken token, string userId, object userState)
        {
            // The null check builds this delegate once per client instance and reuses it on every
            // later call, so repeated queries share the same delegate objects.
            if ((this.onBeginGetCharactersFromCreatorDelegate == null))
            {
                this.onBeginGetCharactersFromCreatorDelegate = new ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetCharactersFromCreator);
            }
            if ((this.onEndGetCharactersFromCreatorDelegate == null))
            {
                this.onEndGetCharactersFromCreatorDelegate = new ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetCharactersFromCreator);
            }
            if ((this.onGetCharactersFromCreatorCompletedDelegate == null))
            {
                this.onGetCharactersFromCreatorCompletedDelegate = new SendOrPostCallback(this.OnGetCharactersFromCreatorCompleted);
            }
            // The order token then userId in this array is the order the begin delegate must read
            // back by index; userState is passed untouched to the completed event args so the
            // caller can match a completion to its request.
            base.InvokeAsync(this.onBeginGetCharactersFromCreatorDelegate, new object[] {
                        token,
                        userId}, this.onEndGetCharactersFromCreatorDelegate, this.onGetCharactersFromCreatorCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface implementation, so this Begin method can be reached only through an
        /// IQuestNotesService reference; it does no work of its own and hands the name straight to
        /// the channel proxy.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IQuestNotesService.BeginGetUserIdFromName(string name, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetUserIdFromName(name, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by the matching Begin call; communication
        /// failures and service faults surface from this End call, not from Begin.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        string IQuestNotesService.EndGetUserIdFromName(IAsyncResult result)
        {
            return base.Channel.EndGetUserIdFromName(result);
        }

        /// <summary>
        /// Shaped as a ClientBase BeginOperationDelegate: InvokeAsync supplies the packed inValues
        /// array and this method turns it back into typed arguments.
        /// </summary>
        private IAsyncResult OnBeginGetUserIdFromName(object[] inValues, AsyncCallback callback, object asyncState)
        {
            // Called before each Begin call in this class, ahead of any use of the channel.
            this.VerifyCallbackEvents();
            // Index 0 holds the name because GetUserIdFromNameAsync packs a one-element array; a
            // non-string value here would fail the cast with InvalidCastException, while null
            // passes through.
            string name = ((string)(inValues[0]));
            // The cast to the interface is needed to reach the explicit implementation above,
            // which has no public name on the class itself.
            return ((IQuestNotesService)(this)).BeginGetUserIdFromName(name, callback, asyncState);
        }

        /// <summary>
        /// Shaped as an EndOperationDelegate: the single string result becomes element 0 of the
        /// results array that later arrives as e.Results.
        /// </summary>
        private object[] OnEndGetUserIdFromName(IAsyncResult result)
        {
            // An exception thrown by this End call goes back into InvokeAsync, which reports it as
            // the Error of the completion args instead of throwing it to the original caller.
            string retVal = ((IQuestNotesService)(this)).EndGetUserIdFromName(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// ClientBase posts this callback to the synchronization context captured when InvokeAsync
        /// started, so a caller on a UI thread receives the event on that thread.
        /// </summary>
        private void OnGetUserIdFromNameCompleted(object state)
        {
            // With no subscriber, the finished call's result and any error are dropped without
            // notice.
            if ((this.getUserIdFromNameCompleted != null))
            {
                // state is the InvokeAsyncCompletedEventArgs that ClientBase built for this
                // operation, holding the array from OnEndGetUserIdFromName or the caught error.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are passed unchanged into the typed args
                // object that subscribers receive.
                this.getUserIdFromNameCompleted(this, new GetUserIdFromNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState, so overlapping calls started this way
        /// cannot be told apart by their state.
        /// </summary>
        public void GetUserIdFromNameAsync(string name)
        {
            this.GetUserIdFromNameAsync(name, null);
        }

        public void GetUserIdFromNameAsync(string name, object userState)
        {
            // All three delegates are created lazily and cached; later calls skip straight to
            // InvokeAsync.
            if ((this.onBeginGetUserIdFromNameDelegate == null))
            {
                this.onBeginGetUserIdFromNameDelegate = new ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetUserIdFromName);
            }
            if ((this.onEndGetUserIdFromNameDelegate == null))
            {
                this.onEndGetUserIdFromNameDelegate = new ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetUserIdFromName);
            }
            if ((this.onGetUserIdFromNameCompletedDelegate == null))
            {
                this.onGetUserIdFromNameCompletedDelegate = new SendOrPostCallback(this.OnGetUserIdFromNameCompleted);
            }
            // A one-element array, because OnBeginGetUserIdFromName reads only index 0.
            base.InvokeAsync(this.onBeginGetUserIdFromNameDelegate, new object[] {
                        name}, this.onEndGetUserIdFromNameDelegate, this.onGetUserIdFromNameCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards both the token and the user id to the channel in the same order they arrive.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IQuestNotesService.BeginGetScenarioFromUserId(IdentifyToken token, string userId, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetScenarioFromUserId(token, userId, callback, asyncState);
        }

        /// <summary>
        /// Returns the scenarios for the user as an ObservableCollection; whether it can be null or
        /// empty depends on the service response.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<Scenario> IQuestNotesService.EndGetScenarioFromUserId(IAsyncResult result)
        {
            return base.Channel.EndGetScenarioFromUserId(result);
        }

        /// <summary>
        /// Example: GetScenarioFromUserIdAsync(t, "u1") packs {t, "u1"}, so index 0 is read as the
        /// IdentifyToken and index 1 as the user id string.
        /// </summary>
        private IAsyncResult OnBeginGetScenarioFromUserId(object[] inValues, AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            // If the two arguments were packed in the opposite order, this cast would throw for a
            // non-null string at index 0.
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string userId = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginGetScenarioFromUserId(token, userId, callback, asyncState);
        }

        private object[] OnEndGetScenarioFromUserId(IAsyncResult result)
        {
            // The whole collection is stored as a single object in element 0, not spread across
            // the array.
            ObservableCollection<Scenario> retVal = ((IQuestNotesService)(this)).EndGetScenarioFromUserId(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Posted to the captured synchronization context; raises getScenarioFromUserIdCompleted
        /// only when a handler is attached.
        /// </summary>
        private void OnGetScenarioFromUserIdCompleted(object state)
        {
            if ((this.getScenarioFromUserIdCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // The typed args take the one-element results array, plus error, cancellation flag
                // and user state, without changing them.
                this.getScenarioFromUserIdCompleted(this, new GetScenarioFromUserIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards with a null userState to the three-argument overload, which does the real work.
        /// </summary>
        public void GetScenarioFromUserIdAsync(IdentifyToken token, string userId)
        {
            this.GetScenarioFromUserIdAsync(token, userId, null);
        }

        public void GetScenarioFromUserIdAsync(IdentifyToken token, string userId, object userState)
        {
            if ((this.onBeginGetScenarioFromUserIdDelegate == null))
            {
                this.onBeginGetScenarioFromUserIdDelegate = new ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetScenarioFromUserId);
            }
            if ((this.onEndGetScenarioFromUserIdDelegate == null))
            {
                this.onEndGetScenarioFromUserIdDelegate = new ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetScenarioFromUserId);
            }
            if ((this.onGetScenarioFromUserIdCompletedDelegate == null))
            {
                this.onGetScenarioFromUserIdCompletedDelegate = new SendOrPostCallback(this.OnGetScenarioFromUserIdCompleted);
            }
            // Token first, then userId: the same order that OnBeginGetScenarioFromUserId reads
            // back by index.
            base.InvokeAsync(this.onBeginGetScenarioFromUserIdDelegate, new object[] {
                        token,
                        userId}, this.onEndGetScenarioFromUserIdDelegate, this.onGetScenarioFromUserIdCompletedDelegate, userState);
        }

        /// <summary>
        /// Looks up a single scenario by id through the channel; no validation of the id happens on
        /// this side.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IQuestNotesService.BeginGetScenario(string id, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetScenario(id, callback, asyncState);
        }

        /// <summary>
        /// A fault from the service for an unknown or bad id would be raised here and then reported
        /// as e.Error through the event.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Scenario IQuestNotesService.EndGetScenario(IAsyncResult result)
        {
            return base.Channel.EndGetScenario(result);
        }

        private IAsyncResult OnBeginGetScenario(object[] inValues, AsyncCallback callback, object asyncState)
        {
            // Runs before the scenario Begin call, in the same position as in every other begin
            // adapter here.
            this.VerifyCallbackEvents();
            // GetScenarioAsync packs only the id, so index 0 is the only slot read.
            string id = ((string)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetScenario(id, callback, asyncState);
        }

        private object[] OnEndGetScenario(IAsyncResult result)
        {
            // The single Scenario result is boxed into a one-element array for ClientBase.
            Scenario retVal = ((IQuestNotesService)(this)).EndGetScenario(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises getScenarioCompleted on the captured context; without a handler the result is
        /// discarded.
        /// </summary>
        private void OnGetScenarioCompleted(object state)
        {
            if ((this.getScenarioCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getScenarioCompleted(this, new GetScenarioCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetScenarioAsync(string id)
        {
            this.GetScenarioAsync(id, null);
        }

        public void GetScenarioAsync(string id, object userState)
        {
            if ((this.onBeginGetScenarioDelegate == null))
            {
                this.onBeginGetScenarioDelegate = new ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetScenario);
            }
            if ((this.onEndGetScenarioDelegate == null))
            {
                this.onEndGetScenarioDelegate = new ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetScenario);
            }
            if ((this.onGetScenarioCompletedDelegate == null))
            {
                this.onGetScenarioCompletedDelegate = new SendOrPostCallback(this.OnGetScenarioCompleted);
            }
            // Only the id is packed; it must stay at index 0 to match OnBeginGetScenario.
            base.InvokeAsync(this.onBeginGetScenarioDelegate, new object[] {
                        id}, this.onEndGetScenarioDelegate, this.onGetScenarioCompletedDelegate, userState);
        }

        /// <summary>
        /// Fetches one Skill by id; the shape matches the scenario lookup above.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IQuestNotesService.BeginGetSkill(string id, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSkill(id, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Skill IQuestNotesService.EndGetSkill(IAsyncResult result)
        {
            return base.Channel.EndGetSkill(result);
        }

        /// <summary>
        /// Unpacks the one-element array built by GetSkillAsync and starts the channel call.
        /// </summary>
        private IAsyncResult OnBeginGetSkill(object[] inValues, AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetSkill(id, callback, asyncState);
        }

        private object[] OnEndGetSkill(IAsyncResult result)
        {
            // The Skill result travels back to subscribers as element 0 of e.Results.
            Skill retVal = ((IQuestNotesService)(this)).EndGetSkill(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// The completion is dropped when getSkillCompleted has no handler.
        /// </summary>
        private void OnGetSkillCompleted(object state)
        {
            if ((this.getSkillCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getSkillCompleted(this, new GetSkillCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSkillAsync(string id)
        {
            this.GetSkillAsync(id, null);
        }

        /// <summary>
        /// The delegates are cached in their own per-operation fields, so this operation never
        /// shares delegates with GetSkillsAsync.
        /// </summary>
        public void GetSkillAsync(string id, object userState)
        {
            if ((this.onBeginGetSkillDelegate == null))
            {
                this.onBeginGetSkillDelegate = new ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetSkill);
            }
            if ((this.onEndGetSkillDelegate == null))
            {
                this.onEndGetSkillDelegate = new ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetSkill);
            }
            if ((this.onGetSkillCompletedDelegate == null))
            {
                this.onGetSkillCompletedDelegate = new SendOrPostCallback(this.OnGetSkillCompleted);
            }
            base.InvokeAsync(this.onBeginGetSkillDelegate, new object[] {
                        id}, this.onEndGetSkillDelegate, this.onGetSkillCompletedDelegate, userState);
        }

        /// <summary>
        /// Batch form that takes a collection of ids and returns a collection of skills, so one
        /// round trip covers many lookups.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IQuestNotesService.BeginGetSkills(ObservableCollection<string> ids, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSkills(ids, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<Skill> IQuestNotesService.EndGetSkills(IAsyncResult result)
        {
            return base.Channel.EndGetSkills(result);
        }

        private IAsyncResult OnBeginGetSkills(object[] inValues, AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            // The array holds a reference to the caller's collection, so the same
            // ObservableCollection instance is what reaches the channel call.
            ObservableCollection<string> ids = ((ObservableCollection<string>)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetSkills(ids, callback, asyncState);
        }

        private object[] OnEndGetSkills(IAsyncResult result)
        {
            // The whole returned collection becomes a single element of the results array.
            ObservableCollection<Skill> retVal = ((IQuestNotesService)(this)).EndGetSkills(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises getSkillsCompleted with the typed args when there is a subscriber.
        /// </summary>
        private void OnGetSkillsCompleted(object state)
        {
            if ((this.getSkillsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getSkillsCompleted(this, new GetSkillsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null userState overload of the batch skill query.
        /// </summary>
        public void GetSkillsAsync(ObservableCollection<string> ids)
        {
            this.GetSkillsAsync(ids, null);
        }

        public void GetSkillsAsync(ObservableCollection<string> ids, object userState)
        {
            if ((this.onBeginGetSkillsDelegate == null))
            {
                this.onBeginGetSkillsDelegate = new ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetSkills);
            }
            if ((this.onEndGetSkillsDelegate == null))
            {
                this.onEndGetSkillsDelegate = new ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetSkills);
            }
            if ((this.onGetSkillsCompletedDelegate == null))
            {
                this.onGetSkillsCompletedDelegate = new SendOrPostCallback(this.OnGetSkillsCompleted);
            }
            // The ids collection is stored as one array element, not expanded, because
            // OnBeginGetSkills reads it back as a single ObservableCollection at index 0.
            base.InvokeAsync(this.onBeginGetSkillsDelegate, new object[] {
                        ids}, this.onEndGetSkillsDelegate, this.onGetSkillsCompletedDelegate, userState);
        }

        /// <summary>
        /// Single CharacterSkill lookup by id, passed straight to the channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IQuestNotesService.BeginGetCharacterSkill(string id, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCharacterSkill(id, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CharacterSkill IQuestNotesService.EndGetCharacterSkill(IAsyncResult result)
        {
            return base.Channel.EndGetCharacterSkill(result);
        }

        /// <summary>
        /// Same pattern as the other begin adapters: check, unpack index 0, then Begin through the
        /// interface.
        /// </summary>
        private IAsyncResult OnBeginGetCharacterSkill(object[] inValues, AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetCharacterSkill(id, callback, asyncState);
        }

        private object[] OnEndGetCharacterSkill(IAsyncResult result)
        {
            // Wraps the CharacterSkill in a one-element array so the completion args can expose
            // it.
            CharacterSkill retVal = ((IQuestNotesService)(this)).EndGetCharacterSkill(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Posted back on the captured context; nothing happens if no one has subscribed to
        /// getCharacterSkillCompleted.
        /// </summary>
        private void OnGetCharacterSkillCompleted(object state)
        {
            if ((this.getCharacterSkillCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getCharacterSkillCompleted(this, new GetCharacterSkillCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCharacterSkillAsync(string id)
        {
            this.GetCharacterSkillAsync(id, null);
        }

        /// <summary>
        /// The begin, end and completed delegates for this operation are built on the first call
        /// only and then reused.
        /// </summary>
        public void GetCharacterSkillAsync(string id, object userState)
        {
            if ((this.onBeginGetCharacterSkillDelegate == null))
            {
                this.onBeginGetCharacterSkillDelegate = new ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetCharacterSkill);
            }
            if ((this.onEndGetCharacterSkillDelegate == null))
            {
                this.onEndGetCharacterSkillDelegate = new ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetCharacterSkill);
            }
            if ((this.onGetCharacterSkillCompletedDelegate == null))
            {
                this.onGetCharacterSkillCompletedDelegate = new SendOrPostCallback(this.OnGetCharacterSkillCompleted);
            }
            base.InvokeAsync(this.onBeginGetCharacterSkillDelegate, new object[] {
                        id}, this.onEndGetCharacterSkillDelegate, this.onGetCharacterSkillCompletedDelegate, userState);
        }

        /// <summary>
        /// Batch CharacterSkill lookup: an id collection goes in and a CharacterSkill collection
        /// comes out, in one service call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IQuestNotesService.BeginGetCharacterSkills(ObservableCollection<string> ids, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCharacterSkills(ids, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<CharacterSkill> IQuestNotesService.EndGetCharacterSkills(IAsyncResult result)
        {
            return base.Channel.EndGetCharacterSkills(result);
        }

        private IAsyncResult OnBeginGetCharacterSkills(object[] inValues, AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            // A value at index 0 that is not an ObservableCollection<string> would throw
            // InvalidCastException here; null is passed through to the channel.
            ObservableCollection<string> ids = ((ObservableCollection<string>)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetCharacterSkills(ids, callback, asyncState);
        }

        private object[] OnEndGetCharacterSkills(IAsyncResult result)
        {
            // The returned collection is stored whole in element 0.
            ObservableCollection<CharacterSkill> retVal = ((IQuestNotesService)(this)).EndGetCharacterSkills(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Converts the generic completion args into GetCharacterSkillsCompletedEventArgs before
        /// raising the event.
        /// </summary>
        private void OnGetCharacterSkillsCompleted(object state)
        {
            if ((this.getCharacterSkillsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getCharacterSkillsCompleted(this, new GetCharacterSkillsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCharacterSkillsAsync(ObservableCollection<string> ids)
        {
            this.GetCharacterSkillsAsync(ids, null);
        }

        /// <summary>
        /// Packs only the ids collection, matching the single read in OnBeginGetCharacterSkills.
        /// </summary>
        public void GetCharacterSkillsAsync(ObservableCollection<string> ids, object userState)
        {
            if ((this.onBeginGetCharacterSkillsDelegate == null))
            {
                this.onBeginGetCharacterSkillsDelegate = new ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetCharacterSkills);
            }
            if ((this.onEndGetCharacterSkillsDelegate == null))
            {
                this.onEndGetCharacterSkillsDelegate = new ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetCharacterSkills);
            }
            if ((this.onGetCharacterSkillsCompletedDelegate == null))
            {
                this.onGetCharacterSkillsCompletedDelegate = new SendOrPostCallback(this.OnGetCharacterSkillsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCharacterSkillsDelegate, new object[] {
                        ids}, this.onEndGetCharacterSkillsDelegate, this.onGetCharacterSkillsCompletedDelegate, userState);
        }

        /// <summary>
        /// Creator-scoped item query that takes the identify token and user id in that order, like
        /// the scenario and skill creator queries.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IQuestNotesService.BeginGetItemsFromCreator(IdentifyToken token, string userId, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetItemsFromCreator(token, userId, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<Item> IQuestNotesService.EndGetItemsFromCreator(IAsyncResult result)
        {
            return base.Channel.EndGetItemsFromCreator(result);
        }

        /// <summary>
        /// Index 0 is the token and index 1 the user id, mirroring the array built in
        /// GetItemsFromCreatorAsync.
        /// </summary>
        private IAsyncResult OnBeginGetItemsFromCreator(object[] inValues, AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string userId = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginGetItemsFromCreator(token, userId, callback, asyncState);
        }

        private object[] OnEndGetItemsFromCreator(IAsyncResult result)
        {
            // The item collection returned by the service is wrapped as the only result element.
            ObservableCollection<Item> retVal = ((IQuestNotesService)(this)).EndGetItemsFromCreator(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises getItemsFromCreatorCompleted only when a handler exists; errors from End arrive
        /// in e.Error.
        /// </summary>
        private void OnGetItemsFromCreatorCompleted(object state)
        {
            if ((this.getItemsFromCreatorCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getItemsFromCreatorCompleted(this, new GetItemsFromCreatorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetItemsFromCreatorAsync(IdentifyToken token, string userId)
        {
            this.GetItemsFromCreatorAsync(token, userId, null);
        }

        /// <summary>
        /// Lazily builds the three delegates for the item creator query, then starts it with the
        /// two packed arguments.
        /// </summary>
        public void GetItemsFromCreatorAsync(IdentifyToken token, string userId, object userState)
        {
            if ((this.onBeginGetItemsFromCreatorDelegate == null))
            {
                this.onBeginGetItemsFromCreatorDelegate = new ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetItemsFromCreator);
            }
            if ((this.onEndGetItemsFromCreatorDelegate == null))
            {
                this.onEndGetItemsFromCreatorDelegate = new ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetItemsFromCreator);
            }
            if ((this.onGetItemsFromCreatorCompletedDelegate == null))
            {
                this.onGetItemsFromCreatorCompletedDelegate = new SendOrPostCallback(this.OnGetItemsFromCreatorCompleted);
            }
            // The array order token then userId must be kept if either argument changes, or the
            // casts in the begin adapter will fail.
            base.InvokeAsync(this.onBeginGetItemsFromCreatorDelegate, new object[] {
                        token,
                        userId}, this.onEndGetItemsFromCreatorDelegate, this.onGetItemsFromCreatorCompletedDelegate, userState);
        }

        /// <summary>
        /// Creator-scoped skill query that sends token and user id to the channel unchanged.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IQuestNotesService.BeginGetSkillsFromCreator(IdentifyToken token, string userId, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSkillsFromCreator(token, userId, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ObservableCollection<Skill> IQuestNotesService.EndGetSkillsFromCreator(IAsyncResult result)
        {
            return base.Channel.EndGetSkillsFromCreator(result);
        }

        /// <summary>
        /// Reads the token from index 0 and the user id from index 1 before starting the channel
        /// call.
        /// </summary>
        private IAsyncResult OnBeginGetSkillsFromCreator(object[] inValues, AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string userId = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginGetSkillsFromCreator(token, userId, callback, asyncState);
        }

        private object[] OnEndGetSkillsFromCreator(IAsyncResult result)
        {
            // The skill collection is boxed into a one-element results array.
            ObservableCollection<Skill> retVal = ((IQuestNotesService)(this)).EndGetSkillsFromCreator(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Turns the generic completion into typed args for getSkillsFromCreatorCompleted
        /// subscribers.
        /// </summary>
        private void OnGetSkillsFromCreatorCompleted(object state)
        {
            if ((this.getSkillsFromCreatorCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getSkillsFromCreatorCompleted(this, new GetSkillsFromCreatorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSkillsFromCreatorAsync(IdentifyToken token, string userId)
        {
            this.GetSkillsFromCreatorAsync(token, userId, null);
        }

        /// <summary>
        /// The same lazy delegate setup as the other creator queries, using this operation's own
        /// cached fields.
        /// </summary>
        public void GetSkillsFromCreatorAsync(IdentifyToken token, string userId, object userState)
        {
            if ((this.onBeginGetSkillsFromCreatorDelegate == null))
            {
                this.onBeginGetSkillsFromCreatorDelegate = new ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetSkillsFromCreator);
            }
            if ((this.onEndGetSkillsFromCreatorDelegate == null))
            {
                this.onEndGetSkillsFromCreatorDelegate = new ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetSkillsFromCreator);
            }
            if ((this.onGetSkillsFromCreatorCompletedDelegate == null))
            {
                this.onGetSkillsFromCreatorCompletedDelegate = new SendOrPostCallback(this.OnGetSkillsFromCreatorCompleted);
            }
            // The two-element array must match the two index reads in OnBeginGetSkillsFromCreator.
            base.InvokeAsync(this.onBeginGetSkillsFromCreatorDelegate, new object[] {
                        token,
                        userId}, this.onEndGetSkillsFromCreatorDelegate, this.onGetSkillsFromCreatorCompletedDelegate, userState);
        }

        /// <summary>
        /// Single Item lookup by id, forwarded to the channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IQuestNotesService.BeginGetItem(string id, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetItem(id, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Item IQuestNotesService.EndGetItem(IAsyncResult result)
        {
            return base.Channel.EndGetItem(result);
        }

        /// <summary>
        /// Unpacks the id that GetItemAsync placed at index 0.
        /// </summary>
        private IAsyncResult OnBeginGetItem(object[] inValues, AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetItem(id, callback, asyncState);
        }

        private object[] OnEndGetItem(IAsyncResult result)
        {
            // The Item result becomes element 0 of the array passed to the completion step.
            Item retVal = ((IQuestNotesService)(this)).EndGetItem(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises getItemCompleted on the captured context when a handler is attached.
        /// </summary>
        private void OnGetItemCompleted(object state)
        {
            if ((this.getItemCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getItemCompleted(this, new GetItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetItemAsync(string id)
        {
            this.GetItemAsync(id, null);
        }

        /// <summary>
        /// Builds the item delegates on first use, then packs the id and starts the call.
        /// </summary>
        public void GetItemAsync(string id, object userState)
        {
            if ((this.onBeginGetItemDelegate == null))
            {
                this.onBeginGetItemDelegate = new ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetItem);
            }
            if ((this.onEndGetItemDelegate == null))
            {
                this.onEndGetItemDelegate = new ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetItem);
            }
            if ((this.onGetItemCompletedDelegate == null))
            {
                this.onGetItemCompletedDelegate = new SendOrPostCallback(this.OnGetItemCompleted);
            }
            base.InvokeAsync(this.onBeginGetItemDelegate, new object[] {
                        id}, this.onEndGetItemDelegate, this.onGetItemCompletedDelegate, userState);
        }

        /// <summary>
        /// Single CharacterItem lookup by id through the channel proxy.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult IQuestNotesService.BeginGetCharacterItem(string id, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCharacterItem(id, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CharacterItem IQuestNotesService.EndGetCharacterItem(IAsyncResult result)
        {
            return base.Channel.EndGetCharacterItem(result);
        }

        /// <summary>
        /// Begin adapter for the character item lookup; it reads the id from index 0 of the packed
        /// array.
        /// </summary>
        private IAsyncResult OnBeginGetCharacterItem(object[] inValues, AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetCharacterItem(id, callback, asyncState);
        }

        /// <summary>
        /// End adapter that returns the CharacterItem as the only element of the results array.
        /// </summary>
        private object[] OnEndGetCharacterItem(IAsyncResult result)
        {
            CharacterItem retVal = ((IQuestNotesService)(this)).EndGetCharacterItem(result);
            return new object[] {
                    retVal};
        }
    }
}
