/*
 * Wraps the service's character, item, item-series, skill and NPC register and delete calls, plus
 * a quest-state change, in an event-based async style on top of the duplex channel. Operations are
 * built in three layers. Explicit Begin/End interface methods forward straight to base.Channel.
 * Private OnBegin/OnEnd/OnCompleted adapters unpack an object[] of arguments, collect any result
 * into an object[], and raise the matching completed event. Public XxxAsync methods create the
 * three delegates on first use and hand them to ClientBase.InvokeAsync. The argument array built
 * in each XxxAsync must keep the order in which its OnBegin adapter reads by index. Void
 * operations report through AsyncCompletedEventArgs, while value-returning ones use their own
 * event-args types, which are built from the results array.
 */
namespace questnotesWebSite.ServiceReference1 {
    
    
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        
        /// <summary>
        /// InvokeAsync calls this adapter as its begin step. It unpacks five arguments by position,
        /// so indexes 0 to 4 must line up with the array built in RegisterCharacterAsync:
        /// characterSerialized, playerCharacterSerialized, skillIds, userId, password.
        /// </summary>
        private System.IAsyncResult OnBeginRegisterCharacter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Every OnBegin adapter in this file calls this first, so it runs on each request
            // before the channel call starts, not once per client.
            this.VerifyCallbackEvents();
            string characterSerialized = ((string)(inValues[0]));
            string playerCharacterSerialized = ((string)(inValues[1]));
            // The cast is to exactly ObservableCollection<string>, so any other object type placed
            // at index 2 fails here with an InvalidCastException.
            System.Collections.ObjectModel.ObservableCollection<string> skillIds = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[2]));
            string userId = ((string)(inValues[3]));
            string password = ((string)(inValues[4]));
            // The cast to the interface is needed to reach the explicit IQuestNotesService
            // implementation, because explicit members cannot be called through the class type.
            return ((IQuestNotesService)(this)).BeginRegisterCharacter(characterSerialized, playerCharacterSerialized, skillIds, userId, password, callback, asyncState);
        }
        
        /// <summary>
        /// This end step is still required for a void operation: EndRegisterCharacter completes the
        /// pending call and rethrows any service fault, which InvokeAsync then reports as the
        /// event's Error.
        /// </summary>
        private object[] OnEndRegisterCharacter(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndRegisterCharacter(result);
            // There is no return value, so null stands in for the results array, and
            // OnRegisterCharacterCompleted never reads Results.
            return null;
        }
        
        /// <summary>
        /// InvokeAsync posts this callback after the end step, through the synchronization context
        /// captured when the call started, so UI handlers can touch controls directly.
        /// </summary>
        private void OnRegisterCharacterCompleted(object state) {
            // With no subscriber the outcome, including any error, is dropped without notice.
            if ((this.registerCharacterCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that ClientBase builds, carrying
                // Results, Error, Cancelled and the caller's UserState.
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // The outcome is rewrapped as plain AsyncCompletedEventArgs because
                // RegisterCharacter returns nothing. The caller's userState comes back unchanged,
                // so overlapping calls can be told apart.
                this.registerCharacterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the overload below with userState set to null, so completions of overlapping
        /// calls made this way cannot be told apart by UserState.
        /// </summary>
        public void RegisterCharacterAsync(string characterSerialized, string playerCharacterSerialized, System.Collections.ObjectModel.ObservableCollection<string> skillIds, string userId, string password) {
            this.RegisterCharacterAsync(characterSerialized, playerCharacterSerialized, skillIds, userId, password, null);
        }
        
        /// <summary>
        /// Returns immediately; the outcome arrives only through the registerCharacterCompleted
        /// event, never as a return value.
        /// </summary>
        public void RegisterCharacterAsync(string characterSerialized, string playerCharacterSerialized, System.Collections.ObjectModel.ObservableCollection<string> skillIds, string userId, string password, object userState) {
            // The three delegates are created on the first call and cached in fields, so later
            // calls on the same client reuse the same instances.
            if ((this.onBeginRegisterCharacterDelegate == null)) {
                this.onBeginRegisterCharacterDelegate = new BeginOperationDelegate(this.OnBeginRegisterCharacter);
            }
            if ((this.onEndRegisterCharacterDelegate == null)) {
                this.onEndRegisterCharacterDelegate = new EndOperationDelegate(this.OnEndRegisterCharacter);
            }
            if ((this.onRegisterCharacterCompletedDelegate == null)) {
                this.onRegisterCharacterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterCharacterCompleted);
            }
            // InvokeAsync calls the begin delegate with this array and the end delegate when the
            // reply arrives, then posts the completed delegate. The order of elements here is the
            // contract with OnBeginRegisterCharacter.
            base.InvokeAsync(this.onBeginRegisterCharacterDelegate, new object[] {
                        characterSerialized,
                        playerCharacterSerialized,
                        skillIds,
                        userId,
                        password}, this.onEndRegisterCharacterDelegate, this.onRegisterCharacterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides the raw Begin/End pair from normal IntelliSense, steering
        /// callers toward DeleteCharacterAsync. As an explicit implementation, it is reachable only
        /// through an IQuestNotesService reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginDeleteCharacter(string id, string password, System.AsyncCallback callback, object asyncState) {
            // This is a plain pass-through to the channel proxy; the client checks no arguments
            // before sending.
            return base.Channel.BeginDeleteCharacter(id, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndDeleteCharacter(System.IAsyncResult result) {
            // Call it once per Begin with that Begin's IAsyncResult. It blocks until the call
            // completes and surfaces any fault as an exception.
            base.Channel.EndDeleteCharacter(result);
        }
        
        /// <summary>
        /// Reads id at index 0 and password at index 1, matching the two-element array that
        /// DeleteCharacterAsync packs.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteCharacter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            // Unlike the other delete operations in this file, DeleteCharacter sends an id and
            // password pair instead of an IdentifyToken.
            return ((IQuestNotesService)(this)).BeginDeleteCharacter(id, password, callback, asyncState);
        }
        
        private object[] OnEndDeleteCharacter(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndDeleteCharacter(result);
            // Null tells InvokeAsync there are no results to carry into the completion args.
            return null;
        }
        
        private void OnDeleteCharacterCompleted(object state) {
            if ((this.deleteCharacterCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Subscribers see only Error, Cancelled and UserState, because deleting returns no
                // data.
                this.deleteCharacterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void DeleteCharacterAsync(string id, string password) {
            this.DeleteCharacterAsync(id, password, null);
        }
        
        /// <summary>
        /// Follows the same pattern as RegisterCharacterAsync: delegates are created on first use,
        /// then InvokeAsync is called with a packed argument array.
        /// </summary>
        public void DeleteCharacterAsync(string id, string password, object userState) {
            if ((this.onBeginDeleteCharacterDelegate == null)) {
                this.onBeginDeleteCharacterDelegate = new BeginOperationDelegate(this.OnBeginDeleteCharacter);
            }
            if ((this.onEndDeleteCharacterDelegate == null)) {
                this.onEndDeleteCharacterDelegate = new EndOperationDelegate(this.OnEndDeleteCharacter);
            }
            if ((this.onDeleteCharacterCompletedDelegate == null)) {
                this.onDeleteCharacterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteCharacterCompleted);
            }
            // Two elements, id first and then password; swapping them would swap what the service
            // receives, since both are strings and no cast would fail.
            base.InvokeAsync(this.onBeginDeleteCharacterDelegate, new object[] {
                        id,
                        password}, this.onEndDeleteCharacterDelegate, this.onDeleteCharacterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The explicit Begin for item registration sends a token and a serialized string, and the
        /// reply carries a value back.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginRegisterItem(IdentifyToken token, string itemSerialized, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterItem(token, itemSerialized, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Item IQuestNotesService.EndRegisterItem(System.IAsyncResult result) {
            // Returns the Item built from the service reply. A fault surfaces here as an exception
            // rather than a null result.
            return base.Channel.EndRegisterItem(result);
        }
        
        /// <summary>
        /// Reads the token at index 0 and itemSerialized at index 1; the token object is passed on
        /// exactly as the caller supplied it.
        /// </summary>
        private System.IAsyncResult OnBeginRegisterItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string itemSerialized = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginRegisterItem(token, itemSerialized, callback, asyncState);
        }
        
        /// <summary>
        /// For operations that return a value, the end adapter wraps it in a one-element array, and
        /// InvokeAsync stores that array as Results on the completion args.
        /// </summary>
        private object[] OnEndRegisterItem(System.IAsyncResult result) {
            // If the service faulted, this line throws and no array is returned, so the exception
            // becomes Error on the completion args instead.
            Item retVal = ((IQuestNotesService)(this)).EndRegisterItem(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This completion adapter differs from the void ones only in the event-args type it
        /// builds.
        /// </summary>
        private void OnRegisterItemCompleted(object state) {
            if ((this.registerItemCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // RegisterItemCompletedEventArgs receives the whole results array. When the call
                // failed, Error is set and OnEndRegisterItem never produced that array.
                this.registerItemCompleted(this, new RegisterItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterItemAsync(IdentifyToken token, string itemSerialized) {
            this.RegisterItemAsync(token, itemSerialized, null);
        }
        
        /// <summary>
        /// Registers an item described by itemSerialized under the caller's token; the Item result
        /// arrives through registerItemCompleted.
        /// </summary>
        public void RegisterItemAsync(IdentifyToken token, string itemSerialized, object userState) {
            if ((this.onBeginRegisterItemDelegate == null)) {
                this.onBeginRegisterItemDelegate = new BeginOperationDelegate(this.OnBeginRegisterItem);
            }
            if ((this.onEndRegisterItemDelegate == null)) {
                this.onEndRegisterItemDelegate = new EndOperationDelegate(this.OnEndRegisterItem);
            }
            if ((this.onRegisterItemCompletedDelegate == null)) {
                this.onRegisterItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterItemCompleted);
            }
            // Worked order: token goes to inValues[0] and itemSerialized to inValues[1]. Swapping
            // them would make the IdentifyToken cast in OnBeginRegisterItem throw.
            base.InvokeAsync(this.onBeginRegisterItemDelegate, new object[] {
                        token,
                        itemSerialized}, this.onEndRegisterItemDelegate, this.onRegisterItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Has the same shape as BeginRegisterItem, but the reply is typed as ItemSeries rather
        /// than Item.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginRegisterItemSeries(IdentifyToken token, string itemSerialized, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterItemSeries(token, itemSerialized, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ItemSeries IQuestNotesService.EndRegisterItemSeries(System.IAsyncResult result) {
            return base.Channel.EndRegisterItemSeries(result);
        }
        
        /// <summary>
        /// The string at index 1 goes to BeginRegisterItemSeries unchanged; the client does not
        /// parse it.
        /// </summary>
        private System.IAsyncResult OnBeginRegisterItemSeries(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string itemSerialized = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginRegisterItemSeries(token, itemSerialized, callback, asyncState);
        }
        
        private object[] OnEndRegisterItemSeries(System.IAsyncResult result) {
            // Ends the pending call with the IAsyncResult from the begin adapter; any other handle
            // would not complete this call.
            ItemSeries retVal = ((IQuestNotesService)(this)).EndRegisterItemSeries(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterItemSeriesCompleted(object state) {
            if ((this.registerItemSeriesCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Passes the one-element array holding the ItemSeries into
                // RegisterItemSeriesCompletedEventArgs, together with the error, cancel flag and
                // user state.
                this.registerItemSeriesCompleted(this, new RegisterItemSeriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience form with a null userState.
        /// </summary>
        public void RegisterItemSeriesAsync(IdentifyToken token, string itemSerialized) {
            this.RegisterItemSeriesAsync(token, itemSerialized, null);
        }
        
        public void RegisterItemSeriesAsync(IdentifyToken token, string itemSerialized, object userState) {
            if ((this.onBeginRegisterItemSeriesDelegate == null)) {
                this.onBeginRegisterItemSeriesDelegate = new BeginOperationDelegate(this.OnBeginRegisterItemSeries);
            }
            if ((this.onEndRegisterItemSeriesDelegate == null)) {
                this.onEndRegisterItemSeriesDelegate = new EndOperationDelegate(this.OnEndRegisterItemSeries);
            }
            // Because creation is lazy, a client that never calls RegisterItemSeriesAsync never
            // allocates these delegates.
            if ((this.onRegisterItemSeriesCompletedDelegate == null)) {
                this.onRegisterItemSeriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterItemSeriesCompleted);
            }
            // Packs token then itemSerialized, the order OnBeginRegisterItemSeries expects.
            base.InvokeAsync(this.onBeginRegisterItemSeriesDelegate, new object[] {
                        token,
                        itemSerialized}, this.onEndRegisterItemSeriesDelegate, this.onRegisterItemSeriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Skill registration uses the same token-plus-serialized-string shape as item
        /// registration.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginRegisterSkill(IdentifyToken token, string skillSerialized, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterSkill(token, skillSerialized, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Skill IQuestNotesService.EndRegisterSkill(System.IAsyncResult result) {
            // Returns the Skill built from the service reply.
            return base.Channel.EndRegisterSkill(result);
        }
        
        /// <summary>
        /// Unpacks token from index 0 and skillSerialized from index 1.
        /// </summary>
        private System.IAsyncResult OnBeginRegisterSkill(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string skillSerialized = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginRegisterSkill(token, skillSerialized, callback, asyncState);
        }
        
        private object[] OnEndRegisterSkill(System.IAsyncResult result) {
            // The Skill is captured here and wrapped into the results array on the next line.
            Skill retVal = ((IQuestNotesService)(this)).EndRegisterSkill(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterSkillCompleted(object state) {
            if ((this.registerSkillCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // RegisterSkillCompletedEventArgs carries the results array that
                // OnEndRegisterSkill returned.
                this.registerSkillCompleted(this, new RegisterSkillCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterSkillAsync(IdentifyToken token, string skillSerialized) {
            this.RegisterSkillAsync(token, skillSerialized, null);
        }
        
        /// <summary>
        /// Starts skill registration and returns at once; the Skill is delivered through
        /// registerSkillCompleted.
        /// </summary>
        public void RegisterSkillAsync(IdentifyToken token, string skillSerialized, object userState) {
            if ((this.onBeginRegisterSkillDelegate == null)) {
                this.onBeginRegisterSkillDelegate = new BeginOperationDelegate(this.OnBeginRegisterSkill);
            }
            if ((this.onEndRegisterSkillDelegate == null)) {
                this.onEndRegisterSkillDelegate = new EndOperationDelegate(this.OnEndRegisterSkill);
            }
            if ((this.onRegisterSkillCompletedDelegate == null)) {
                this.onRegisterSkillCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterSkillCompleted);
            }
            // Two elements: the token, then the serialized skill.
            base.InvokeAsync(this.onBeginRegisterSkillDelegate, new object[] {
                        token,
                        skillSerialized}, this.onEndRegisterSkillDelegate, this.onRegisterSkillCompletedDelegate, userState);
        }
        
        /// <summary>
        /// NPC registration takes the most payload here: a token, a serialized character, skill ids
        /// and drops, before the callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginRegisterNPC(IdentifyToken token, string characterSerialized, System.Collections.ObjectModel.ObservableCollection<string> skillId, System.Collections.ObjectModel.ObservableCollection<Drop> drops, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterNPC(token, characterSerialized, skillId, drops, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CharacterBase IQuestNotesService.EndRegisterNPC(System.IAsyncResult result) {
            // The reply is typed as CharacterBase, not as a dedicated NPC type.
            return base.Channel.EndRegisterNPC(result);
        }
        
        /// <summary>
        /// Four arguments are read by position: inValues[0] token, [1] characterSerialized, [2]
        /// skillId, [3] drops, the same order RegisterNPCAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginRegisterNPC(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string characterSerialized = ((string)(inValues[1]));
            System.Collections.ObjectModel.ObservableCollection<string> skillId = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[2]));
            // Drops travel as an ObservableCollection<Drop>, and the caller's collection instance
            // is what gets handed to the channel call.
            System.Collections.ObjectModel.ObservableCollection<Drop> drops = ((System.Collections.ObjectModel.ObservableCollection<Drop>)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginRegisterNPC(token, characterSerialized, skillId, drops, callback, asyncState);
        }
        
        private object[] OnEndRegisterNPC(System.IAsyncResult result) {
            // A fault from the NPC registration surfaces here and becomes the completion Error.
            CharacterBase retVal = ((IQuestNotesService)(this)).EndRegisterNPC(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterNPCCompleted(object state) {
            if ((this.registerNPCCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Subscribers receive the CharacterBase result through
                // RegisterNPCCompletedEventArgs.
                this.registerNPCCompleted(this, new RegisterNPCCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void RegisterNPCAsync(IdentifyToken token, string characterSerialized, System.Collections.ObjectModel.ObservableCollection<string> skillId, System.Collections.ObjectModel.ObservableCollection<Drop> drops) {
            this.RegisterNPCAsync(token, characterSerialized, skillId, drops, null);
        }
        
        /// <summary>
        /// Same lazy-delegate pattern as the other XxxAsync methods, with a four-element argument
        /// array.
        /// </summary>
        public void RegisterNPCAsync(IdentifyToken token, string characterSerialized, System.Collections.ObjectModel.ObservableCollection<string> skillId, System.Collections.ObjectModel.ObservableCollection<Drop> drops, object userState) {
            if ((this.onBeginRegisterNPCDelegate == null)) {
                this.onBeginRegisterNPCDelegate = new BeginOperationDelegate(this.OnBeginRegisterNPC);
            }
            if ((this.onEndRegisterNPCDelegate == null)) {
                this.onEndRegisterNPCDelegate = new EndOperationDelegate(this.OnEndRegisterNPC);
            }
            if ((this.onRegisterNPCCompletedDelegate == null)) {
                this.onRegisterNPCCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterNPCCompleted);
            }
            // To add a parameter, extend this array and the index reads in OnBeginRegisterNPC
            // together, or the casts there will read the wrong slots.
            base.InvokeAsync(this.onBeginRegisterNPCDelegate, new object[] {
                        token,
                        characterSerialized,
                        skillId,
                        drops}, this.onEndRegisterNPCDelegate, this.onRegisterNPCCompletedDelegate, userState);
        }
        
        /// <summary>
        /// DeleteSkill, DeleteNPC, DeleteItem and DeleteItemSeries each take a token and a single
        /// id string and return nothing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginDeleteSkill(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteSkill(token, id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndDeleteSkill(System.IAsyncResult result) {
            // Completes the delete and rethrows any fault; there is no value to return.
            base.Channel.EndDeleteSkill(result);
        }
        
        /// <summary>
        /// Reads the token at index 0 and the id at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteSkill(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string id = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginDeleteSkill(token, id, callback, asyncState);
        }
        
        /// <summary>
        /// Null results mark a void operation for InvokeAsync.
        /// </summary>
        private object[] OnEndDeleteSkill(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndDeleteSkill(result);
            return null;
        }
        
        private void OnDeleteSkillCompleted(object state) {
            if ((this.deleteSkillCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs, since deleting a skill yields no data.
                this.deleteSkillCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteSkillAsync(IdentifyToken token, string id) {
            this.DeleteSkillAsync(token, id, null);
        }
        
        /// <summary>
        /// Deletes the skill with the given id under the caller's token; completion arrives through
        /// deleteSkillCompleted.
        /// </summary>
        public void DeleteSkillAsync(IdentifyToken token, string id, object userState) {
            if ((this.onBeginDeleteSkillDelegate == null)) {
                this.onBeginDeleteSkillDelegate = new BeginOperationDelegate(this.OnBeginDeleteSkill);
            }
            if ((this.onEndDeleteSkillDelegate == null)) {
                this.onEndDeleteSkillDelegate = new EndOperationDelegate(this.OnEndDeleteSkill);
            }
            if ((this.onDeleteSkillCompletedDelegate == null)) {
                this.onDeleteSkillCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteSkillCompleted);
            }
            // Token first, then id.
            base.InvokeAsync(this.onBeginDeleteSkillDelegate, new object[] {
                        token,
                        id}, this.onEndDeleteSkillDelegate, this.onDeleteSkillCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginDeleteNPC(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState) {
            // Forwards the NPC delete to the channel without any client-side checks.
            return base.Channel.BeginDeleteNPC(token, id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndDeleteNPC(System.IAsyncResult result) {
            base.Channel.EndDeleteNPC(result);
        }
        
        /// <summary>
        /// Uses the same two-slot layout as the other token-based deletes: token at 0, id at 1.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteNPC(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string id = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginDeleteNPC(token, id, callback, asyncState);
        }
        
        /// <summary>
        /// EndDeleteNPC is void, so there is nothing to put in the results array.
        /// </summary>
        private object[] OnEndDeleteNPC(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndDeleteNPC(result);
            return null;
        }
        
        private void OnDeleteNPCCompleted(object state) {
            if ((this.deleteNPCCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Reports only the error, cancel flag and user state for the NPC delete.
                this.deleteNPCCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteNPCAsync(IdentifyToken token, string id) {
            this.DeleteNPCAsync(token, id, null);
        }
        
        /// <summary>
        /// Starts the NPC delete; the three delegates are created on the first call.
        /// </summary>
        public void DeleteNPCAsync(IdentifyToken token, string id, object userState) {
            if ((this.onBeginDeleteNPCDelegate == null)) {
                this.onBeginDeleteNPCDelegate = new BeginOperationDelegate(this.OnBeginDeleteNPC);
            }
            if ((this.onEndDeleteNPCDelegate == null)) {
                this.onEndDeleteNPCDelegate = new EndOperationDelegate(this.OnEndDeleteNPC);
            }
            if ((this.onDeleteNPCCompletedDelegate == null)) {
                this.onDeleteNPCCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteNPCCompleted);
            }
            // The array order must match OnBeginDeleteNPC.
            base.InvokeAsync(this.onBeginDeleteNPCDelegate, new object[] {
                        token,
                        id}, this.onEndDeleteNPCDelegate, this.onDeleteNPCCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginDeleteItem(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState) {
            // Item delete request goes straight to the channel proxy.
            return base.Channel.BeginDeleteItem(token, id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndDeleteItem(System.IAsyncResult result) {
            base.Channel.EndDeleteItem(result);
        }
        
        /// <summary>
        /// Unpacks token and id for the item delete.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string id = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginDeleteItem(token, id, callback, asyncState);
        }
        
        /// <summary>
        /// Calling End here is what turns a failed delete into the event's Error.
        /// </summary>
        private object[] OnEndDeleteItem(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndDeleteItem(result);
            return null;
        }
        
        private void OnDeleteItemCompleted(object state) {
            if ((this.deleteItemCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Raised on the captured context, so handlers run where DeleteItemAsync was
                // called.
                this.deleteItemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteItemAsync(IdentifyToken token, string id) {
            this.DeleteItemAsync(token, id, null);
        }
        
        /// <summary>
        /// Deletes the item with the given id; completion arrives through deleteItemCompleted.
        /// </summary>
        public void DeleteItemAsync(IdentifyToken token, string id, object userState) {
            if ((this.onBeginDeleteItemDelegate == null)) {
                this.onBeginDeleteItemDelegate = new BeginOperationDelegate(this.OnBeginDeleteItem);
            }
            if ((this.onEndDeleteItemDelegate == null)) {
                this.onEndDeleteItemDelegate = new EndOperationDelegate(this.OnEndDeleteItem);
            }
            if ((this.onDeleteItemCompletedDelegate == null)) {
                this.onDeleteItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteItemCompleted);
            }
            // Token at index 0, id at index 1.
            base.InvokeAsync(this.onBeginDeleteItemDelegate, new object[] {
                        token,
                        id}, this.onEndDeleteItemDelegate, this.onDeleteItemCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginDeleteItemSeries(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState) {
            // Item-series delete uses the same token-and-id shape as item delete.
            return base.Channel.BeginDeleteItemSeries(token, id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndDeleteItemSeries(System.IAsyncResult result) {
            base.Channel.EndDeleteItemSeries(result);
        }
        
        /// <summary>
        /// Reads token and id in the order DeleteItemSeriesAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteItemSeries(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string id = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginDeleteItemSeries(token, id, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the item-series delete; any fault is rethrown here.
        /// </summary>
        private object[] OnEndDeleteItemSeries(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndDeleteItemSeries(result);
            return null;
        }
        
        private void OnDeleteItemSeriesCompleted(object state) {
            if ((this.deleteItemSeriesCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Void operation, so only the error, cancel flag and user state reach the
                // subscriber.
                this.deleteItemSeriesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteItemSeriesAsync(IdentifyToken token, string id) {
            this.DeleteItemSeriesAsync(token, id, null);
        }
        
        /// <summary>
        /// Starts the item-series delete through InvokeAsync.
        /// </summary>
        public void DeleteItemSeriesAsync(IdentifyToken token, string id, object userState) {
            if ((this.onBeginDeleteItemSeriesDelegate == null)) {
                this.onBeginDeleteItemSeriesDelegate = new BeginOperationDelegate(this.OnBeginDeleteItemSeries);
            }
            if ((this.onEndDeleteItemSeriesDelegate == null)) {
                this.onEndDeleteItemSeriesDelegate = new EndOperationDelegate(this.OnEndDeleteItemSeries);
            }
            if ((this.onDeleteItemSeriesCompletedDelegate == null)) {
                this.onDeleteItemSeriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteItemSeriesCompleted);
            }
            // Two elements: token, then id.
            base.InvokeAsync(this.onBeginDeleteItemSeriesDelegate, new object[] {
                        token,
                        id}, this.onEndDeleteItemSeriesDelegate, this.onDeleteItemSeriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the token, a QuestState value and the boardId and scenarioId strings, and returns
        /// nothing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterQuestStateChange(IdentifyToken token, QuestState stateType, string boardId, string scenarioId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterQuestStateChange(token, stateType, boardId, scenarioId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterQuestStateChange(System.IAsyncResult result) {
            // Blocks until the state change finishes and rethrows any fault.
            base.Channel.EndCharacterQuestStateChange(result);
        }
        
        /// <summary>
        /// Unpacks four arguments: token at 0, stateType at 1, boardId at 2, scenarioId at 3.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterQuestStateChange(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            // The boxed value at index 1 is unboxed back to QuestState, because the array stores
            // every argument as object.
            QuestState stateType = ((QuestState)(inValues[1]));
            string boardId = ((string)(inValues[2]));
            string scenarioId = ((string)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginCharacterQuestStateChange(token, stateType, boardId, scenarioId, callback, asyncState);
        }
        
        /// <summary>
        /// There is no return value for a quest state change, so the results array stays null.
        /// </summary>
        private object[] OnEndCharacterQuestStateChange(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterQuestStateChange(result);
            return null;
        }
        
        /// <summary>
        /// Raises characterQuestStateChangeCompleted, if anyone subscribed, once InvokeAsync posts
        /// the completion.
        /// </summary>
        private void OnCharacterQuestStateChangeCompleted(object state) {
            if ((this.characterQuestStateChangeCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Plain completion args carry only the error, cancel flag and user state.
                this.characterQuestStateChangeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that starts the quest state change without a userState.
        /// </summary>
        public void CharacterQuestStateChangeAsync(IdentifyToken token, QuestState stateType, string boardId, string scenarioId) {
            // Forwards to the overload that also takes userState, passing null for it.
            this.CharacterQuestStateChangeAsync(token, stateType, boardId, scenarioId, null);
        }
    }
}
