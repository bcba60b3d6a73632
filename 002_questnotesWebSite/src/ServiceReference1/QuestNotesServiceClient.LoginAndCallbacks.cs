/*
 * Adapts a set of request and response operations on a duplex WCF channel to the event-based
 * asynchronous pattern, and turns incoming callback notifications into events on this client. For
 * each operation, the public ...Async method creates three delegates the first time it runs and
 * passes the arguments, packed into an object array, to ClientBase.InvokeAsync. The base class
 * then calls the OnBegin... method, which calls VerifyCallbackEvents, unpacks the array by
 * position and starts the call through the explicit interface Begin... member, which forwards to
 * Channel. When the call ends, OnEnd... wraps the return value in a one-element array, and the
 * base class posts the On...Completed method, which raises the matching completed event if it has
 * a subscriber. The ...Received handlers take an object array of callback values and raise their
 * event with no error, no cancellation and no user state.
 */
namespace questnotesWebSite.ServiceReference1
{
    using System;

    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        
        /// <summary>
        /// Completion callback of GetCharacterItemAsync, posted by InvokeAsync after the end step.
        /// It copies the results, error, cancellation flag and user state into typed event args. A
        /// failed call still raises the event, with Error set, rather than throwing here. With no
        /// subscriber the result is dropped.
        /// </summary>
        private void OnGetCharacterItemCompleted(object state) {
            if ((this.getCharacterItemCompleted != null)) {
                // The base class passes its InvokeAsyncCompletedEventArgs as the state object; any
                // other object would make this cast throw InvalidCastException.
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.getCharacterItemCompleted(this, new GetCharacterItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// 指定されたキャラクターの持っているアイテムです。
        /// </summary>
        /// <param name="id">検索IDです。</param>
        public void GetCharacterItemAsync(string id) {
            // Passes a null user state, so a caller that starts several lookups at once cannot
            // tell their completed events apart by UserState.
            this.GetCharacterItemAsync(id, null);
        }
        
        /// <summary>
        /// 指定されたキャラクターの持っているアイテムです。
        /// </summary>
        /// <param name="id">検索IDです。</param>
        public void GetCharacterItemAsync(string id, object userState) {
            // The three delegates are built only on the first call and kept on the instance, so
            // later calls, for any id, reuse the same delegate objects.
            if ((this.onBeginGetCharacterItemDelegate == null)) {
                this.onBeginGetCharacterItemDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetCharacterItem);
            }
            if ((this.onEndGetCharacterItemDelegate == null)) {
                this.onEndGetCharacterItemDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetCharacterItem);
            }
            if ((this.onGetCharacterItemCompletedDelegate == null)) {
                // InvokeAsync posts this callback through the synchronization context that was
                // current when the call started, so a call made on a UI thread raises its
                // completed event back on that thread.
                this.onGetCharacterItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCharacterItemCompleted);
            }
            // The id goes into slot 0 of the argument array, and the begin delegate reads it back
            // by position. This packing order and that read must agree.
            base.InvokeAsync(this.onBeginGetCharacterItemDelegate, new object[] {
                        id}, this.onEndGetCharacterItemDelegate, this.onGetCharacterItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that only forwards to the channel. EditorBrowsable Advanced
        /// marks it as an advanced member so editors may hide it, which steers callers to
        /// GetCharacterItemsAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetCharacterItems(System.Collections.ObjectModel.ObservableCollection<string> ids, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCharacterItems(ids, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call started by BeginGetCharacterItems and must receive the IAsyncResult
        /// that Begin returned; a fault from the service surfaces as an exception from this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.CharacterItem> IQuestNotesService.EndGetCharacterItems(System.IAsyncResult result) {
            return base.Channel.EndGetCharacterItems(result);
        }
        
        /// <summary>
        /// Begin delegate that InvokeAsync calls with the array built in GetCharacterItemsAsync;
        /// VerifyCallbackEvents runs before any request is sent.
        /// </summary>
        private System.IAsyncResult OnBeginGetCharacterItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Slot 0 holds the ids collection. A null collection casts to null and is passed on to
            // the channel as is.
            System.Collections.ObjectModel.ObservableCollection<string> ids = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[0]));
            // The cast to the interface is needed because BeginGetCharacterItems is implemented
            // explicitly and cannot be called on this directly.
            return ((IQuestNotesService)(this)).BeginGetCharacterItems(ids, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate, called by the base class when the channel finishes. The returned
        /// one-element array becomes Results in the completed event args, so the collection sits at
        /// index 0.
        /// </summary>
        private object[] OnEndGetCharacterItems(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.CharacterItem> retVal = ((IQuestNotesService)(this)).EndGetCharacterItems(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises getCharacterItemsCompleted on the thread the base class posts to. If the end step
        /// threw, the exception reaches handlers through Error.
        /// </summary>
        private void OnGetCharacterItemsCompleted(object state) {
            if ((this.getCharacterItemsCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.getCharacterItemsCompleted(this, new GetCharacterItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// 指定されたIDリストのキャラクターのアイテムを取得します。
        /// </summary>
        public void GetCharacterItemsAsync(System.Collections.ObjectModel.ObservableCollection<string> ids) {
            // Forwards with a null userState; all of the work is done in the two-argument
            // overload.
            this.GetCharacterItemsAsync(ids, null);
        }
        
        /// <summary>
        /// 指定されたIDリストのキャラクターのアイテムを取得します。
        /// </summary>
        public void GetCharacterItemsAsync(System.Collections.ObjectModel.ObservableCollection<string> ids, object userState) {
            // The null checks make each delegate a one-time allocation per client instance, shared
            // by every later GetCharacterItemsAsync call.
            if ((this.onBeginGetCharacterItemsDelegate == null)) {
                this.onBeginGetCharacterItemsDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetCharacterItems);
            }
            if ((this.onEndGetCharacterItemsDelegate == null)) {
                this.onEndGetCharacterItemsDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetCharacterItems);
            }
            if ((this.onGetCharacterItemsCompletedDelegate == null)) {
                this.onGetCharacterItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCharacterItemsCompleted);
            }
            // The collection reference, not a copy, goes into slot 0, and OnBeginGetCharacterItems
            // reads it back from there. This method returns before the request completes.
            base.InvokeAsync(this.onBeginGetCharacterItemsDelegate, new object[] {
                        ids}, this.onEndGetCharacterItemsDelegate, this.onGetCharacterItemsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards BeginGetItems to the channel unchanged. It takes a list of ids like
        /// BeginGetCharacterItems, but its end step yields Item objects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetItems(System.Collections.ObjectModel.ObservableCollection<string> ids, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetItems(ids, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Item collection that the channel produced for the matching BeginGetItems
        /// result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.Item> IQuestNotesService.EndGetItems(System.IAsyncResult result) {
            return base.Channel.EndGetItems(result);
        }
        
        /// <summary>
        /// Called by InvokeAsync with the one-element array from GetItemsAsync.
        /// VerifyCallbackEvents runs first, as in every OnBegin method here.
        /// </summary>
        private System.IAsyncResult OnBeginGetItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Reads the ids from slot 0; a wrong element type in that slot would throw
            // InvalidCastException before any request is sent.
            System.Collections.ObjectModel.ObservableCollection<string> ids = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetItems(ids, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the Item collection in a one-element array so the base class can pass it to
        /// OnGetItemsCompleted as Results.
        /// </summary>
        private object[] OnEndGetItems(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.Item> retVal = ((IQuestNotesService)(this)).EndGetItems(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback for GetItemsAsync. It builds GetItemsCompletedEventArgs from the
        /// base-class args, so handlers see Error and Cancelled next to the result.
        /// </summary>
        private void OnGetItemsCompleted(object state) {
            if ((this.getItemsCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.getItemsCompleted(this, new GetItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// 指定されたIDリストのアイテムを取得する処理を行います。
        /// </summary>
        public void GetItemsAsync(System.Collections.ObjectModel.ObservableCollection<string> ids) {
            // Starts the item lookup with no user state.
            this.GetItemsAsync(ids, null);
        }
        
        /// <summary>
        /// 指定されたIDリストのアイテムを取得する処理を行います。
        /// </summary>
        public void GetItemsAsync(System.Collections.ObjectModel.ObservableCollection<string> ids, object userState) {
            // Creates each of the three GetItems delegates only on first use.
            if ((this.onBeginGetItemsDelegate == null)) {
                this.onBeginGetItemsDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetItems);
            }
            if ((this.onEndGetItemsDelegate == null)) {
                this.onEndGetItemsDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetItems);
            }
            if ((this.onGetItemsCompletedDelegate == null)) {
                this.onGetItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemsCompleted);
            }
            // Hands the begin, end and completion delegates plus the packed ids to the base class;
            // the result arrives only through getItemsCompleted.
            base.InvokeAsync(this.onBeginGetItemsDelegate, new object[] {
                        ids}, this.onEndGetItemsDelegate, this.onGetItemsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the room lookup to the channel. Its end step returns a collection of strings
        /// rather than typed objects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetRoomCharacter(string roomId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRoomCharacter(roomId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the room lookup; the string collection is what later appears as the completed
        /// event's result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<string> IQuestNotesService.EndGetRoomCharacter(System.IAsyncResult result) {
            return base.Channel.EndGetRoomCharacter(result);
        }
        
        /// <summary>
        /// Begin delegate for the room lookup, called by InvokeAsync with the array packed in
        /// GetRoomCharacterAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRoomCharacter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // The room id is the only argument, so it is read from slot 0. A null room id passes
            // through to the channel unchanged.
            string roomId = ((string)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetRoomCharacter(roomId, callback, asyncState);
        }
        
        /// <summary>
        /// The string collection is boxed into a one-element array for the base class.
        /// </summary>
        private object[] OnEndGetRoomCharacter(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<string> retVal = ((IQuestNotesService)(this)).EndGetRoomCharacter(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises getRoomCharacterCompleted only when a handler is attached; otherwise the room
        /// list is discarded.
        /// </summary>
        private void OnGetRoomCharacterCompleted(object state) {
            if ((this.getRoomCharacterCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.getRoomCharacterCompleted(this, new GetRoomCharacterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state; it forwards null.
        /// </summary>
        public void GetRoomCharacterAsync(string roomId) {
            this.GetRoomCharacterAsync(roomId, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other operations; the three room delegates live in their
        /// own fields, so operations never share delegates.
        /// </summary>
        public void GetRoomCharacterAsync(string roomId, object userState) {
            if ((this.onBeginGetRoomCharacterDelegate == null)) {
                this.onBeginGetRoomCharacterDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetRoomCharacter);
            }
            if ((this.onEndGetRoomCharacterDelegate == null)) {
                this.onEndGetRoomCharacterDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetRoomCharacter);
            }
            if ((this.onGetRoomCharacterCompletedDelegate == null)) {
                this.onGetRoomCharacterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRoomCharacterCompleted);
            }
            // Packs roomId alone and starts the asynchronous call; the method returns before the
            // result arrives.
            base.InvokeAsync(this.onBeginGetRoomCharacterDelegate, new object[] {
                        roomId}, this.onEndGetRoomCharacterDelegate, this.onGetRoomCharacterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the party request to the channel, keyed by a single string id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetParty(string id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetParty(id, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Party object that the channel decoded for this request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        questnotesWebSite.ServiceReference1.Party IQuestNotesService.EndGetParty(System.IAsyncResult result) {
            return base.Channel.EndGetParty(result);
        }
        
        /// <summary>
        /// Begin delegate for the party lookup; it runs VerifyCallbackEvents and then unpacks the
        /// id.
        /// </summary>
        private System.IAsyncResult OnBeginGetParty(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Slot 0 carries the PartyId that GetPartyAsync packed.
            string id = ((string)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetParty(id, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the Party result so it travels to OnGetPartyCompleted inside Results.
        /// </summary>
        private object[] OnEndGetParty(System.IAsyncResult result) {
            questnotesWebSite.ServiceReference1.Party retVal = ((IQuestNotesService)(this)).EndGetParty(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback for GetPartyAsync; it wraps the base-class outcome in
        /// GetPartyCompletedEventArgs before raising getPartyCompleted.
        /// </summary>
        private void OnGetPartyCompleted(object state) {
            if ((this.getPartyCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.getPartyCompleted(this, new GetPartyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// 指定されたPartyIdのパーティー情報を取得する処理を行います。
        /// </summary>
        /// <param name="id">PartyId</param>
        public void GetPartyAsync(string id) {
            // Forwards with a null user state.
            this.GetPartyAsync(id, null);
        }
        
        /// <summary>
        /// 指定されたPartyIdのパーティー情報を取得する処理を行います。
        /// </summary>
        /// <param name="id">PartyId</param>
        public void GetPartyAsync(string id, object userState) {
            // Party delegates are cached on the instance after the first call.
            if ((this.onBeginGetPartyDelegate == null)) {
                this.onBeginGetPartyDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetParty);
            }
            if ((this.onEndGetPartyDelegate == null)) {
                this.onEndGetPartyDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetParty);
            }
            if ((this.onGetPartyCompletedDelegate == null)) {
                this.onGetPartyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPartyCompleted);
            }
            // Sends the PartyId as the only packed argument; the outcome is delivered only through
            // getPartyCompleted.
            base.InvokeAsync(this.onBeginGetPartyDelegate, new object[] {
                        id}, this.onEndGetPartyDelegate, this.onGetPartyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the id and password check to the channel; both strings go over unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginValidateUser(string id, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateUser(id, password, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the channel's boolean verdict for the check started by BeginValidateUser.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IQuestNotesService.EndValidateUser(System.IAsyncResult result) {
            return base.Channel.EndValidateUser(result);
        }
        
        /// <summary>
        /// Begin delegate for the user check; it unpacks two positional arguments.
        /// </summary>
        private System.IAsyncResult OnBeginValidateUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            // Index 1 is the password because ValidateUserAsync packs {id, password}. Swapping the
            // order in either place would send the password as the id.
            string password = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginValidateUser(id, password, callback, asyncState);
        }
        
        /// <summary>
        /// The boolean result is boxed into the array; ValidateUserCompletedEventArgs receives it
        /// through Results.
        /// </summary>
        private object[] OnEndValidateUser(System.IAsyncResult result) {
            bool retVal = ((IQuestNotesService)(this)).EndValidateUser(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback for ValidateUserAsync. A transport failure arrives here as Error
        /// rather than as a false result, so handlers need to check Error.
        /// </summary>
        private void OnValidateUserCompleted(object state) {
            if ((this.validateUserCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.validateUserCompleted(this, new ValidateUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// ユーザーの照合を行う処理です。
        /// </summary>
        /// <param name="id">ユーザーID</param>
        /// <param name="password">パスワード</param>
        public void ValidateUserAsync(string id, string password) {
            // Starts the user check with a null user state.
            this.ValidateUserAsync(id, password, null);
        }
        
        /// <summary>
        /// ユーザーの照合を行う処理です。
        /// </summary>
        /// <param name="id">ユーザーID</param>
        /// <param name="password">パスワード</param>
        public void ValidateUserAsync(string id, string password, object userState) {
            // Builds the ValidateUser delegates once and reuses them for every later check on this
            // client.
            if ((this.onBeginValidateUserDelegate == null)) {
                this.onBeginValidateUserDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginValidateUser);
            }
            if ((this.onEndValidateUserDelegate == null)) {
                this.onEndValidateUserDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndValidateUser);
            }
            if ((this.onValidateUserCompletedDelegate == null)) {
                this.onValidateUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateUserCompleted);
            }
            // Packs id at 0 and password at 1, the order that OnBeginValidateUser reads them in.
            base.InvokeAsync(this.onBeginValidateUserDelegate, new object[] {
                        id,
                        password}, this.onEndValidateUserDelegate, this.onValidateUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the id and key check to the channel; it has the same shape as ValidateUser with
        /// a key in place of the password.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginValidateUserKey(string id, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateUserKey(id, key, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the channel's boolean answer for the key check.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IQuestNotesService.EndValidateUserKey(System.IAsyncResult result) {
            return base.Channel.EndValidateUserKey(result);
        }
        
        /// <summary>
        /// Begin delegate for the key check; it reads id from slot 0 and key from slot 1.
        /// </summary>
        private System.IAsyncResult OnBeginValidateUserKey(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            // The key must sit at index 1, matching the packing order in ValidateUserKeyAsync.
            string key = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginValidateUserKey(id, key, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the boolean answer for ValidateUserKeyCompletedEventArgs.
        /// </summary>
        private object[] OnEndValidateUserKey(System.IAsyncResult result) {
            bool retVal = ((IQuestNotesService)(this)).EndValidateUserKey(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises validateUserKeyCompleted with the outcome, if a handler is attached.
        /// </summary>
        private void OnValidateUserKeyCompleted(object state) {
            if ((this.validateUserKeyCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.validateUserKeyCompleted(this, new ValidateUserKeyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// ユーザーキーチェック
        /// </summary>
        public void ValidateUserKeyAsync(string id, string key) {
            // Key check without a user state.
            this.ValidateUserKeyAsync(id, key, null);
        }
        
        /// <summary>
        /// ユーザーキーチェック
        /// </summary>
        public void ValidateUserKeyAsync(string id, string key, object userState) {
            // Lazily creates the key-check delegates; they are stored separately from the
            // ValidateUser delegates.
            if ((this.onBeginValidateUserKeyDelegate == null)) {
                this.onBeginValidateUserKeyDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginValidateUserKey);
            }
            if ((this.onEndValidateUserKeyDelegate == null)) {
                this.onEndValidateUserKeyDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndValidateUserKey);
            }
            if ((this.onValidateUserKeyCompletedDelegate == null)) {
                this.onValidateUserKeyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateUserKeyCompleted);
            }
            // Packs id then key and starts the asynchronous check.
            base.InvokeAsync(this.onBeginValidateUserKeyDelegate, new object[] {
                        id,
                        key}, this.onEndValidateUserKeyDelegate, this.onValidateUserKeyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the three login strings to the channel in the order id, password, characterId.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginLogin(string id, string password, string characterId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(id, password, characterId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the IdentifyToken that the channel produced for the login; a fault surfaces as
        /// an exception here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        questnotesWebSite.ServiceReference1.IdentifyToken IQuestNotesService.EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        /// <summary>
        /// Begin delegate for login; it unpacks three positional strings.
        /// </summary>
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            // For example, LoginAsync("a", "b", "c") packs {"a", "b", "c"}, so id is "a", password
            // is "b" and characterId is "c".
            string characterId = ((string)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginLogin(id, password, characterId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the IdentifyToken in a one-element array for the completed event args.
        /// </summary>
        private object[] OnEndLogin(System.IAsyncResult result) {
            questnotesWebSite.ServiceReference1.IdentifyToken retVal = ((IQuestNotesService)(this)).EndLogin(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback for LoginAsync; handlers receive the token, or the failure through
        /// Error, via loginCompleted.
        /// </summary>
        private void OnLoginCompleted(object state) {
            if ((this.loginCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.loginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// ログイン処理を行います。
        /// </summary>
        public void LoginAsync(string id, string password, string characterId) {
            // Starts login with a null user state.
            this.LoginAsync(id, password, characterId, null);
        }
        
        /// <summary>
        /// ログイン処理を行います。
        /// </summary>
        public void LoginAsync(string id, string password, string characterId, object userState) {
            // Login delegates are created once per instance and reused.
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            // The three strings are packed in the order that OnBeginLogin reads them; changing one
            // side alone would mix up the credentials.
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        id,
                        password,
                        characterId}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the Completed callbacks, this handler receives the callback values directly as an
        /// object array and builds its args with a null error, false for cancelled and a null user
        /// state. Subscribers therefore cannot tie a notification to any request.
        /// </summary>
        private void OnUpdateBoardDataReceived(object state) {
            if ((this.updateBoardDataReceived != null)) {
                // A state that is not an object array throws InvalidCastException here.
                object[] results = ((object[])(state));
                this.updateBoardDataReceived(this, new UpdateBoardDataReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Same dispatch as OnUpdateBoardDataReceived, raising showBoardCharacterReceived.
        /// </summary>
        private void OnShowBoardCharacterReceived(object state) {
            if ((this.showBoardCharacterReceived != null)) {
                object[] results = ((object[])(state));
                this.showBoardCharacterReceived(this, new ShowBoardCharacterReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Raises deleteBoardCharacterReceived only when a handler is attached; otherwise the
        /// values are dropped.
        /// </summary>
        private void OnDeleteBoardCharacterReceived(object state) {
            if ((this.deleteBoardCharacterReceived != null)) {
                object[] results = ((object[])(state));
                this.deleteBoardCharacterReceived(this, new DeleteBoardCharacterReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnCharacterChangedBoardObjectReceived(object state) {
            if ((this.characterChangedBoardObjectReceived != null)) {
                object[] results = ((object[])(state));
                this.characterChangedBoardObjectReceived(this, new CharacterChangedBoardObjectReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Wraps the item-pick values without an error or user state.
        /// </summary>
        private void OnPickItemReceived(object state) {
            if ((this.pickItemReceived != null)) {
                object[] results = ((object[])(state));
                this.pickItemReceived(this, new PickItemReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Same shape as the other Received handlers; only the event field and the args type
        /// differ.
        /// </summary>
        private void OnAcceptInviteReceived(object state) {
            if ((this.acceptInviteReceived != null)) {
                object[] results = ((object[])(state));
                this.acceptInviteReceived(this, new AcceptInviteReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnLeavePartyReceived(object state) {
            if ((this.leavePartyReceived != null)) {
                object[] results = ((object[])(state));
                this.leavePartyReceived(this, new LeavePartyReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Raises inviteReceived with the invite values; Error in the args is always null here.
        /// </summary>
        private void OnInviteReceived(object state) {
            if ((this.inviteReceived != null)) {
                object[] results = ((object[])(state));
                this.inviteReceived(this, new InviteReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnCancelReceived(object state) {
            if ((this.cancelReceived != null)) {
                object[] results = ((object[])(state));
                this.cancelReceived(this, new CancelReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Dispatches tradeOrderReceived; a null state casts to null and reaches the args
        /// unchanged.
        /// </summary>
        private void OnTradeOrderReceived(object state) {
            if ((this.tradeOrderReceived != null)) {
                object[] results = ((object[])(state));
                this.tradeOrderReceived(this, new TradeOrderReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnDemandEventPositionReceived(object state) {
            if ((this.demandEventPositionReceived != null)) {
                object[] results = ((object[])(state));
                this.demandEventPositionReceived(this, new DemandEventPositionReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnDemandReactionReceived(object state) {
            if ((this.demandReactionReceived != null)) {
                object[] results = ((object[])(state));
                this.demandReactionReceived(this, new DemandReactionReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Raises questStateChangedReceived with the callback values in Results.
        /// </summary>
        private void OnQuestStateChangedReceived(object state) {
            if ((this.questStateChangedReceived != null)) {
                object[] results = ((object[])(state));
                this.questStateChangedReceived(this, new QuestStateChangedReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnResultNotifyReceived(object state) {
            if ((this.resultNotifyReceived != null)) {
                object[] results = ((object[])(state));
                this.resultNotifyReceived(this, new ResultNotifyReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnLoadEventPositionReceived(object state) {
            if ((this.loadEventPositionReceived != null)) {
                object[] results = ((object[])(state));
                this.loadEventPositionReceived(this, new LoadEventPositionReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnNotifyCharacterActionReceived(object state) {
            if ((this.notifyCharacterActionReceived != null)) {
                object[] results = ((object[])(state));
                this.notifyCharacterActionReceived(this, new NotifyCharacterActionReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Dispatches changeRoomStatusReceived in the same way as the other handlers.
        /// </summary>
        private void OnChangeRoomStatusReceived(object state) {
            if ((this.changeRoomStatusReceived != null)) {
                object[] results = ((object[])(state));
                this.changeRoomStatusReceived(this, new ChangeRoomStatusReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnJoinRoomReceived(object state) {
            if ((this.joinRoomReceived != null)) {
                object[] results = ((object[])(state));
                this.joinRoomReceived(this, new JoinRoomReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnDestroyRoomReceived(object state) {
            if ((this.destroyRoomReceived != null)) {
                object[] results = ((object[])(state));
                this.destroyRoomReceived(this, new DestroyRoomReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnCreatedRoomReceived(object state) {
            if ((this.createdRoomReceived != null)) {
                object[] results = ((object[])(state));
                this.createdRoomReceived(this, new CreatedRoomReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// From here on the event fields have capitalized names, but the dispatch is the same as in
        /// the earlier handlers.
        /// </summary>
        private void OnInvokeEventDataReceived(object state) {
            if ((this.InvokeEventDataReceived != null)) {
                object[] results = ((object[])(state));
                this.InvokeEventDataReceived(this, new InvokeEventDataReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnInvokeEventReceived(object state) {
            if ((this.InvokeEventReceived != null)) {
                object[] results = ((object[])(state));
                this.InvokeEventReceived(this, new InvokeEventReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnInvokeEventGoNextReceived(object state) {
            if ((this.InvokeEventGoNextReceived != null)) {
                object[] results = ((object[])(state));
                this.InvokeEventGoNextReceived(this, new InvokeEventGoNextReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnCharacterSkillChangeReceived(object state) {
            if ((this.CharacterSkillChangeReceived != null)) {
                object[] results = ((object[])(state));
                this.CharacterSkillChangeReceived(this, new CharacterSkillChangeReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Raises CharacterCheckedReceived; Cancelled is always false for callbacks.
        /// </summary>
        private void OnCharacterCheckedReceived(object state) {
            if ((this.CharacterCheckedReceived != null)) {
                object[] results = ((object[])(state));
                this.CharacterCheckedReceived(this, new CharacterCheckedReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnCharacterGotMoneyReceived(object state) {
            if ((this.CharacterGotMoneyReceived != null)) {
                object[] results = ((object[])(state));
                this.CharacterGotMoneyReceived(this, new CharacterGotMoneyReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnDropItemReceived(object state) {
            if ((this.DropItemReceived != null)) {
                object[] results = ((object[])(state));
                this.DropItemReceived(this, new DropItemReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnCharacterGotClassReceived(object state) {
            if ((this.CharacterGotClassReceived != null)) {
                object[] results = ((object[])(state));
                this.CharacterGotClassReceived(this, new CharacterGotClassReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Dispatches ReceiveCallbackMessageReceived with the message values as Results.
        /// </summary>
        private void OnReceiveCallbackMessageReceived(object state) {
            if ((this.ReceiveCallbackMessageReceived != null)) {
                object[] results = ((object[])(state));
                this.ReceiveCallbackMessageReceived(this, new ReceiveCallbackMessageReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnKickedReceived(object state) {
            if ((this.KickedReceived != null)) {
                object[] results = ((object[])(state));
                this.KickedReceived(this, new KickedReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnBoardOjbectMoveReceived(object state) {
            if ((this.BoardOjbectMoveReceived != null)) {
                object[] results = ((object[])(state));
                this.BoardOjbectMoveReceived(this, new BoardOjbectMoveReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Raises LoginCharacterReceived; it is separate from the loginCompleted event of
        /// LoginAsync.
        /// </summary>
        private void OnLoginCharacterReceived(object state) {
            if ((this.LoginCharacterReceived != null)) {
                object[] results = ((object[])(state));
                this.LoginCharacterReceived(this, new LoginCharacterReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnNavigateReceived(object state) {
            if ((this.NavigateReceived != null)) {
                object[] results = ((object[])(state));
                this.NavigateReceived(this, new NavigateReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnLogoutCharacterReceived(object state) {
            if ((this.LogoutCharacterReceived != null)) {
                object[] results = ((object[])(state));
                this.LogoutCharacterReceived(this, new LogoutCharacterReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnLogoutPartyCharacterReceived(object state) {
            if ((this.LogoutPartyCharacterReceived != null)) {
                object[] results = ((object[])(state));
                this.LogoutPartyCharacterReceived(this, new LogoutPartyCharacterReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Raises LoginFriendCharacterReceived with the callback values.
        /// </summary>
        private void OnLoginFriendCharacterReceived(object state) {
            if ((this.LoginFriendCharacterReceived != null)) {
                object[] results = ((object[])(state));
                this.LoginFriendCharacterReceived(this, new LoginFriendCharacterReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnLogoutFriendCharacterReceived(object state) {
            if ((this.LogoutFriendCharacterReceived != null)) {
                object[] results = ((object[])(state));
                this.LogoutFriendCharacterReceived(this, new LogoutFriendCharacterReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnEndedEventReceived(object state) {
            if ((this.EndedEventReceived != null)) {
                object[] results = ((object[])(state));
                this.EndedEventReceived(this, new EndedEventReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Dispatches ReceiveMessageDiceReceived with no user state.
        /// </summary>
        private void OnReceiveMessageDiceReceived(object state) {
            if ((this.ReceiveMessageDiceReceived != null)) {
                object[] results = ((object[])(state));
                this.ReceiveMessageDiceReceived(this, new ReceiveMessageDiceReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnCharacterChangedProfileReceived(object state) {
            if ((this.CharacterChangedProfileReceived != null)) {
                object[] results = ((object[])(state));
                this.CharacterChangedProfileReceived(this, new CharacterChangedProfileReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Last handler in this part; like the others, it raises nothing when no subscriber is
        /// attached.
        /// </summary>
        private void OnLeaveRoomReceived(object state) {
            if ((this.LeaveRoomReceived != null)) {
                object[] results = ((object[])(state));
                this.LeaveRoomReceived(this, new LeaveRoomReceivedEventArgs(results, null, false, null));
            }
        }
    }
}
