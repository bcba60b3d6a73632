namespace questnotesWebSite.ServiceReference1 {
    
    
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        
        /// <remarks/>
        public void RemoveBlockDataAsync(IdentifyToken token, string blockId, object userState) {
            // The three delegates are built on the first call and cached in fields. Every later
            // RemoveBlockData call reuses the same instances.
            if ((this.onBeginRemoveBlockDataDelegate == null)) {
                this.onBeginRemoveBlockDataDelegate = new BeginOperationDelegate(this.OnBeginRemoveBlockData);
            }
            if ((this.onEndRemoveBlockDataDelegate == null)) {
                this.onEndRemoveBlockDataDelegate = new EndOperationDelegate(this.OnEndRemoveBlockData);
            }
            if ((this.onRemoveBlockDataCompletedDelegate == null)) {
                this.onRemoveBlockDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveBlockDataCompleted);
            }
            // The array order must match the indexes OnBeginRemoveBlockData reads: token in slot
            // 0, blockId in slot 1.
            base.InvokeAsync(this.onBeginRemoveBlockDataDelegate, new object[] {
                        token,
                        blockId}, this.onEndRemoveBlockDataDelegate, this.onRemoveBlockDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface pair forwarding to the channel. The generated OnBegin and OnEnd
        /// methods reach it by casting this to IQuestNotesService.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginSayDice(IdentifyToken token, string content, System.Collections.ObjectModel.ObservableCollection<int> value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSayDice(token, content, value, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndSayDice(System.IAsyncResult result) {
            base.Channel.EndSayDice(result);
        }
        
        /// <summary>
        /// Unpacks by position the array built in SayDiceAsync: token in slot 0, content in slot 1,
        /// value in slot 2. Reordering either side breaks the casts or mixes up arguments.
        /// </summary>
        private System.IAsyncResult OnBeginSayDice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Every OnBegin method in this client calls this first, before the request reaches the
            // channel.
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string content = ((string)(inValues[1]));
            // A null collection casts to null without error and is passed to BeginSayDice as null.
            System.Collections.ObjectModel.ObservableCollection<int> value = ((System.Collections.ObjectModel.ObservableCollection<int>)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginSayDice(token, content, value, callback, asyncState);
        }
        
        /// <summary>
        /// SayDice returns nothing, so null stands in for the results. OnSayDiceCompleted builds
        /// plain AsyncCompletedEventArgs and never reads Results.
        /// </summary>
        private object[] OnEndSayDice(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndSayDice(result);
            return null;
        }
        
        /// <summary>
        /// Invoked through the SendOrPostCallback that InvokeAsync posts once the End method has
        /// run. If no handler is subscribed, the outcome is discarded, including any e.Error.
        /// </summary>
        private void OnSayDiceCompleted(object state) {
            if ((this.sayDiceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.sayDiceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SayDiceAsync(IdentifyToken token, string content, System.Collections.ObjectModel.ObservableCollection<int> value) {
            // Passes a null userState, so handlers cannot tell overlapping SayDice calls apart by
            // e.UserState. Use the other overload when that matters.
            this.SayDiceAsync(token, content, value, null);
        }
        
        /// <remarks/>
        public void SayDiceAsync(IdentifyToken token, string content, System.Collections.ObjectModel.ObservableCollection<int> value, object userState) {
            // The delegates are created once per client instance and reused for every later
            // SayDice call.
            if ((this.onBeginSayDiceDelegate == null)) {
                this.onBeginSayDiceDelegate = new BeginOperationDelegate(this.OnBeginSayDice);
            }
            if ((this.onEndSayDiceDelegate == null)) {
                this.onEndSayDiceDelegate = new EndOperationDelegate(this.OnEndSayDice);
            }
            if ((this.onSayDiceCompletedDelegate == null)) {
                this.onSayDiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSayDiceCompleted);
            }
            // Slot order must match the indexes read in OnBeginSayDice.
            base.InvokeAsync(this.onBeginSayDiceDelegate, new object[] {
                        token,
                        content,
                        value}, this.onEndSayDiceDelegate, this.onSayDiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCreateRoom(IdentifyToken token, string name, string password, int maxCount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateRoom(token, name, password, maxCount, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Room IQuestNotesService.EndCreateRoom(System.IAsyncResult result) {
            return base.Channel.EndCreateRoom(result);
        }
        
        /// <summary>
        /// Indexes 0 to 3 hold token, name, password and maxCount, in the order CreateRoomAsync
        /// packs them.
        /// </summary>
        private System.IAsyncResult OnBeginCreateRoom(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            // This unboxes the object. The slot must hold a boxed int, which CreateRoomAsync
            // guarantees through its int parameter. A boxed long or short in this slot would throw
            // InvalidCastException.
            int maxCount = ((int)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginCreateRoom(token, name, password, maxCount, callback, asyncState);
        }
        
        /// <summary>
        /// CreateRoom returns a value, so the Room goes into a one-element array. InvokeAsync hands
        /// that array to OnCreateRoomCompleted as e.Results, so the Room must stay at index 0.
        /// </summary>
        private object[] OnEndCreateRoom(System.IAsyncResult result) {
            Room retVal = ((IQuestNotesService)(this)).EndCreateRoom(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateRoomCompleted(object state) {
            if ((this.createRoomCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are passed on unchanged. A failure in
                // EndCreateRoom shows up in e.Error rather than being thrown to the caller.
                this.createRoomCompleted(this, new CreateRoomCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CreateRoomAsync(IdentifyToken token, string name, string password, int maxCount) {
            // A null userState leaves e.UserState null in the completed handler.
            this.CreateRoomAsync(token, name, password, maxCount, null);
        }
        
        /// <remarks/>
        public void CreateRoomAsync(IdentifyToken token, string name, string password, int maxCount, object userState) {
            if ((this.onBeginCreateRoomDelegate == null)) {
                this.onBeginCreateRoomDelegate = new BeginOperationDelegate(this.OnBeginCreateRoom);
            }
            if ((this.onEndCreateRoomDelegate == null)) {
                this.onEndCreateRoomDelegate = new EndOperationDelegate(this.OnEndCreateRoom);
            }
            if ((this.onCreateRoomCompletedDelegate == null)) {
                this.onCreateRoomCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateRoomCompleted);
            }
            // The order must stay token, name, password, maxCount, matching OnBeginCreateRoom.
            base.InvokeAsync(this.onBeginCreateRoomDelegate, new object[] {
                        token,
                        name,
                        password,
                        maxCount}, this.onEndCreateRoomDelegate, this.onCreateRoomCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterJoinRoom(IdentifyToken token, string roomId, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterJoinRoom(token, roomId, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Room IQuestNotesService.EndCharacterJoinRoom(System.IAsyncResult result) {
            return base.Channel.EndCharacterJoinRoom(result);
        }
        
        /// <summary>
        /// Slots 0 to 2 hold token, roomId and password, as packed by CharacterJoinRoomAsync.
        /// roomId and password are both strings, so swapping them still casts but sends the wrong
        /// values.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterJoinRoom(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string roomId = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterJoinRoom(token, roomId, password, callback, asyncState);
        }
        
        /// <summary>
        /// The Room must sit at index 0, where CharacterJoinRoomCompletedEventArgs receives it
        /// through e.Results.
        /// </summary>
        private object[] OnEndCharacterJoinRoom(System.IAsyncResult result) {
            Room retVal = ((IQuestNotesService)(this)).EndCharacterJoinRoom(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCharacterJoinRoomCompleted(object state) {
            if ((this.characterJoinRoomCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // The result array, error and userState are forwarded as they came from
                // InvokeAsync.
                this.characterJoinRoomCompleted(this, new CharacterJoinRoomCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterJoinRoomAsync(IdentifyToken token, string roomId, string password) {
            this.CharacterJoinRoomAsync(token, roomId, password, null);
        }
        
        /// <remarks/>
        public void CharacterJoinRoomAsync(IdentifyToken token, string roomId, string password, object userState) {
            if ((this.onBeginCharacterJoinRoomDelegate == null)) {
                this.onBeginCharacterJoinRoomDelegate = new BeginOperationDelegate(this.OnBeginCharacterJoinRoom);
            }
            if ((this.onEndCharacterJoinRoomDelegate == null)) {
                this.onEndCharacterJoinRoomDelegate = new EndOperationDelegate(this.OnEndCharacterJoinRoom);
            }
            if ((this.onCharacterJoinRoomCompletedDelegate == null)) {
                this.onCharacterJoinRoomCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterJoinRoomCompleted);
            }
            // Order must match OnBeginCharacterJoinRoom: token, roomId, password.
            base.InvokeAsync(this.onBeginCharacterJoinRoomDelegate, new object[] {
                        token,
                        roomId,
                        password}, this.onEndCharacterJoinRoomDelegate, this.onCharacterJoinRoomCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterLeaveRoom(IdentifyToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterLeaveRoom(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterLeaveRoom(System.IAsyncResult result) {
            base.Channel.EndCharacterLeaveRoom(result);
        }
        
        /// <summary>
        /// The only argument is token. Even so, it travels inside a one-element array, because
        /// InvokeAsync takes an object array.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterLeaveRoom(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginCharacterLeaveRoom(token, callback, asyncState);
        }
        
        /// <summary>
        /// A void operation, so nothing goes into Results.
        /// </summary>
        private object[] OnEndCharacterLeaveRoom(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterLeaveRoom(result);
            return null;
        }
        
        private void OnCharacterLeaveRoomCompleted(object state) {
            if ((this.characterLeaveRoomCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.characterLeaveRoomCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterLeaveRoomAsync(IdentifyToken token) {
            this.CharacterLeaveRoomAsync(token, null);
        }
        
        /// <remarks/>
        public void CharacterLeaveRoomAsync(IdentifyToken token, object userState) {
            if ((this.onBeginCharacterLeaveRoomDelegate == null)) {
                this.onBeginCharacterLeaveRoomDelegate = new BeginOperationDelegate(this.OnBeginCharacterLeaveRoom);
            }
            if ((this.onEndCharacterLeaveRoomDelegate == null)) {
                this.onEndCharacterLeaveRoomDelegate = new EndOperationDelegate(this.OnEndCharacterLeaveRoom);
            }
            if ((this.onCharacterLeaveRoomCompletedDelegate == null)) {
                this.onCharacterLeaveRoomCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterLeaveRoomCompleted);
            }
            // Single-slot array, read back as inValues[0].
            base.InvokeAsync(this.onBeginCharacterLeaveRoomDelegate, new object[] {
                        token}, this.onEndCharacterLeaveRoomDelegate, this.onCharacterLeaveRoomCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterChangeRoomStatus(IdentifyToken token, string newOwnerId, string name, string password, int maxCount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterChangeRoomStatus(token, newOwnerId, name, password, maxCount, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterChangeRoomStatus(System.IAsyncResult result) {
            base.Channel.EndCharacterChangeRoomStatus(result);
        }
        
        /// <summary>
        /// Slots 0 to 4 hold token, newOwnerId, name, password and maxCount. Three of them are
        /// strings, so a reordering here or in CharacterChangeRoomStatusAsync compiles and casts
        /// cleanly but mixes up the values.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterChangeRoomStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string newOwnerId = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            string password = ((string)(inValues[3]));
            // Unboxes slot 4, which must hold a boxed int.
            int maxCount = ((int)(inValues[4]));
            return ((IQuestNotesService)(this)).BeginCharacterChangeRoomStatus(token, newOwnerId, name, password, maxCount, callback, asyncState);
        }
        
        /// <summary>
        /// The completed handler uses plain AsyncCompletedEventArgs, so returning null is enough.
        /// </summary>
        private object[] OnEndCharacterChangeRoomStatus(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterChangeRoomStatus(result);
            return null;
        }
        
        private void OnCharacterChangeRoomStatusCompleted(object state) {
            if ((this.characterChangeRoomStatusCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.characterChangeRoomStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterChangeRoomStatusAsync(IdentifyToken token, string newOwnerId, string name, string password, int maxCount) {
            this.CharacterChangeRoomStatusAsync(token, newOwnerId, name, password, maxCount, null);
        }
        
        /// <remarks/>
        public void CharacterChangeRoomStatusAsync(IdentifyToken token, string newOwnerId, string name, string password, int maxCount, object userState) {
            if ((this.onBeginCharacterChangeRoomStatusDelegate == null)) {
                this.onBeginCharacterChangeRoomStatusDelegate = new BeginOperationDelegate(this.OnBeginCharacterChangeRoomStatus);
            }
            if ((this.onEndCharacterChangeRoomStatusDelegate == null)) {
                this.onEndCharacterChangeRoomStatusDelegate = new EndOperationDelegate(this.OnEndCharacterChangeRoomStatus);
            }
            if ((this.onCharacterChangeRoomStatusCompletedDelegate == null)) {
                this.onCharacterChangeRoomStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterChangeRoomStatusCompleted);
            }
            // Slot order must match OnBeginCharacterChangeRoomStatus exactly.
            base.InvokeAsync(this.onBeginCharacterChangeRoomStatusDelegate, new object[] {
                        token,
                        newOwnerId,
                        name,
                        password,
                        maxCount}, this.onEndCharacterChangeRoomStatusDelegate, this.onCharacterChangeRoomStatusCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterAction(IdentifyToken token, string characterId, ActionData actionData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterAction(token, characterId, actionData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterAction(System.IAsyncResult result) {
            base.Channel.EndCharacterAction(result);
        }
        
        /// <summary>
        /// Slots 0 to 2 hold token, characterId and actionData. ActionData is cast as a reference,
        /// so a null in slot 2 passes through as null.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterAction(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string characterId = ((string)(inValues[1]));
            ActionData actionData = ((ActionData)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterAction(token, characterId, actionData, callback, asyncState);
        }
        
        /// <summary>
        /// A void operation, so nothing is returned to the completed handler.
        /// </summary>
        private object[] OnEndCharacterAction(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterAction(result);
            return null;
        }
        
        private void OnCharacterActionCompleted(object state) {
            if ((this.characterActionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.characterActionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterActionAsync(IdentifyToken token, string characterId, ActionData actionData) {
            this.CharacterActionAsync(token, characterId, actionData, null);
        }
        
        /// <remarks/>
        public void CharacterActionAsync(IdentifyToken token, string characterId, ActionData actionData, object userState) {
            if ((this.onBeginCharacterActionDelegate == null)) {
                this.onBeginCharacterActionDelegate = new BeginOperationDelegate(this.OnBeginCharacterAction);
            }
            if ((this.onEndCharacterActionDelegate == null)) {
                this.onEndCharacterActionDelegate = new EndOperationDelegate(this.OnEndCharacterAction);
            }
            if ((this.onCharacterActionCompletedDelegate == null)) {
                this.onCharacterActionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterActionCompleted);
            }
            // Order must match OnBeginCharacterAction: token, characterId, actionData.
            base.InvokeAsync(this.onBeginCharacterActionDelegate, new object[] {
                        token,
                        characterId,
                        actionData}, this.onEndCharacterActionDelegate, this.onCharacterActionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterSetHomePoint(IdentifyToken token, string url, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterSetHomePoint(token, url, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterSetHomePoint(System.IAsyncResult result) {
            base.Channel.EndCharacterSetHomePoint(result);
        }
        
        /// <summary>
        /// Slot 0 holds token and slot 1 holds url, as packed by CharacterSetHomePointAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterSetHomePoint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string url = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginCharacterSetHomePoint(token, url, callback, asyncState);
        }
        
        private object[] OnEndCharacterSetHomePoint(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterSetHomePoint(result);
            return null;
        }
        
        private void OnCharacterSetHomePointCompleted(object state) {
            if ((this.characterSetHomePointCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.characterSetHomePointCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterSetHomePointAsync(IdentifyToken token, string url) {
            this.CharacterSetHomePointAsync(token, url, null);
        }
        
        /// <remarks/>
        public void CharacterSetHomePointAsync(IdentifyToken token, string url, object userState) {
            if ((this.onBeginCharacterSetHomePointDelegate == null)) {
                this.onBeginCharacterSetHomePointDelegate = new BeginOperationDelegate(this.OnBeginCharacterSetHomePoint);
            }
            if ((this.onEndCharacterSetHomePointDelegate == null)) {
                this.onEndCharacterSetHomePointDelegate = new EndOperationDelegate(this.OnEndCharacterSetHomePoint);
            }
            if ((this.onCharacterSetHomePointCompletedDelegate == null)) {
                this.onCharacterSetHomePointCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterSetHomePointCompleted);
            }
            // Order must match OnBeginCharacterSetHomePoint.
            base.InvokeAsync(this.onBeginCharacterSetHomePointDelegate, new object[] {
                        token,
                        url}, this.onEndCharacterSetHomePointDelegate, this.onCharacterSetHomePointCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterReturnHomePoint(IdentifyToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterReturnHomePoint(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterReturnHomePoint(System.IAsyncResult result) {
            base.Channel.EndCharacterReturnHomePoint(result);
        }
        
        /// <summary>
        /// Single-argument operation, read from inValues[0].
        /// </summary>
        private System.IAsyncResult OnBeginCharacterReturnHomePoint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginCharacterReturnHomePoint(token, callback, asyncState);
        }
        
        private object[] OnEndCharacterReturnHomePoint(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterReturnHomePoint(result);
            return null;
        }
        
        private void OnCharacterReturnHomePointCompleted(object state) {
            if ((this.characterReturnHomePointCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.characterReturnHomePointCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterReturnHomePointAsync(IdentifyToken token) {
            this.CharacterReturnHomePointAsync(token, null);
        }
        
        /// <remarks/>
        public void CharacterReturnHomePointAsync(IdentifyToken token, object userState) {
            if ((this.onBeginCharacterReturnHomePointDelegate == null)) {
                this.onBeginCharacterReturnHomePointDelegate = new BeginOperationDelegate(this.OnBeginCharacterReturnHomePoint);
            }
            if ((this.onEndCharacterReturnHomePointDelegate == null)) {
                this.onEndCharacterReturnHomePointDelegate = new EndOperationDelegate(this.OnEndCharacterReturnHomePoint);
            }
            if ((this.onCharacterReturnHomePointCompletedDelegate == null)) {
                this.onCharacterReturnHomePointCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterReturnHomePointCompleted);
            }
            // One-slot array carrying only token.
            base.InvokeAsync(this.onBeginCharacterReturnHomePointDelegate, new object[] {
                        token}, this.onEndCharacterReturnHomePointDelegate, this.onCharacterReturnHomePointCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterReturnQuestEnterBoard(IdentifyToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterReturnQuestEnterBoard(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterReturnQuestEnterBoard(System.IAsyncResult result) {
            base.Channel.EndCharacterReturnQuestEnterBoard(result);
        }
        
        /// <summary>
        /// Single-argument operation, read from inValues[0].
        /// </summary>
        private System.IAsyncResult OnBeginCharacterReturnQuestEnterBoard(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginCharacterReturnQuestEnterBoard(token, callback, asyncState);
        }
        
        private object[] OnEndCharacterReturnQuestEnterBoard(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterReturnQuestEnterBoard(result);
            return null;
        }
        
        private void OnCharacterReturnQuestEnterBoardCompleted(object state) {
            if ((this.characterReturnQuestEnterBoardCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.characterReturnQuestEnterBoardCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterReturnQuestEnterBoardAsync(IdentifyToken token) {
            this.CharacterReturnQuestEnterBoardAsync(token, null);
        }
        
        /// <remarks/>
        public void CharacterReturnQuestEnterBoardAsync(IdentifyToken token, object userState) {
            if ((this.onBeginCharacterReturnQuestEnterBoardDelegate == null)) {
                this.onBeginCharacterReturnQuestEnterBoardDelegate = new BeginOperationDelegate(this.OnBeginCharacterReturnQuestEnterBoard);
            }
            if ((this.onEndCharacterReturnQuestEnterBoardDelegate == null)) {
                this.onEndCharacterReturnQuestEnterBoardDelegate = new EndOperationDelegate(this.OnEndCharacterReturnQuestEnterBoard);
            }
            if ((this.onCharacterReturnQuestEnterBoardCompletedDelegate == null)) {
                this.onCharacterReturnQuestEnterBoardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterReturnQuestEnterBoardCompleted);
            }
            // One-slot array carrying only token.
            base.InvokeAsync(this.onBeginCharacterReturnQuestEnterBoardDelegate, new object[] {
                        token}, this.onEndCharacterReturnQuestEnterBoardDelegate, this.onCharacterReturnQuestEnterBoardCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface pair hidden from IntelliSense. EndCharacterJoin must receive the
        /// IAsyncResult from this Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterJoin(IdentifyToken token, string boardId, int x, int y, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterJoin(token, boardId, x, y, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Board IQuestNotesService.EndCharacterJoin(System.IAsyncResult result) {
            return base.Channel.EndCharacterJoin(result);
        }
        
        /// <summary>
        /// Runs when InvokeAsync starts the call and unpacks the array from CharacterJoinAsync by
        /// position. x and y are both boxed ints in adjacent slots 2 and 3. Swapping them here or
        /// in CharacterJoinAsync still compiles and still unboxes, but it transposes the
        /// coordinates, so a join at (3, 7) would arrive as (7, 3).
        /// </summary>
        private System.IAsyncResult OnBeginCharacterJoin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string boardId = ((string)(inValues[1]));
            int x = ((int)(inValues[2]));
            int y = ((int)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginCharacterJoin(token, boardId, x, y, callback, asyncState);
        }
        
        /// <summary>
        /// The Board must sit at index 0, where CharacterJoinCompletedEventArgs receives it through
        /// e.Results.
        /// </summary>
        private object[] OnEndCharacterJoin(System.IAsyncResult result) {
            Board retVal = ((IQuestNotesService)(this)).EndCharacterJoin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCharacterJoinCompleted(object state) {
            if ((this.characterJoinCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // A failure in EndCharacterJoin reaches the handler as e.Error, not as a thrown
                // exception.
                this.characterJoinCompleted(this, new CharacterJoinCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterJoinAsync(IdentifyToken token, string boardId, int x, int y) {
            // Passes a null userState, so overlapping joins cannot be told apart in the handler by
            // e.UserState.
            this.CharacterJoinAsync(token, boardId, x, y, null);
        }
        
        /// <remarks/>
        public void CharacterJoinAsync(IdentifyToken token, string boardId, int x, int y, object userState) {
            if ((this.onBeginCharacterJoinDelegate == null)) {
                this.onBeginCharacterJoinDelegate = new BeginOperationDelegate(this.OnBeginCharacterJoin);
            }
            if ((this.onEndCharacterJoinDelegate == null)) {
                this.onEndCharacterJoinDelegate = new EndOperationDelegate(this.OnEndCharacterJoin);
            }
            if ((this.onCharacterJoinCompletedDelegate == null)) {
                this.onCharacterJoinCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterJoinCompleted);
            }
            // Slot order is token, boardId, x, y, as read back by OnBeginCharacterJoin.
            base.InvokeAsync(this.onBeginCharacterJoinDelegate, new object[] {
                        token,
                        boardId,
                        x,
                        y}, this.onEndCharacterJoinDelegate, this.onCharacterJoinCompletedDelegate, userState);
        }
    }
}
