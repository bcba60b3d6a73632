namespace questnotesWebSite.ServiceReference1 {
    
    
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {

        #region SetGlobalVariable 非同期対応
        /// <summary>
        /// Follows the same steps as the operations below. It caches the three delegates, then
        /// hands the packed arguments to ClientBase.InvokeAsync, which passes them to
        /// OnBeginSetGlobalVariable as inValues.
        /// </summary>
        public void SetGlobalVariableAsync(
            global::questnotesWebSite.ServiceReference1.IdentifyToken token,
            string variableId,
            string value, 
            string locker,
            object userState)
        {
            // Each delegate is created on first use and kept in a field, so later calls reuse the
            // same instance.
            if ((this.onBeginSetGlobalVariableDelegate == null))
            {
                this.onBeginSetGlobalVariableDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginSetGlobalVariable);
            }
            if ((this.onEndSetGlobalVariableDelegate == null))
            {
                this.onEndSetGlobalVariableDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndSetGlobalVariable);
            }
            if ((this.onSetGlobalVariableCompletedDelegate == null))
            {
                this.onSetGlobalVariableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetGlobalVariableCompleted);
            }
            // The array order is the contract with OnBeginSetGlobalVariable, which reads values
            // back by index: token 0, variableId 1, value 2, locker 3. Swapping two of the strings
            // still compiles but sends the wrong data.
            base.InvokeAsync(this.onBeginSetGlobalVariableDelegate, new object[] {
						token,
						variableId,
						value,
						locker}, this.onEndSetGlobalVariableDelegate, this.onSetGlobalVariableCompletedDelegate, userState);
        }
        #endregion

        #region BoardDataUpdate 非同期対応
        /// <summary>
        /// Explicit implementation plus EditorBrowsable Advanced keeps the raw Begin/End pair out
        /// of the normal member list. Callers are meant to use BoardDataUpdateAsync and the
        /// completed event.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginBoardDataUpdate(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string value, global::questnotesWebSite.ServiceReference1.BoardDataType dataType, System.AsyncCallback callback, object asyncState)
        {
            // Forwards straight to the channel; token, value and dataType are not checked locally.
            return base.Channel.BeginBoardDataUpdate(token, value, dataType, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndBoardDataUpdate(System.IAsyncResult result)
        {
            // A fault from the service surfaces here as an exception. ClientBase catches it and
            // reports it as e.Error to the completion callback instead of throwing to the caller.
            base.Channel.EndBoardDataUpdate(result);
        }
        /// <summary>
        /// ClientBase.InvokeAsync calls this with the array built in BoardDataUpdateAsync, so the
        /// indices read here must stay in step with that array.
        /// </summary>
        private System.IAsyncResult OnBeginBoardDataUpdate(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Every Begin path in this client runs VerifyCallbackEvents first, before the channel
            // call is made. Keep that order when adding operations.
            this.VerifyCallbackEvents();
            global::questnotesWebSite.ServiceReference1.IdentifyToken token = ((global::questnotesWebSite.ServiceReference1.IdentifyToken)(inValues[0]));
            string value = ((string)(inValues[1]));
            global::questnotesWebSite.ServiceReference1.BoardDataType dataType = ((global::questnotesWebSite.ServiceReference1.BoardDataType)(inValues[2]));
            // The Begin method above is an explicit interface member, reachable only through this
            // cast.
            return ((IQuestNotesService)(this)).BeginBoardDataUpdate(token, value, dataType, callback, asyncState);
        }
        private object[] OnEndBoardDataUpdate(System.IAsyncResult result)
        {
            ((IQuestNotesService)(this)).EndBoardDataUpdate(result);
            // A void operation has no out values. Its completion uses plain
            // AsyncCompletedEventArgs and never reads Results.
            return null;
        }
        /// <summary>
        /// ClientBase posts this through the synchronization context captured when InvokeAsync was
        /// called. Handlers therefore run on the calling thread's context, for example the UI
        /// thread.
        /// </summary>
        private void OnBoardDataUpdateCompleted(object state)
        {
            // With no subscriber, the outcome of the call, including any error, is dropped without
            // notice.
            if ((this.boardDataUpdateCompleted != null))
            {
                // The state is the InvokeAsyncCompletedEventArgs that ClientBase built for this
                // call. Only Error, Cancelled and UserState are passed on.
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.boardDataUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void BoardDataUpdateAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string value, global::questnotesWebSite.ServiceReference1.BoardDataType dataType)
        {
            // Passes null as userState, so handlers see null in e.UserState and cannot tell
            // concurrent calls apart by it.
            this.BoardDataUpdateAsync(token, value, dataType, null);
        }
        public void BoardDataUpdateAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string value, global::questnotesWebSite.ServiceReference1.BoardDataType dataType, object userState)
        {
            // The same lazy caching as in SetGlobalVariableAsync. The three fields are
            // independent, so each is checked on its own.
            if ((this.onBeginBoardDataUpdateDelegate == null))
            {
                this.onBeginBoardDataUpdateDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginBoardDataUpdate);
            }
            if ((this.onEndBoardDataUpdateDelegate == null))
            {
                this.onEndBoardDataUpdateDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndBoardDataUpdate);
            }
            if ((this.onBoardDataUpdateCompletedDelegate == null))
            {
                this.onBoardDataUpdateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBoardDataUpdateCompleted);
            }
            // Order token, value, dataType must match indices 0 to 2 in OnBeginBoardDataUpdate.
            base.InvokeAsync(this.onBeginBoardDataUpdateDelegate, new object[] {
						token,
						value,
						dataType}, this.onEndBoardDataUpdateDelegate, this.onBoardDataUpdateCompletedDelegate, userState);
        }
        #endregion

        #region BoardDeleteCharacter 非同期対応
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginBoardDeleteCharacter(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string objectId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginBoardDeleteCharacter(token, objectId, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndBoardDeleteCharacter(System.IAsyncResult result)
        {
            base.Channel.EndBoardDeleteCharacter(result);
        }
        private System.IAsyncResult OnBeginBoardDeleteCharacter(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            global::questnotesWebSite.ServiceReference1.IdentifyToken token = ((global::questnotesWebSite.ServiceReference1.IdentifyToken)(inValues[0]));
            // objectId is a reference-type slot, so a null here casts through as null instead of
            // throwing. The service decides what a missing id means.
            string objectId = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginBoardDeleteCharacter(token, objectId, callback, asyncState);
        }
        private object[] OnEndBoardDeleteCharacter(System.IAsyncResult result)
        {
            ((IQuestNotesService)(this)).EndBoardDeleteCharacter(result);
            return null;
        }
        private void OnBoardDeleteCharacterCompleted(object state)
        {
            if ((this.boardDeleteCharacterCompleted != null))
            {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Same shape as the other void operations: no Results, only Error, Cancelled and
                // UserState.
                this.boardDeleteCharacterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void BoardDeleteCharacterAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string objectId)
        {
            this.BoardDeleteCharacterAsync(token, objectId, null);
        }
        public void BoardDeleteCharacterAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string objectId, object userState)
        {
            if ((this.onBeginBoardDeleteCharacterDelegate == null))
            {
                this.onBeginBoardDeleteCharacterDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginBoardDeleteCharacter);
            }
            if ((this.onEndBoardDeleteCharacterDelegate == null))
            {
                this.onEndBoardDeleteCharacterDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndBoardDeleteCharacter);
            }
            if ((this.onBoardDeleteCharacterCompletedDelegate == null))
            {
                this.onBoardDeleteCharacterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBoardDeleteCharacterCompleted);
            }
            // Two values only: token at 0, objectId at 1.
            base.InvokeAsync(this.onBeginBoardDeleteCharacterDelegate, new object[] {
						token,
						objectId}, this.onEndBoardDeleteCharacterDelegate, this.onBoardDeleteCharacterCompletedDelegate, userState);
        }
        #endregion

        #region BoardCreateCharacter 非同期対応
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginBoardCreateCharacter(global::questnotesWebSite.ServiceReference1.IdentifyToken token, global::questnotesWebSite.ServiceReference1.Character character, global::questnotesWebSite.ServiceReference1.BoardObject boardObject, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginBoardCreateCharacter(token, character, boardObject, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndBoardCreateCharacter(System.IAsyncResult result)
        {
            base.Channel.EndBoardCreateCharacter(result);
        }
        private System.IAsyncResult OnBeginBoardCreateCharacter(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            global::questnotesWebSite.ServiceReference1.IdentifyToken token = ((global::questnotesWebSite.ServiceReference1.IdentifyToken)(inValues[0]));
            global::questnotesWebSite.ServiceReference1.Character character = ((global::questnotesWebSite.ServiceReference1.Character)(inValues[1]));
            global::questnotesWebSite.ServiceReference1.BoardObject boardObject = ((global::questnotesWebSite.ServiceReference1.BoardObject)(inValues[2]));
            // character and boardObject are handed to the channel as given; nothing here checks or
            // alters them.
            return ((IQuestNotesService)(this)).BeginBoardCreateCharacter(token, character, boardObject, callback, asyncState);
        }
        private object[] OnEndBoardCreateCharacter(System.IAsyncResult result)
        {
            ((IQuestNotesService)(this)).EndBoardCreateCharacter(result);
            return null;
        }
        private void OnBoardCreateCharacterCompleted(object state)
        {
            if ((this.boardCreateCharacterCompleted != null))
            {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.boardCreateCharacterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void BoardCreateCharacterAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, global::questnotesWebSite.ServiceReference1.Character character, global::questnotesWebSite.ServiceReference1.BoardObject boardObject)
        {
            this.BoardCreateCharacterAsync(token, character, boardObject, null);
        }
        public void BoardCreateCharacterAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, global::questnotesWebSite.ServiceReference1.Character character, global::questnotesWebSite.ServiceReference1.BoardObject boardObject, object userState)
        {
            if ((this.onBeginBoardCreateCharacterDelegate == null))
            {
                this.onBeginBoardCreateCharacterDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginBoardCreateCharacter);
            }
            if ((this.onEndBoardCreateCharacterDelegate == null))
            {
                this.onEndBoardCreateCharacterDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndBoardCreateCharacter);
            }
            if ((this.onBoardCreateCharacterCompletedDelegate == null))
            {
                this.onBoardCreateCharacterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBoardCreateCharacterCompleted);
            }
            // Order token, character, boardObject matches indices 0 to 2 in
            // OnBeginBoardCreateCharacter.
            base.InvokeAsync(this.onBeginBoardCreateCharacterDelegate, new object[] {
						token,
						character,
						boardObject}, this.onEndBoardCreateCharacterDelegate, this.onBoardCreateCharacterCompletedDelegate, userState);
        }
        #endregion

        #region BoardCreateCharacterByBaseCharacterId 非同期対応
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginBoardCreateCharacterByBaseCharacterId(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string baseCharacterDataId, global::questnotesWebSite.ServiceReference1.BoardObject boardObject, string privateId, int locationX, int locationY, bool isBoss, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginBoardCreateCharacterByBaseCharacterId(token, baseCharacterDataId, boardObject, privateId, locationX, locationY, isBoss, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndBoardCreateCharacterByBaseCharacterId(System.IAsyncResult result)
        {
            base.Channel.EndBoardCreateCharacterByBaseCharacterId(result);
        }
        private System.IAsyncResult OnBeginBoardCreateCharacterByBaseCharacterId(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            global::questnotesWebSite.ServiceReference1.IdentifyToken token = ((global::questnotesWebSite.ServiceReference1.IdentifyToken)(inValues[0]));
            string baseCharacterDataId = ((string)(inValues[1]));
            global::questnotesWebSite.ServiceReference1.BoardObject boardObject = ((global::questnotesWebSite.ServiceReference1.BoardObject)(inValues[2]));
            string privateId = ((string)(inValues[3]));
            // locationX is at index 4 and locationY at index 5. Both are int, so swapping them in
            // the array still compiles and silently swaps the coordinates.
            int locationX = ((int)(inValues[4]));
            int locationY = ((int)(inValues[5]));
            // Value-type slots are unboxed to the exact type. A null or a differently boxed value
            // would throw here, inside InvokeAsync, rather than at the call site.
            bool isBoss = ((bool)(inValues[6]));
            return ((IQuestNotesService)(this)).BeginBoardCreateCharacterByBaseCharacterId(token, baseCharacterDataId, boardObject, privateId, locationX, locationY, isBoss, callback, asyncState);
        }
        private object[] OnEndBoardCreateCharacterByBaseCharacterId(System.IAsyncResult result)
        {
            ((IQuestNotesService)(this)).EndBoardCreateCharacterByBaseCharacterId(result);
            return null;
        }
        private void OnBoardCreateCharacterByBaseCharacterIdCompleted(object state)
        {
            if ((this.boardCreateCharacterByBaseCharacterIdCompleted != null))
            {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Even with seven inputs this operation returns nothing, so the plain args type is
                // used.
                this.boardCreateCharacterByBaseCharacterIdCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void BoardCreateCharacterByBaseCharacterIdAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string baseCharacterDataId, global::questnotesWebSite.ServiceReference1.BoardObject boardObject, string privateId, int locationX, int locationY, bool isBoss)
        {
            this.BoardCreateCharacterByBaseCharacterIdAsync(token, baseCharacterDataId, boardObject, privateId, locationX, locationY, isBoss, null);
        }
        public void BoardCreateCharacterByBaseCharacterIdAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string baseCharacterDataId, global::questnotesWebSite.ServiceReference1.BoardObject boardObject, string privateId, int locationX, int locationY, bool isBoss, object userState)
        {
            if ((this.onBeginBoardCreateCharacterByBaseCharacterIdDelegate == null))
            {
                this.onBeginBoardCreateCharacterByBaseCharacterIdDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginBoardCreateCharacterByBaseCharacterId);
            }
            if ((this.onEndBoardCreateCharacterByBaseCharacterIdDelegate == null))
            {
                this.onEndBoardCreateCharacterByBaseCharacterIdDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndBoardCreateCharacterByBaseCharacterId);
            }
            if ((this.onBoardCreateCharacterByBaseCharacterIdCompletedDelegate == null))
            {
                this.onBoardCreateCharacterByBaseCharacterIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBoardCreateCharacterByBaseCharacterIdCompleted);
            }
            // Seven values at indices 0 to 6 in the order
            // OnBeginBoardCreateCharacterByBaseCharacterId reads them. The int and bool parameters
            // are boxed here and unboxed there as the same types.
            base.InvokeAsync(this.onBeginBoardCreateCharacterByBaseCharacterIdDelegate, new object[] {
						token,
						baseCharacterDataId,
						boardObject,
						privateId,
						locationX,
						locationY,
						isBoss}, this.onEndBoardCreateCharacterByBaseCharacterIdDelegate, this.onBoardCreateCharacterByBaseCharacterIdCompletedDelegate, userState);
        }
        #endregion

        #region GetRoundData 非同期対応
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetRoundData(global::questnotesWebSite.ServiceReference1.IdentifyToken token, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetRoundData(token, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<global::questnotesWebSite.ServiceReference1.RoundData> IQuestNotesService.EndGetRoundData(System.IAsyncResult result)
        {
            // The collection comes from the deserialized reply. Any exception thrown here is
            // turned into e.Error by ClientBase.
            return base.Channel.EndGetRoundData(result);
        }
        private System.IAsyncResult OnBeginGetRoundData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            global::questnotesWebSite.ServiceReference1.IdentifyToken token = ((global::questnotesWebSite.ServiceReference1.IdentifyToken)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetRoundData(token, callback, asyncState);
        }
        private object[] OnEndGetRoundData(System.IAsyncResult result)
        {
            // The single return value is wrapped in a one-element array. ClientBase hands that
            // array back as e.Results.
            System.Collections.ObjectModel.ObservableCollection<global::questnotesWebSite.ServiceReference1.RoundData> result1 = ((IQuestNotesService)(this)).EndGetRoundData(result);
            return new object[] {
							result1};
        }
        private void OnGetRoundDataCompleted(object state)
        {
            if ((this.getRoundDataCompleted != null))
            {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Unlike the void operations, Results is passed on alongside Error. Handlers check
                // Error and Cancelled before using the collection.
                this.getRoundDataCompleted(this, new GetRoundDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetRoundDataAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token)
        {
            // Null userState, as in the other short overloads.
            this.GetRoundDataAsync(token, null);
        }
        public void GetRoundDataAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, object userState)
        {
            if ((this.onBeginGetRoundDataDelegate == null))
            {
                this.onBeginGetRoundDataDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetRoundData);
            }
            if ((this.onEndGetRoundDataDelegate == null))
            {
                this.onEndGetRoundDataDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetRoundData);
            }
            if ((this.onGetRoundDataCompletedDelegate == null))
            {
                this.onGetRoundDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRoundDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetRoundDataDelegate, new object[] {
						token}, this.onEndGetRoundDataDelegate, this.onGetRoundDataCompletedDelegate, userState);
        }
        #endregion

        #region UploadScenarioResrouce 非同期対応
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginUploadScenarioResrouce(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string scenarioId, int size, System.AsyncCallback callback, object asyncState)
        {
            // size is sent as given; no range check is made on this side, so zero or a negative
            // value reaches the service unchanged.
            return base.Channel.BeginUploadScenarioResrouce(token, scenarioId, size, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndUploadScenarioResrouce(System.IAsyncResult result)
        {
            base.Channel.EndUploadScenarioResrouce(result);
        }
        private System.IAsyncResult OnBeginUploadScenarioResrouce(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            global::questnotesWebSite.ServiceReference1.IdentifyToken token = ((global::questnotesWebSite.ServiceReference1.IdentifyToken)(inValues[0]));
            string scenarioId = ((string)(inValues[1]));
            // The slot holds the boxed int from UploadScenarioResrouceAsync. Unboxing requires
            // exactly int.
            int size = ((int)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginUploadScenarioResrouce(token, scenarioId, size, callback, asyncState);
        }
        private object[] OnEndUploadScenarioResrouce(System.IAsyncResult result)
        {
            ((IQuestNotesService)(this)).EndUploadScenarioResrouce(result);
            return null;
        }
        private void OnUploadScenarioResrouceCompleted(object state)
        {
            if ((this.uploadScenarioResrouceCompleted != null))
            {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.uploadScenarioResrouceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void UploadScenarioResrouceAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string scenarioId, int size)
        {
            this.UploadScenarioResrouceAsync(token, scenarioId, size, null);
        }
        public void UploadScenarioResrouceAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string scenarioId, int size, object userState)
        {
            if ((this.onBeginUploadScenarioResrouceDelegate == null))
            {
                this.onBeginUploadScenarioResrouceDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginUploadScenarioResrouce);
            }
            if ((this.onEndUploadScenarioResrouceDelegate == null))
            {
                this.onEndUploadScenarioResrouceDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndUploadScenarioResrouce);
            }
            if ((this.onUploadScenarioResrouceCompletedDelegate == null))
            {
                this.onUploadScenarioResrouceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadScenarioResrouceCompleted);
            }
            // Order token, scenarioId, size matches indices 0 to 2 in
            // OnBeginUploadScenarioResrouce.
            base.InvokeAsync(this.onBeginUploadScenarioResrouceDelegate, new object[] {
						token,
						scenarioId,
						size}, this.onEndUploadScenarioResrouceDelegate, this.onUploadScenarioResrouceCompletedDelegate, userState);
        }
        #endregion

        #region DeleteScenarioResrouce 非同期対応
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginDeleteScenarioResrouce(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string scenarioId, int size, System.AsyncCallback callback, object asyncState)
        {
            // Same argument shape as UploadScenarioResrouce, including size.
            return base.Channel.BeginDeleteScenarioResrouce(token, scenarioId, size, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndDeleteScenarioResrouce(System.IAsyncResult result)
        {
            base.Channel.EndDeleteScenarioResrouce(result);
        }
        private System.IAsyncResult OnBeginDeleteScenarioResrouce(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            global::questnotesWebSite.ServiceReference1.IdentifyToken token = ((global::questnotesWebSite.ServiceReference1.IdentifyToken)(inValues[0]));
            string scenarioId = ((string)(inValues[1]));
            int size = ((int)(inValues[2]));
            // Forwards through the interface like every other Begin path.
            return ((IQuestNotesService)(this)).BeginDeleteScenarioResrouce(token, scenarioId, size, callback, asyncState);
        }
        private object[] OnEndDeleteScenarioResrouce(System.IAsyncResult result)
        {
            ((IQuestNotesService)(this)).EndDeleteScenarioResrouce(result);
            return null;
        }
        private void OnDeleteScenarioResrouceCompleted(object state)
        {
            if ((this.deleteScenarioResrouceCompleted != null))
            {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteScenarioResrouceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void DeleteScenarioResrouceAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string scenarioId, int size)
        {
            this.DeleteScenarioResrouceAsync(token, scenarioId, size, null);
        }
        public void DeleteScenarioResrouceAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string scenarioId, int size, object userState)
        {
            if ((this.onBeginDeleteScenarioResrouceDelegate == null))
            {
                this.onBeginDeleteScenarioResrouceDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginDeleteScenarioResrouce);
            }
            if ((this.onEndDeleteScenarioResrouceDelegate == null))
            {
                this.onEndDeleteScenarioResrouceDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndDeleteScenarioResrouce);
            }
            if ((this.onDeleteScenarioResrouceCompletedDelegate == null))
            {
                this.onDeleteScenarioResrouceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteScenarioResrouceCompleted);
            }
            // Order token, scenarioId, size matches indices 0 to 2 in
            // OnBeginDeleteScenarioResrouce.
            base.InvokeAsync(this.onBeginDeleteScenarioResrouceDelegate, new object[] {
						token,
						scenarioId,
						size}, this.onEndDeleteScenarioResrouceDelegate, this.onDeleteScenarioResrouceCompletedDelegate, userState);
        }
        #endregion

        #region UpdateScenario 非同期対応
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginUpdateScenario(global::questnotesWebSite.ServiceReference1.IdentifyToken token, global::questnotesWebSite.ServiceReference1.Scenario scenario, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateScenario(token, scenario, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndUpdateScenario(System.IAsyncResult result)
        {
            base.Channel.EndUpdateScenario(result);
        }
        private System.IAsyncResult OnBeginUpdateScenario(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            global::questnotesWebSite.ServiceReference1.IdentifyToken token = ((global::questnotesWebSite.ServiceReference1.IdentifyToken)(inValues[0]));
            // A reference cast accepts null without throwing. A null scenario is therefore sent to
            // the service rather than failing locally.
            global::questnotesWebSite.ServiceReference1.Scenario scenario = ((global::questnotesWebSite.ServiceReference1.Scenario)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginUpdateScenario(token, scenario, callback, asyncState);
        }
        private object[] OnEndUpdateScenario(System.IAsyncResult result)
        {
            ((IQuestNotesService)(this)).EndUpdateScenario(result);
            return null;
        }
        private void OnUpdateScenarioCompleted(object state)
        {
            if ((this.updateScenarioCompleted != null))
            {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.updateScenarioCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void UpdateScenarioAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, global::questnotesWebSite.ServiceReference1.Scenario scenario)
        {
            this.UpdateScenarioAsync(token, scenario, null);
        }
        public void UpdateScenarioAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, global::questnotesWebSite.ServiceReference1.Scenario scenario, object userState)
        {
            if ((this.onBeginUpdateScenarioDelegate == null))
            {
                this.onBeginUpdateScenarioDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginUpdateScenario);
            }
            if ((this.onEndUpdateScenarioDelegate == null))
            {
                this.onEndUpdateScenarioDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndUpdateScenario);
            }
            if ((this.onUpdateScenarioCompletedDelegate == null))
            {
                this.onUpdateScenarioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateScenarioCompleted);
            }
            // Two values: token at 0, scenario at 1.
            base.InvokeAsync(this.onBeginUpdateScenarioDelegate, new object[] {
						token,
						scenario}, this.onEndUpdateScenarioDelegate, this.onUpdateScenarioCompletedDelegate, userState);
        }
        #endregion

        #region CreateScenario 非同期対応
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCreateScenario(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string name, string description, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateScenario(token, name, description, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        global::questnotesWebSite.ServiceReference1.Scenario IQuestNotesService.EndCreateScenario(System.IAsyncResult result)
        {
            return base.Channel.EndCreateScenario(result);
        }
        private System.IAsyncResult OnBeginCreateScenario(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            global::questnotesWebSite.ServiceReference1.IdentifyToken token = ((global::questnotesWebSite.ServiceReference1.IdentifyToken)(inValues[0]));
            string name = ((string)(inValues[1]));
            string description = ((string)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCreateScenario(token, name, description, callback, asyncState);
        }
        private object[] OnEndCreateScenario(System.IAsyncResult result)
        {
            // The created Scenario is the operation's one result and is wrapped in a one-element
            // array for e.Results.
            global::questnotesWebSite.ServiceReference1.Scenario result1 = ((IQuestNotesService)(this)).EndCreateScenario(result);
            return new object[] {
							result1};
        }
        private void OnCreateScenarioCompleted(object state)
        {
            if ((this.createScenarioCompleted != null))
            {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // CreateScenarioCompletedEventArgs receives e.Results together with Error. Read
                // the scenario only when the call did not fail.
                this.createScenarioCompleted(this, new CreateScenarioCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void CreateScenarioAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string name, string description)
        {
            // Null userState, as in the other short overloads.
            this.CreateScenarioAsync(token, name, description, null);
        }
        public void CreateScenarioAsync(global::questnotesWebSite.ServiceReference1.IdentifyToken token, string name, string description, object userState)
        {
            if ((this.onBeginCreateScenarioDelegate == null))
            {
                this.onBeginCreateScenarioDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCreateScenario);
            }
            if ((this.onEndCreateScenarioDelegate == null))
            {
                this.onEndCreateScenarioDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCreateScenario);
            }
            if ((this.onCreateScenarioCompletedDelegate == null))
            {
                this.onCreateScenarioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateScenarioCompleted);
            }
            // name and description are both strings. Their order in the array must match indices 1
            // and 2 in OnBeginCreateScenario, or they arrive swapped.
            base.InvokeAsync(this.onBeginCreateScenarioDelegate, new object[] {
						token,
						name,
						description}, this.onEndCreateScenarioDelegate, this.onCreateScenarioCompletedDelegate, userState);
        }
        #endregion

        #region DeleteUser 非同期対応
        /// <summary>
        /// Unlike the other operations here, this one takes id and password instead of an
        /// IdentifyToken.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginDeleteUser(string id, string password, bool isCloseScenario, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteUser(id, password, isCloseScenario, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndDeleteUser(System.IAsyncResult result)
        {
            base.Channel.EndDeleteUser(result);
        }
        private System.IAsyncResult OnBeginDeleteUser(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            // Index 0 is id and index 1 is password. Both are strings, so the order of the array
            // built for this call must match exactly.
            string id = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            // isCloseScenario is unboxed as bool. A null or a non-bool value in slot 2 throws
            // here.
            bool isCloseScenario = ((bool)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginDeleteUser(id, password, isCloseScenario, callback, asyncState);
        }
        private object[] OnEndDeleteUser(System.IAsyncResult result)
        {
            ((IQuestNotesService)(this)).EndDeleteUser(result);
            // Void operation, so there are no results to pass to the completion.
            return null;
        }
        private void OnDeleteUserCompleted(object state)
        {
            if ((this.deleteUserCompleted != null))
            {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void DeleteUserAsync(string id, string password, bool isCloseScenario)
        {
            // Passes null as userState to the overload that starts the call.
            this.DeleteUserAsync(id, password, isCloseScenario, null);
        }
        #endregion
    }
}
