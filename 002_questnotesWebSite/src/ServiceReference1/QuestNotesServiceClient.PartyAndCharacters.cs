namespace questnotesWebSite.ServiceReference1 {
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        
        /// <summary>
        /// Hidden from default IntelliSense listings, so callers normally use CharacterMoveAsync.
        /// It only forwards to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterMove(IdentifyToken token, string characterId, int x, int y, bool isJump, bool isBroadcastCallback, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterMove(token, characterId, x, y, isJump, isBroadcastCallback, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterMove(System.IAsyncResult result) {
            base.Channel.EndCharacterMove(result);
        }
        
        /// <summary>
        /// Unpacks the boxed arguments by position, so these indexes must match the array built in
        /// CharacterMoveAsync: token, characterId, x, y, isJump, isBroadcastCallback. If x and y
        /// are swapped in only one of the two places, the code still compiles and the call sends
        /// swapped coordinates.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterMove(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string characterId = ((string)(inValues[1]));
            // An unboxing cast needs the exact boxed type, so a value of another type at this
            // index throws InvalidCastException here rather than in the caller.
            int x = ((int)(inValues[2]));
            int y = ((int)(inValues[3]));
            bool isJump = ((bool)(inValues[4]));
            bool isBroadcastCallback = ((bool)(inValues[5]));
            // The cast to the interface is needed because BeginCharacterMove is an explicit
            // implementation and cannot be called as a member of this class.
            return ((IQuestNotesService)(this)).BeginCharacterMove(token, characterId, x, y, isJump, isBroadcastCallback, callback, asyncState);
        }
        
        /// <summary>
        /// CharacterMove returns nothing, so there are no results to pass on. The completed handler
        /// builds plain AsyncCompletedEventArgs and never reads e.Results.
        /// </summary>
        private object[] OnEndCharacterMove(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterMove(result);
            return null;
        }
        
        /// <summary>
        /// Runs after the call ends, through the SendOrPostCallback given to InvokeAsync. If
        /// nothing is attached to characterMoveCompleted at that moment, the outcome is dropped,
        /// and so is any error.
        /// </summary>
        private void OnCharacterMoveCompleted(object state) {
            if ((this.characterMoveCompleted != null)) {
                // ClientBase.InvokeAsync posts its InvokeAsyncCompletedEventArgs as the state.
                // This cast holds only while this method is used solely as that completion
                // callback.
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // A failed call reports its exception through e.Error and is not thrown from
                // CharacterMoveAsync, so handlers must check Error.
                this.characterMoveCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState. Use the other overload to tell overlapping calls apart in the
        /// completed handler.
        /// </summary>
        public void CharacterMoveAsync(IdentifyToken token, string characterId, int x, int y, bool isJump, bool isBroadcastCallback) {
            this.CharacterMoveAsync(token, characterId, x, y, isJump, isBroadcastCallback, null);
        }
        
        /// <summary>
        /// Returns as soon as the call is started. The outcome is reported only through the
        /// characterMoveCompleted event.
        /// </summary>
        public void CharacterMoveAsync(IdentifyToken token, string characterId, int x, int y, bool isJump, bool isBroadcastCallback, object userState) {
            // The three delegates are created on first use and kept in fields, so later calls
            // reuse the same instances.
            if ((this.onBeginCharacterMoveDelegate == null)) {
                this.onBeginCharacterMoveDelegate = new BeginOperationDelegate(this.OnBeginCharacterMove);
            }
            if ((this.onEndCharacterMoveDelegate == null)) {
                this.onEndCharacterMoveDelegate = new EndOperationDelegate(this.OnEndCharacterMove);
            }
            if ((this.onCharacterMoveCompletedDelegate == null)) {
                this.onCharacterMoveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterMoveCompleted);
            }
            // OnBeginCharacterMove reads this array by index, so its order and length must stay in
            // step with that method.
            base.InvokeAsync(this.onBeginCharacterMoveDelegate, new object[] {
                        token,
                        characterId,
                        x,
                        y,
                        isJump,
                        isBroadcastCallback}, this.onEndCharacterMoveDelegate, this.onCharacterMoveCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards to the channel unchanged. No range check on rate is made on this side.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginReviewScenario(IdentifyToken token, string scenarioId, int rate, string description, string title, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReviewScenario(token, scenarioId, rate, description, title, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndReviewScenario(System.IAsyncResult result) {
            base.Channel.EndReviewScenario(result);
        }
        
        /// <summary>
        /// Reads the arguments in the order ReviewScenarioAsync packs them: token, scenarioId,
        /// rate, description, title. description and title are both strings, so a swap in only one
        /// place still compiles and sends each text in the other's field.
        /// </summary>
        private System.IAsyncResult OnBeginReviewScenario(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string scenarioId = ((string)(inValues[1]));
            // rate is passed on exactly as given, including zero and negative values.
            int rate = ((int)(inValues[2]));
            string description = ((string)(inValues[3]));
            string title = ((string)(inValues[4]));
            return ((IQuestNotesService)(this)).BeginReviewScenario(token, scenarioId, rate, description, title, callback, asyncState);
        }
        
        /// <summary>
        /// ReviewScenario returns nothing, so null is handed on as the result list.
        /// </summary>
        private object[] OnEndReviewScenario(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndReviewScenario(result);
            return null;
        }
        
        /// <summary>
        /// If no handler is attached to reviewScenarioCompleted, the outcome and any error are
        /// dropped.
        /// </summary>
        private void OnReviewScenarioCompleted(object state) {
            if ((this.reviewScenarioCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.reviewScenarioCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ReviewScenarioAsync(IdentifyToken token, string scenarioId, int rate, string description, string title) {
            this.ReviewScenarioAsync(token, scenarioId, rate, description, title, null);
        }
        
        /// <summary>
        /// Reuses its three delegates after the first call and reports only through
        /// reviewScenarioCompleted.
        /// </summary>
        public void ReviewScenarioAsync(IdentifyToken token, string scenarioId, int rate, string description, string title, object userState) {
            if ((this.onBeginReviewScenarioDelegate == null)) {
                this.onBeginReviewScenarioDelegate = new BeginOperationDelegate(this.OnBeginReviewScenario);
            }
            if ((this.onEndReviewScenarioDelegate == null)) {
                this.onEndReviewScenarioDelegate = new EndOperationDelegate(this.OnEndReviewScenario);
            }
            if ((this.onReviewScenarioCompletedDelegate == null)) {
                this.onReviewScenarioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReviewScenarioCompleted);
            }
            // OnBeginReviewScenario reads these five values by index. Reordering them here alone
            // passes the strings into the wrong parameters.
            base.InvokeAsync(this.onBeginReviewScenarioDelegate, new object[] {
                        token,
                        scenarioId,
                        rate,
                        description,
                        title}, this.onEndReviewScenarioDelegate, this.onReviewScenarioCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterCreateParty(IdentifyToken token, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterCreateParty(token, name, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Party IQuestNotesService.EndCharacterCreateParty(System.IAsyncResult result) {
            return base.Channel.EndCharacterCreateParty(result);
        }
        
        /// <summary>
        /// Reads token at index 0 and name at 1, matching the array packed in
        /// CharacterCreatePartyAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterCreateParty(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string name = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginCharacterCreateParty(token, name, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned Party in a one-element array. It reaches the completed handler as
        /// e.Results, with the value at index 0.
        /// </summary>
        private object[] OnEndCharacterCreateParty(System.IAsyncResult result) {
            Party retVal = ((IQuestNotesService)(this)).EndCharacterCreateParty(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands e.Results on to CharacterCreatePartyCompletedEventArgs. Any error still arrives in
        /// e.Error, not as a thrown exception.
        /// </summary>
        private void OnCharacterCreatePartyCompleted(object state) {
            if ((this.characterCreatePartyCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.characterCreatePartyCompleted(this, new CharacterCreatePartyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CharacterCreatePartyAsync(IdentifyToken token, string name) {
            this.CharacterCreatePartyAsync(token, name, null);
        }
        
        /// <summary>
        /// The two-element array must keep token before name to match OnBeginCharacterCreateParty.
        /// </summary>
        public void CharacterCreatePartyAsync(IdentifyToken token, string name, object userState) {
            if ((this.onBeginCharacterCreatePartyDelegate == null)) {
                this.onBeginCharacterCreatePartyDelegate = new BeginOperationDelegate(this.OnBeginCharacterCreateParty);
            }
            if ((this.onEndCharacterCreatePartyDelegate == null)) {
                this.onEndCharacterCreatePartyDelegate = new EndOperationDelegate(this.OnEndCharacterCreateParty);
            }
            if ((this.onCharacterCreatePartyCompletedDelegate == null)) {
                this.onCharacterCreatePartyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterCreatePartyCompleted);
            }
            base.InvokeAsync(this.onBeginCharacterCreatePartyDelegate, new object[] {
                        token,
                        name}, this.onEndCharacterCreatePartyDelegate, this.onCharacterCreatePartyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterLeaveParty(IdentifyToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterLeaveParty(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterLeaveParty(System.IAsyncResult result) {
            base.Channel.EndCharacterLeaveParty(result);
        }
        
        /// <summary>
        /// This operation takes only the token, so the argument array has a single element.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterLeaveParty(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginCharacterLeaveParty(token, callback, asyncState);
        }
        
        /// <summary>
        /// Leaving a party returns nothing, so there are no results to pass on.
        /// </summary>
        private object[] OnEndCharacterLeaveParty(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterLeaveParty(result);
            return null;
        }
        
        /// <summary>
        /// If no handler is attached to characterLeavePartyCompleted, the outcome and any error are
        /// dropped.
        /// </summary>
        private void OnCharacterLeavePartyCompleted(object state) {
            if ((this.characterLeavePartyCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.characterLeavePartyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CharacterLeavePartyAsync(IdentifyToken token) {
            this.CharacterLeavePartyAsync(token, null);
        }
        
        public void CharacterLeavePartyAsync(IdentifyToken token, object userState) {
            if ((this.onBeginCharacterLeavePartyDelegate == null)) {
                this.onBeginCharacterLeavePartyDelegate = new BeginOperationDelegate(this.OnBeginCharacterLeaveParty);
            }
            if ((this.onEndCharacterLeavePartyDelegate == null)) {
                this.onEndCharacterLeavePartyDelegate = new EndOperationDelegate(this.OnEndCharacterLeaveParty);
            }
            if ((this.onCharacterLeavePartyCompletedDelegate == null)) {
                this.onCharacterLeavePartyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterLeavePartyCompleted);
            }
            // A one-element array, read at index 0 by OnBeginCharacterLeaveParty.
            base.InvokeAsync(this.onBeginCharacterLeavePartyDelegate, new object[] {
                        token}, this.onEndCharacterLeavePartyDelegate, this.onCharacterLeavePartyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetUser(string id, bool isLoadCharacter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUser(id, isLoadCharacter, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        User IQuestNotesService.EndGetUser(System.IAsyncResult result) {
            return base.Channel.EndGetUser(result);
        }
        
        /// <summary>
        /// GetUser takes no token. id is at index 0 and isLoadCharacter at 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            bool isLoadCharacter = ((bool)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginGetUser(id, isLoadCharacter, callback, asyncState);
        }
        
        /// <summary>
        /// The User is placed at index 0 of e.Results for GetUserCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetUser(System.IAsyncResult result) {
            User retVal = ((IQuestNotesService)(this)).EndGetUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserCompleted(object state) {
            if ((this.getUserCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.getUserCompleted(this, new GetUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetUserAsync(string id, bool isLoadCharacter) {
            this.GetUserAsync(id, isLoadCharacter, null);
        }
        
        public void GetUserAsync(string id, bool isLoadCharacter, object userState) {
            if ((this.onBeginGetUserDelegate == null)) {
                this.onBeginGetUserDelegate = new BeginOperationDelegate(this.OnBeginGetUser);
            }
            if ((this.onEndGetUserDelegate == null)) {
                this.onEndGetUserDelegate = new EndOperationDelegate(this.OnEndGetUser);
            }
            if ((this.onGetUserCompletedDelegate == null)) {
                this.onGetUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserCompleted);
            }
            // Keep id before isLoadCharacter. OnBeginGetUser unboxes index 1 as bool.
            base.InvokeAsync(this.onBeginGetUserDelegate, new object[] {
                        id,
                        isLoadCharacter}, this.onEndGetUserDelegate, this.onGetUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetCharacter(string id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCharacter(id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Character IQuestNotesService.EndGetCharacter(System.IAsyncResult result) {
            return base.Channel.EndGetCharacter(result);
        }
        
        /// <summary>
        /// A single id at index 0, with no token.
        /// </summary>
        private System.IAsyncResult OnBeginGetCharacter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetCharacter(id, callback, asyncState);
        }
        
        /// <summary>
        /// The Character goes to index 0 of e.Results for GetCharacterCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetCharacter(System.IAsyncResult result) {
            Character retVal = ((IQuestNotesService)(this)).EndGetCharacter(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCharacterCompleted(object state) {
            if ((this.getCharacterCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.getCharacterCompleted(this, new GetCharacterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCharacterAsync(string id) {
            this.GetCharacterAsync(id, null);
        }
        
        public void GetCharacterAsync(string id, object userState) {
            if ((this.onBeginGetCharacterDelegate == null)) {
                this.onBeginGetCharacterDelegate = new BeginOperationDelegate(this.OnBeginGetCharacter);
            }
            if ((this.onEndGetCharacterDelegate == null)) {
                this.onEndGetCharacterDelegate = new EndOperationDelegate(this.OnEndGetCharacter);
            }
            if ((this.onGetCharacterCompletedDelegate == null)) {
                this.onGetCharacterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCharacterCompleted);
            }
            base.InvokeAsync(this.onBeginGetCharacterDelegate, new object[] {
                        id}, this.onEndGetCharacterDelegate, this.onGetCharacterCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetCharacterBase(string id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCharacterBase(id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CharacterBase IQuestNotesService.EndGetCharacterBase(System.IAsyncResult result) {
            return base.Channel.EndGetCharacterBase(result);
        }
        
        /// <summary>
        /// A single id at index 0, with no token.
        /// </summary>
        private System.IAsyncResult OnBeginGetCharacterBase(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetCharacterBase(id, callback, asyncState);
        }
        
        /// <summary>
        /// The CharacterBase is placed at index 0 of e.Results for
        /// GetCharacterBaseCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetCharacterBase(System.IAsyncResult result) {
            CharacterBase retVal = ((IQuestNotesService)(this)).EndGetCharacterBase(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCharacterBaseCompleted(object state) {
            if ((this.getCharacterBaseCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.getCharacterBaseCompleted(this, new GetCharacterBaseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCharacterBaseAsync(string id) {
            this.GetCharacterBaseAsync(id, null);
        }
        
        public void GetCharacterBaseAsync(string id, object userState) {
            if ((this.onBeginGetCharacterBaseDelegate == null)) {
                this.onBeginGetCharacterBaseDelegate = new BeginOperationDelegate(this.OnBeginGetCharacterBase);
            }
            if ((this.onEndGetCharacterBaseDelegate == null)) {
                this.onEndGetCharacterBaseDelegate = new EndOperationDelegate(this.OnEndGetCharacterBase);
            }
            if ((this.onGetCharacterBaseCompletedDelegate == null)) {
                this.onGetCharacterBaseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCharacterBaseCompleted);
            }
            base.InvokeAsync(this.onBeginGetCharacterBaseDelegate, new object[] {
                        id}, this.onEndGetCharacterBaseDelegate, this.onGetCharacterBaseCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetPlayerCharacter(string id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPlayerCharacter(id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PlayerCharacter IQuestNotesService.EndGetPlayerCharacter(System.IAsyncResult result) {
            return base.Channel.EndGetPlayerCharacter(result);
        }
        
        /// <summary>
        /// A single id at index 0, with no token.
        /// </summary>
        private System.IAsyncResult OnBeginGetPlayerCharacter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetPlayerCharacter(id, callback, asyncState);
        }
        
        /// <summary>
        /// The PlayerCharacter is placed at index 0 of e.Results for
        /// GetPlayerCharacterCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetPlayerCharacter(System.IAsyncResult result) {
            PlayerCharacter retVal = ((IQuestNotesService)(this)).EndGetPlayerCharacter(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPlayerCharacterCompleted(object state) {
            if ((this.getPlayerCharacterCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.getPlayerCharacterCompleted(this, new GetPlayerCharacterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetPlayerCharacterAsync(string id) {
            this.GetPlayerCharacterAsync(id, null);
        }
        
        public void GetPlayerCharacterAsync(string id, object userState) {
            if ((this.onBeginGetPlayerCharacterDelegate == null)) {
                this.onBeginGetPlayerCharacterDelegate = new BeginOperationDelegate(this.OnBeginGetPlayerCharacter);
            }
            if ((this.onEndGetPlayerCharacterDelegate == null)) {
                this.onEndGetPlayerCharacterDelegate = new EndOperationDelegate(this.OnEndGetPlayerCharacter);
            }
            if ((this.onGetPlayerCharacterCompletedDelegate == null)) {
                this.onGetPlayerCharacterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPlayerCharacterCompleted);
            }
            base.InvokeAsync(this.onBeginGetPlayerCharacterDelegate, new object[] {
                        id}, this.onEndGetPlayerCharacterDelegate, this.onGetPlayerCharacterCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetCharacterFromName(string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCharacterFromName(name, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Character IQuestNotesService.EndGetCharacterFromName(System.IAsyncResult result) {
            return base.Channel.EndGetCharacterFromName(result);
        }
        
        /// <summary>
        /// Looks up by name rather than id. The name is the only argument, at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetCharacterFromName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string name = ((string)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetCharacterFromName(name, callback, asyncState);
        }
        
        /// <summary>
        /// The Character is placed at index 0 of e.Results for
        /// GetCharacterFromNameCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetCharacterFromName(System.IAsyncResult result) {
            Character retVal = ((IQuestNotesService)(this)).EndGetCharacterFromName(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCharacterFromNameCompleted(object state) {
            if ((this.getCharacterFromNameCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.getCharacterFromNameCompleted(this, new GetCharacterFromNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCharacterFromNameAsync(string name) {
            this.GetCharacterFromNameAsync(name, null);
        }
        
        public void GetCharacterFromNameAsync(string name, object userState) {
            if ((this.onBeginGetCharacterFromNameDelegate == null)) {
                this.onBeginGetCharacterFromNameDelegate = new BeginOperationDelegate(this.OnBeginGetCharacterFromName);
            }
            if ((this.onEndGetCharacterFromNameDelegate == null)) {
                this.onEndGetCharacterFromNameDelegate = new EndOperationDelegate(this.OnEndGetCharacterFromName);
            }
            if ((this.onGetCharacterFromNameCompletedDelegate == null)) {
                this.onGetCharacterFromNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCharacterFromNameCompleted);
            }
            base.InvokeAsync(this.onBeginGetCharacterFromNameDelegate, new object[] {
                        name}, this.onEndGetCharacterFromNameDelegate, this.onGetCharacterFromNameCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetCharacterWithFlag(string id, GetCharacterDataFlag flag, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCharacterWithFlag(id, flag, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Character IQuestNotesService.EndGetCharacterWithFlag(System.IAsyncResult result) {
            return base.Channel.EndGetCharacterWithFlag(result);
        }
        
        /// <summary>
        /// Reads id at index 0 and flag at 1, matching the array built in
        /// GetCharacterWithFlagAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCharacterWithFlag(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            // The boxed value must be a GetCharacterDataFlag or its underlying integer type, or
            // this unbox throws InvalidCastException.
            GetCharacterDataFlag flag = ((GetCharacterDataFlag)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginGetCharacterWithFlag(id, flag, callback, asyncState);
        }
        
        /// <summary>
        /// The Character is placed at index 0 of e.Results for
        /// GetCharacterWithFlagCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetCharacterWithFlag(System.IAsyncResult result) {
            Character retVal = ((IQuestNotesService)(this)).EndGetCharacterWithFlag(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCharacterWithFlagCompleted(object state) {
            if ((this.getCharacterWithFlagCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.getCharacterWithFlagCompleted(this, new GetCharacterWithFlagCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCharacterWithFlagAsync(string id, GetCharacterDataFlag flag) {
            this.GetCharacterWithFlagAsync(id, flag, null);
        }
        
        public void GetCharacterWithFlagAsync(string id, GetCharacterDataFlag flag, object userState) {
            if ((this.onBeginGetCharacterWithFlagDelegate == null)) {
                this.onBeginGetCharacterWithFlagDelegate = new BeginOperationDelegate(this.OnBeginGetCharacterWithFlag);
            }
            if ((this.onEndGetCharacterWithFlagDelegate == null)) {
                this.onEndGetCharacterWithFlagDelegate = new EndOperationDelegate(this.OnEndGetCharacterWithFlag);
            }
            if ((this.onGetCharacterWithFlagCompletedDelegate == null)) {
                this.onGetCharacterWithFlagCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCharacterWithFlagCompleted);
            }
            // Keep id before flag, because OnBeginGetCharacterWithFlag unboxes index 1 as
            // GetCharacterDataFlag.
            base.InvokeAsync(this.onBeginGetCharacterWithFlagDelegate, new object[] {
                        id,
                        flag}, this.onEndGetCharacterWithFlagDelegate, this.onGetCharacterWithFlagCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetCharactersFromCreator(IdentifyToken token, string userId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCharactersFromCreator(token, userId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<CharacterBase> IQuestNotesService.EndGetCharactersFromCreator(System.IAsyncResult result) {
            return base.Channel.EndGetCharactersFromCreator(result);
        }
        
        /// <summary>
        /// Reads token at index 0 and userId at 1. Both the token and the userId are sent with the
        /// call.
        /// </summary>
        private System.IAsyncResult OnBeginGetCharactersFromCreator(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string userId = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginGetCharactersFromCreator(token, userId, callback, asyncState);
        }
        
        /// <summary>
        /// The whole collection is wrapped as one element, so e.Results has length 1 and holds the
        /// collection, not its items.
        /// </summary>
        private object[] OnEndGetCharactersFromCreator(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<CharacterBase> retVal = ((IQuestNotesService)(this)).EndGetCharactersFromCreator(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// If no handler is attached to getCharactersFromCreatorCompleted, the collection and any
        /// error are dropped.
        /// </summary>
        private void OnGetCharactersFromCreatorCompleted(object state) {
            if ((this.getCharactersFromCreatorCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.getCharactersFromCreatorCompleted(this, new GetCharactersFromCreatorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState to the three-argument overload.
        /// </summary>
        public void GetCharactersFromCreatorAsync(IdentifyToken token, string userId) {
            this.GetCharactersFromCreatorAsync(token, userId, null);
        }
    }
}
