namespace questnotesWebSite.ServiceReference1 {
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        /// <summary>
        /// Follows the same lazy-delegate pattern as the other Async methods. token and classId are
        /// packed at indices 0 and 1 and must be read back in that order.
        /// </summary>
        public void CharacterGetClassAsync(IdentifyToken token, string classId, object userState) {
            if ((this.onBeginCharacterGetClassDelegate == null)) {
                this.onBeginCharacterGetClassDelegate = new BeginOperationDelegate(this.OnBeginCharacterGetClass);
            }
            if ((this.onEndCharacterGetClassDelegate == null)) {
                this.onEndCharacterGetClassDelegate = new EndOperationDelegate(this.OnEndCharacterGetClass);
            }
            if ((this.onCharacterGetClassCompletedDelegate == null)) {
                this.onCharacterGetClassCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterGetClassCompleted);
            }
            // The begin delegate starts the call, the end delegate collects its results, and the
            // completed callback raises the public event. This method returns before the call
            // finishes.
            base.InvokeAsync(this.onBeginCharacterGetClassDelegate, new object[] {
                        token,
                        classId}, this.onEndCharacterGetClassDelegate, this.onCharacterGetClassCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterUpdate(IdentifyToken token, ProfileType type, System.Collections.ObjectModel.ObservableCollection<string> datas, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterUpdate(token, type, datas, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterUpdate(System.IAsyncResult result) {
            base.Channel.EndCharacterUpdate(result);
        }
        
        /// <summary>
        /// Unpacks the array built in CharacterUpdateAsync. Indices 0, 1 and 2 must match the order
        /// token, type and datas were packed in. A mismatch throws InvalidCastException at run time
        /// instead of failing to compile.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterUpdate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs before the channel is touched, so it applies to every call started through
            // CharacterUpdateAsync.
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            // ProfileType is unboxed from object, so the boxed value must be exactly a
            // ProfileType. A plain int in that slot throws.
            ProfileType type = ((ProfileType)(inValues[1]));
            System.Collections.ObjectModel.ObservableCollection<string> datas = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterUpdate(token, type, datas, callback, asyncState);
        }
        
        /// <summary>
        /// The operation returns nothing, so null is handed back as the result array. The completed
        /// handler for this operation builds plain AsyncCompletedEventArgs and never reads Results.
        /// </summary>
        private object[] OnEndCharacterUpdate(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterUpdate(result);
            return null;
        }
        
        /// <summary>
        /// Receives the InvokeAsyncCompletedEventArgs that InvokeAsync posts back through the
        /// SendOrPostCallback. With no subscriber, the outcome is dropped without notice, including
        /// any Error.
        /// </summary>
        private void OnCharacterUpdateCompleted(object state) {
            if ((this.CharacterUpdateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are carried across, so a handler can tell which
                // call finished by the userState passed to CharacterUpdateAsync.
                this.CharacterUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState, so handlers of CharacterUpdateCompleted cannot tell
        /// overlapping calls made through this overload apart by state.
        /// </summary>
        public void CharacterUpdateAsync(IdentifyToken token, ProfileType type, System.Collections.ObjectModel.ObservableCollection<string> datas) {
            this.CharacterUpdateAsync(token, type, datas, null);
        }
        
        /// <summary>
        /// The three delegates are created on first use and cached in fields, so later calls reuse
        /// them. The null checks take no lock; if two threads race, each assigns an equivalent
        /// delegate and the outcome is the same.
        /// </summary>
        public void CharacterUpdateAsync(IdentifyToken token, ProfileType type, System.Collections.ObjectModel.ObservableCollection<string> datas, object userState) {
            if ((this.onBeginCharacterUpdateDelegate == null)) {
                this.onBeginCharacterUpdateDelegate = new BeginOperationDelegate(this.OnBeginCharacterUpdate);
            }
            if ((this.onEndCharacterUpdateDelegate == null)) {
                this.onEndCharacterUpdateDelegate = new EndOperationDelegate(this.OnEndCharacterUpdate);
            }
            if ((this.onCharacterUpdateCompletedDelegate == null)) {
                this.onCharacterUpdateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterUpdateCompleted);
            }
            // This array order is the contract that OnBeginCharacterUpdate reads back by index.
            // Add or reorder arguments in both places together.
            base.InvokeAsync(this.onBeginCharacterUpdateDelegate, new object[] {
                        token,
                        type,
                        datas}, this.onEndCharacterUpdateDelegate, this.onCharacterUpdateCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetCharacterScenario(IdentifyToken token, string scenarioId, bool isActive, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCharacterScenario(token, scenarioId, isActive, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CharacterScenario IQuestNotesService.EndGetCharacterScenario(System.IAsyncResult result) {
            return base.Channel.EndGetCharacterScenario(result);
        }
        
        private System.IAsyncResult OnBeginGetCharacterScenario(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Called first, as in every OnBegin method here, before any argument is unpacked or
            // sent.
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string scenarioId = ((string)(inValues[1]));
            // bool is a value type, so a null in slot 2 makes this unboxing throw. The string
            // slots accept null.
            bool isActive = ((bool)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginGetCharacterScenario(token, scenarioId, isActive, callback, asyncState);
        }
        
        /// <summary>
        /// The single return value travels as element 0 of a one-element array. That array becomes
        /// e.Results for GetCharacterScenarioCompletedEventArgs, so the array shape and the
        /// event-args type have to change together.
        /// </summary>
        private object[] OnEndGetCharacterScenario(System.IAsyncResult result) {
            CharacterScenario retVal = ((IQuestNotesService)(this)).EndGetCharacterScenario(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCharacterScenarioCompleted(object state) {
            if ((this.GetCharacterScenarioCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCharacterScenarioCompleted(this, new GetCharacterScenarioCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCharacterScenarioAsync(IdentifyToken token, string scenarioId, bool isActive) {
            this.GetCharacterScenarioAsync(token, scenarioId, isActive, null);
        }
        
        public void GetCharacterScenarioAsync(IdentifyToken token, string scenarioId, bool isActive, object userState) {
            if ((this.onBeginGetCharacterScenarioDelegate == null)) {
                this.onBeginGetCharacterScenarioDelegate = new BeginOperationDelegate(this.OnBeginGetCharacterScenario);
            }
            if ((this.onEndGetCharacterScenarioDelegate == null)) {
                this.onEndGetCharacterScenarioDelegate = new EndOperationDelegate(this.OnEndGetCharacterScenario);
            }
            if ((this.onGetCharacterScenarioCompletedDelegate == null)) {
                this.onGetCharacterScenarioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCharacterScenarioCompleted);
            }
            // Packs token, scenarioId and isActive at indices 0 to 2 for
            // OnBeginGetCharacterScenario; isActive is boxed as bool and must stay so.
            base.InvokeAsync(this.onBeginGetCharacterScenarioDelegate, new object[] {
                        token,
                        scenarioId,
                        isActive}, this.onEndGetCharacterScenarioDelegate, this.onGetCharacterScenarioCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterChangeBoardObject(IdentifyToken token, string targetId, BoardObject boardObject, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterChangeBoardObject(token, targetId, boardObject, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterChangeBoardObject(System.IAsyncResult result) {
            base.Channel.EndCharacterChangeBoardObject(result);
        }
        
        private System.IAsyncResult OnBeginCharacterChangeBoardObject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string targetId = ((string)(inValues[1]));
            BoardObject boardObject = ((BoardObject)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterChangeBoardObject(token, targetId, boardObject, callback, asyncState);
        }
        
        private object[] OnEndCharacterChangeBoardObject(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterChangeBoardObject(result);
            return null;
        }
        
        private void OnCharacterChangeBoardObjectCompleted(object state) {
            if ((this.CharacterChangeBoardObjectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CharacterChangeBoardObjectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CharacterChangeBoardObjectAsync(IdentifyToken token, string targetId, BoardObject boardObject) {
            this.CharacterChangeBoardObjectAsync(token, targetId, boardObject, null);
        }
        
        public void CharacterChangeBoardObjectAsync(IdentifyToken token, string targetId, BoardObject boardObject, object userState) {
            if ((this.onBeginCharacterChangeBoardObjectDelegate == null)) {
                this.onBeginCharacterChangeBoardObjectDelegate = new BeginOperationDelegate(this.OnBeginCharacterChangeBoardObject);
            }
            if ((this.onEndCharacterChangeBoardObjectDelegate == null)) {
                this.onEndCharacterChangeBoardObjectDelegate = new EndOperationDelegate(this.OnEndCharacterChangeBoardObject);
            }
            if ((this.onCharacterChangeBoardObjectCompletedDelegate == null)) {
                this.onCharacterChangeBoardObjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterChangeBoardObjectCompleted);
            }
            // The order token, targetId, boardObject is the contract read by index in
            // OnBeginCharacterChangeBoardObject.
            base.InvokeAsync(this.onBeginCharacterChangeBoardObjectDelegate, new object[] {
                        token,
                        targetId,
                        boardObject}, this.onEndCharacterChangeBoardObjectDelegate, this.onCharacterChangeBoardObjectCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterNavigateRequest(IdentifyToken token, string urlOrId, int x, int y, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterNavigateRequest(token, urlOrId, x, y, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterNavigateRequest(System.IAsyncResult result) {
            base.Channel.EndCharacterNavigateRequest(result);
        }
        
        private System.IAsyncResult OnBeginCharacterNavigateRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string urlOrId = ((string)(inValues[1]));
            // x and y must be boxed as int. A long or short in these slots throws on unboxing even
            // when the value fits.
            int x = ((int)(inValues[2]));
            int y = ((int)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginCharacterNavigateRequest(token, urlOrId, x, y, callback, asyncState);
        }
        
        private object[] OnEndCharacterNavigateRequest(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterNavigateRequest(result);
            return null;
        }
        
        private void OnCharacterNavigateRequestCompleted(object state) {
            if ((this.CharacterNavigateRequestCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CharacterNavigateRequestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CharacterNavigateRequestAsync(IdentifyToken token, string urlOrId, int x, int y) {
            this.CharacterNavigateRequestAsync(token, urlOrId, x, y, null);
        }
        
        public void CharacterNavigateRequestAsync(IdentifyToken token, string urlOrId, int x, int y, object userState) {
            if ((this.onBeginCharacterNavigateRequestDelegate == null)) {
                this.onBeginCharacterNavigateRequestDelegate = new BeginOperationDelegate(this.OnBeginCharacterNavigateRequest);
            }
            if ((this.onEndCharacterNavigateRequestDelegate == null)) {
                this.onEndCharacterNavigateRequestDelegate = new EndOperationDelegate(this.OnEndCharacterNavigateRequest);
            }
            if ((this.onCharacterNavigateRequestCompletedDelegate == null)) {
                this.onCharacterNavigateRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterNavigateRequestCompleted);
            }
            // x and y are boxed here as int; OnBeginCharacterNavigateRequest unboxes them by that
            // exact type at indices 2 and 3.
            base.InvokeAsync(this.onBeginCharacterNavigateRequestDelegate, new object[] {
                        token,
                        urlOrId,
                        x,
                        y}, this.onEndCharacterNavigateRequestDelegate, this.onCharacterNavigateRequestCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterInvokeEventData(IdentifyToken token, EventInvokerType type, string targetCharacterId, string eventData, string argument, string retrunValue, bool isBackground, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterInvokeEventData(token, type, targetCharacterId, eventData, argument, retrunValue, isBackground, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterInvokeEventData(System.IAsyncResult result) {
            base.Channel.EndCharacterInvokeEventData(result);
        }
        
        /// <summary>
        /// Seven slots, 0 through 6, read back in the order CharacterInvokeEventDataAsync packs
        /// them. Here type sits at index 1, while in OnBeginCharacterInvokeEvent it sits at index
        /// 2, so code copied between the two must be re-indexed.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterInvokeEventData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            EventInvokerType type = ((EventInvokerType)(inValues[1]));
            string targetCharacterId = ((string)(inValues[2]));
            string eventData = ((string)(inValues[3]));
            string argument = ((string)(inValues[4]));
            string retrunValue = ((string)(inValues[5]));
            bool isBackground = ((bool)(inValues[6]));
            return ((IQuestNotesService)(this)).BeginCharacterInvokeEventData(token, type, targetCharacterId, eventData, argument, retrunValue, isBackground, callback, asyncState);
        }
        
        private object[] OnEndCharacterInvokeEventData(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterInvokeEventData(result);
            return null;
        }
        
        private void OnCharacterInvokeEventDataCompleted(object state) {
            if ((this.CharacterInvokeEventDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CharacterInvokeEventDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CharacterInvokeEventDataAsync(IdentifyToken token, EventInvokerType type, string targetCharacterId, string eventData, string argument, string retrunValue, bool isBackground) {
            this.CharacterInvokeEventDataAsync(token, type, targetCharacterId, eventData, argument, retrunValue, isBackground, null);
        }
        
        public void CharacterInvokeEventDataAsync(IdentifyToken token, EventInvokerType type, string targetCharacterId, string eventData, string argument, string retrunValue, bool isBackground, object userState) {
            if ((this.onBeginCharacterInvokeEventDataDelegate == null)) {
                this.onBeginCharacterInvokeEventDataDelegate = new BeginOperationDelegate(this.OnBeginCharacterInvokeEventData);
            }
            if ((this.onEndCharacterInvokeEventDataDelegate == null)) {
                this.onEndCharacterInvokeEventDataDelegate = new EndOperationDelegate(this.OnEndCharacterInvokeEventData);
            }
            if ((this.onCharacterInvokeEventDataCompletedDelegate == null)) {
                this.onCharacterInvokeEventDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterInvokeEventDataCompleted);
            }
            // Seven values in the order OnBeginCharacterInvokeEventData reads them back; changing
            // this list means changing the reads to match.
            base.InvokeAsync(this.onBeginCharacterInvokeEventDataDelegate, new object[] {
                        token,
                        type,
                        targetCharacterId,
                        eventData,
                        argument,
                        retrunValue,
                        isBackground}, this.onEndCharacterInvokeEventDataDelegate, this.onCharacterInvokeEventDataCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterInvokeEvent(IdentifyToken token, string invokerCharacterId, EventInvokerType type, string targetCharacterId, string eventId, string argument, string retrunValue, bool isBackground, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterInvokeEvent(token, invokerCharacterId, type, targetCharacterId, eventId, argument, retrunValue, isBackground, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterInvokeEvent(System.IAsyncResult result) {
            base.Channel.EndCharacterInvokeEvent(result);
        }
        
        /// <summary>
        /// Eight slots, 0 through 7. invokerCharacterId takes index 1, which pushes type to 2 and
        /// isBackground to 7, unlike the InvokeEventData variant.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterInvokeEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string invokerCharacterId = ((string)(inValues[1]));
            EventInvokerType type = ((EventInvokerType)(inValues[2]));
            string targetCharacterId = ((string)(inValues[3]));
            // eventId, argument and retrunValue are adjacent strings. If two of them are swapped
            // in the packing array, every cast still succeeds and the values silently reach the
            // wrong parameters.
            string eventId = ((string)(inValues[4]));
            string argument = ((string)(inValues[5]));
            string retrunValue = ((string)(inValues[6]));
            bool isBackground = ((bool)(inValues[7]));
            return ((IQuestNotesService)(this)).BeginCharacterInvokeEvent(token, invokerCharacterId, type, targetCharacterId, eventId, argument, retrunValue, isBackground, callback, asyncState);
        }
        
        private object[] OnEndCharacterInvokeEvent(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterInvokeEvent(result);
            return null;
        }
        
        private void OnCharacterInvokeEventCompleted(object state) {
            if ((this.CharacterInvokeEventCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CharacterInvokeEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CharacterInvokeEventAsync(IdentifyToken token, string invokerCharacterId, EventInvokerType type, string targetCharacterId, string eventId, string argument, string retrunValue, bool isBackground) {
            this.CharacterInvokeEventAsync(token, invokerCharacterId, type, targetCharacterId, eventId, argument, retrunValue, isBackground, null);
        }
        
        public void CharacterInvokeEventAsync(IdentifyToken token, string invokerCharacterId, EventInvokerType type, string targetCharacterId, string eventId, string argument, string retrunValue, bool isBackground, object userState) {
            if ((this.onBeginCharacterInvokeEventDelegate == null)) {
                this.onBeginCharacterInvokeEventDelegate = new BeginOperationDelegate(this.OnBeginCharacterInvokeEvent);
            }
            if ((this.onEndCharacterInvokeEventDelegate == null)) {
                this.onEndCharacterInvokeEventDelegate = new EndOperationDelegate(this.OnEndCharacterInvokeEvent);
            }
            if ((this.onCharacterInvokeEventCompletedDelegate == null)) {
                this.onCharacterInvokeEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterInvokeEventCompleted);
            }
            // Eight values in the order OnBeginCharacterInvokeEvent reads them back;
            // invokerCharacterId must stay second.
            base.InvokeAsync(this.onBeginCharacterInvokeEventDelegate, new object[] {
                        token,
                        invokerCharacterId,
                        type,
                        targetCharacterId,
                        eventId,
                        argument,
                        retrunValue,
                        isBackground}, this.onEndCharacterInvokeEventDelegate, this.onCharacterInvokeEventCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterInvokeEventGoNext(IdentifyToken token, EventInvokerType type, string commandId, string value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterInvokeEventGoNext(token, type, commandId, value, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterInvokeEventGoNext(System.IAsyncResult result) {
            base.Channel.EndCharacterInvokeEventGoNext(result);
        }
        
        private System.IAsyncResult OnBeginCharacterInvokeEventGoNext(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            EventInvokerType type = ((EventInvokerType)(inValues[1]));
            // commandId and value are both strings, so only the packing order in
            // CharacterInvokeEventGoNextAsync keeps them apart; a swap is not caught at run time.
            string commandId = ((string)(inValues[2]));
            string value = ((string)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginCharacterInvokeEventGoNext(token, type, commandId, value, callback, asyncState);
        }
        
        private object[] OnEndCharacterInvokeEventGoNext(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterInvokeEventGoNext(result);
            return null;
        }
        
        private void OnCharacterInvokeEventGoNextCompleted(object state) {
            if ((this.CharacterInvokeEventGoNextCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CharacterInvokeEventGoNextCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CharacterInvokeEventGoNextAsync(IdentifyToken token, EventInvokerType type, string commandId, string value) {
            this.CharacterInvokeEventGoNextAsync(token, type, commandId, value, null);
        }
        
        public void CharacterInvokeEventGoNextAsync(IdentifyToken token, EventInvokerType type, string commandId, string value, object userState) {
            if ((this.onBeginCharacterInvokeEventGoNextDelegate == null)) {
                this.onBeginCharacterInvokeEventGoNextDelegate = new BeginOperationDelegate(this.OnBeginCharacterInvokeEventGoNext);
            }
            if ((this.onEndCharacterInvokeEventGoNextDelegate == null)) {
                this.onEndCharacterInvokeEventGoNextDelegate = new EndOperationDelegate(this.OnEndCharacterInvokeEventGoNext);
            }
            if ((this.onCharacterInvokeEventGoNextCompletedDelegate == null)) {
                this.onCharacterInvokeEventGoNextCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterInvokeEventGoNextCompleted);
            }
            base.InvokeAsync(this.onBeginCharacterInvokeEventGoNextDelegate, new object[] {
                        token,
                        type,
                        commandId,
                        value}, this.onEndCharacterInvokeEventGoNextDelegate, this.onCharacterInvokeEventGoNextCompletedDelegate, userState);
        }
        /// <summary>
        /// This is the Begin half of the EndEvent operation. The doubled "End" in EndEndEvent below
        /// comes from the End prefix, not from a second call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginEndEvent(IdentifyToken token, string characterId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEndEvent(token, characterId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndEndEvent(System.IAsyncResult result) {
            base.Channel.EndEndEvent(result);
        }
        
        private System.IAsyncResult OnBeginEndEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string characterId = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginEndEvent(token, characterId, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the result of EndEvent. OnEndEventCompleted, just below, is the completion
        /// callback that raises the event; the two names differ by one word.
        /// </summary>
        private object[] OnEndEndEvent(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndEndEvent(result);
            return null;
        }
        
        /// <summary>
        /// Raises EndEventCompleted; it is not the end-operation delegate, which is OnEndEndEvent.
        /// </summary>
        private void OnEndEventCompleted(object state) {
            if ((this.EndEventCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.EndEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EndEventAsync(IdentifyToken token, string characterId) {
            this.EndEventAsync(token, characterId, null);
        }
        
        public void EndEventAsync(IdentifyToken token, string characterId, object userState) {
            if ((this.onBeginEndEventDelegate == null)) {
                this.onBeginEndEventDelegate = new BeginOperationDelegate(this.OnBeginEndEvent);
            }
            if ((this.onEndEndEventDelegate == null)) {
                this.onEndEndEventDelegate = new EndOperationDelegate(this.OnEndEndEvent);
            }
            if ((this.onEndEventCompletedDelegate == null)) {
                this.onEndEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEndEventCompleted);
            }
            base.InvokeAsync(this.onBeginEndEventDelegate, new object[] {
                        token,
                        characterId}, this.onEndEndEventDelegate, this.onEndEventCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterQuestComplete(IdentifyToken token, string scenarioId, int money, int experience, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterQuestComplete(token, scenarioId, money, experience, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IQuestNotesService.EndCharacterQuestComplete(System.IAsyncResult result) {
            return base.Channel.EndCharacterQuestComplete(result);
        }
        
        /// <summary>
        /// money and experience are both int. Swapping them in the packing array still compiles and
        /// passes the casts, but sends each value to the other parameter.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterQuestComplete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string scenarioId = ((string)(inValues[1]));
            int money = ((int)(inValues[2]));
            int experience = ((int)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginCharacterQuestComplete(token, scenarioId, money, experience, callback, asyncState);
        }
        
        /// <summary>
        /// The bool result is boxed into a one-element array that becomes e.Results for
        /// CharacterQuestCompleteCompletedEventArgs, as with the scenario call.
        /// </summary>
        private object[] OnEndCharacterQuestComplete(System.IAsyncResult result) {
            bool retVal = ((IQuestNotesService)(this)).EndCharacterQuestComplete(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCharacterQuestCompleteCompleted(object state) {
            if ((this.CharacterQuestCompleteCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Handlers read the bool result through CharacterQuestCompleteCompletedEventArgs.
                // When e.Error is set, the result array came from a failed call and should not be
                // relied on.
                this.CharacterQuestCompleteCompleted(this, new CharacterQuestCompleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CharacterQuestCompleteAsync(IdentifyToken token, string scenarioId, int money, int experience) {
            this.CharacterQuestCompleteAsync(token, scenarioId, money, experience, null);
        }
        
        public void CharacterQuestCompleteAsync(IdentifyToken token, string scenarioId, int money, int experience, object userState) {
            if ((this.onBeginCharacterQuestCompleteDelegate == null)) {
                this.onBeginCharacterQuestCompleteDelegate = new BeginOperationDelegate(this.OnBeginCharacterQuestComplete);
            }
            if ((this.onEndCharacterQuestCompleteDelegate == null)) {
                this.onEndCharacterQuestCompleteDelegate = new EndOperationDelegate(this.OnEndCharacterQuestComplete);
            }
            if ((this.onCharacterQuestCompleteCompletedDelegate == null)) {
                this.onCharacterQuestCompleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterQuestCompleteCompleted);
            }
            // money and experience are boxed as int at indices 2 and 3, in the order
            // OnBeginCharacterQuestComplete unboxes them.
            base.InvokeAsync(this.onBeginCharacterQuestCompleteDelegate, new object[] {
                        token,
                        scenarioId,
                        money,
                        experience}, this.onEndCharacterQuestCompleteDelegate, this.onCharacterQuestCompleteCompletedDelegate, userState);
        }
        /// <summary>
        /// Logout is forwarded straight to the channel with only the token; like the other Begin
        /// methods, it returns the channel's IAsyncResult unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginLogout(IdentifyToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogout(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndLogout(System.IAsyncResult result) {
            base.Channel.EndLogout(result);
        }
    }
}
