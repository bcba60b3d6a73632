/*
 * Implements the event-based asynchronous calls of a duplex service client for account, scenario,
 * character-action and round operations. The operations share one chain. A public XxxAsync method
 * creates three delegates on first use and passes ClientBase.InvokeAsync an object array of its
 * arguments. InvokeAsync calls OnBeginXxx, which reads that array by position into typed values
 * and calls the explicit IQuestNotesService.BeginXxx, which forwards to the channel. When the call
 * ends, OnEndXxx calls EndXxx and returns a results array, or null for operations with no return
 * value. OnXxxCompleted is then posted through a SendOrPostCallback and raises the matching
 * completion event, so argument positions must agree between packing and unpacking.
 */
namespace questnotesWebSite.ServiceReference1 {
    /// <remarks/>
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {

        /// <remarks/>
        public void DeleteUserAsync(string id, string password, bool isCloseScenario, object userState) {
            // The three delegate fields start null and are built on the first DeleteUserAsync
            // call. Later calls reuse the same instances instead of creating new delegates for
            // each request.
            if ((this.onBeginDeleteUserDelegate == null)) {
                this.onBeginDeleteUserDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginDeleteUser);
            }
            if ((this.onEndDeleteUserDelegate == null)) {
                this.onEndDeleteUserDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndDeleteUser);
            }
            if ((this.onDeleteUserCompletedDelegate == null)) {
                this.onDeleteUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteUserCompleted);
            }
            // Arguments are boxed in the order id, password, isCloseScenario, and the begin
            // delegate reads them back by those positions. The bool must stay at index 2 or its
            // unboxing cast fails. userState travels with the operation and comes back unchanged
            // in the completed event.
            base.InvokeAsync(this.onBeginDeleteUserDelegate, new object[] {
                        id,
                        password,
                        isCloseScenario}, this.onEndDeleteUserDelegate, this.onDeleteUserCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface implementation, so this Begin/End pair is reachable only through an
        /// IQuestNotesService reference. The Advanced setting hides it from default IntelliSense
        /// listings in favour of UpdateUserAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginUpdateUser(string id, string password, UserProfileType type, string value, System.AsyncCallback callback, object asyncState) {
            // Forwards straight to the channel. callback and asyncState are the ones InvokeAsync
            // supplies, and InvokeAsync relies on them to learn that the request has finished.
            return base.Channel.BeginUpdateUser(id, password, type, value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndUpdateUser(System.IAsyncResult result) {
            // Needs the IAsyncResult returned by the matching BeginUpdateUser. A fault returned by
            // the service surfaces here as an exception, which reaches subscribers as the Error of
            // the completed event.
            base.Channel.EndUpdateUser(result);
        }

        /// <summary>
        /// Begin step handed to InvokeAsync. It receives the array packed in UpdateUserAsync and
        /// turns its four elements back into typed arguments.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs before the request is started, so an exception thrown here prevents anything
            // from being sent for this update.
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            // Unboxing cast: the element at index 2 must be a boxed UserProfileType. A null there
            // throws NullReferenceException, and a different boxed type throws
            // InvalidCastException, before the channel is touched.
            UserProfileType type = ((UserProfileType)(inValues[2]));
            string value = ((string)(inValues[3]));
            // Goes through an interface cast because BeginUpdateUser is implemented explicitly and
            // is not visible as an ordinary instance member.
            return ((IQuestNotesService)(this)).BeginUpdateUser(id, password, type, value, callback, asyncState);
        }

        private object[] OnEndUpdateUser(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndUpdateUser(result);
            // UpdateUser returns nothing, so there is no results array. The completed handler
            // builds its arguments without e.Results.
            return null;
        }

        /// <summary>
        /// Runs from the callback InvokeAsync posts through the operation's captured
        /// synchronization context, so a UI handler subscribed on the UI thread is normally raised
        /// back on that thread.
        /// </summary>
        private void OnUpdateUserCompleted(object state) {
            // With no subscriber the outcome, including any error, is discarded, and nothing else
            // observes it.
            if ((this.updateUserCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // A plain AsyncCompletedEventArgs carries only the error, the cancellation flag
                // and userState. Subscribers must check Error before assuming the update took
                // effect.
                this.updateUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateUserAsync(string id, string password, UserProfileType type, string value) {
            // Passes a null userState, so handlers cannot tell apart several updates started
            // through this overload.
            this.UpdateUserAsync(id, password, type, value, null);
        }
        
        /// <remarks/>
        public void UpdateUserAsync(string id, string password, UserProfileType type, string value, object userState) {
            // Same one-time delegate creation as the other operations. These fields are shared by
            // every UpdateUserAsync call on this client instance.
            if ((this.onBeginUpdateUserDelegate == null)) {
                this.onBeginUpdateUserDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginUpdateUser);
            }
            if ((this.onEndUpdateUserDelegate == null)) {
                this.onEndUpdateUserDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndUpdateUser);
            }
            if ((this.onUpdateUserCompletedDelegate == null)) {
                this.onUpdateUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateUserCompleted);
            }
            // The packing order id, password, type, value must match indexes 0 to 3 in
            // OnBeginUpdateUser. Swapping id and password here would still cast cleanly, since
            // both are strings, and the wrong values would be sent without any error.
            base.InvokeAsync(this.onBeginUpdateUserDelegate, new object[] {
                        id,
                        password,
                        type,
                        value}, this.onEndUpdateUserDelegate, this.onUpdateUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of scenario deletion, hidden like the other explicit members. Callers
        /// normally start it through DeleteScenarioAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginDeleteScenario(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState) {
            // token and id go to the channel exactly as given, and this method adds no check of
            // its own.
            return base.Channel.BeginDeleteScenario(token, id, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndDeleteScenario(System.IAsyncResult result) {
            // Completes the deletion. A service fault is rethrown here and ends up as the Error of
            // the completed event.
            base.Channel.EndDeleteScenario(result);
        }

        private System.IAsyncResult OnBeginDeleteScenario(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs ahead of the begin call, as in every OnBegin method in this client.
            this.VerifyCallbackEvents();
            // Index 0 holds the token and index 1 the scenario id, mirroring DeleteScenarioAsync.
            // Reference-type casts accept null, so a null token is passed on instead of failing
            // here.
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string id = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginDeleteScenario(token, id, callback, asyncState);
        }

        private object[] OnEndDeleteScenario(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndDeleteScenario(result);
            // Deletion has no return value, so there are no results to forward.
            return null;
        }

        /// <summary>
        /// Posted back through InvokeAsync after OnEndDeleteScenario has run or failed, so e.Error
        /// is already set when this executes.
        /// </summary>
        private void OnDeleteScenarioCompleted(object state) {
            if ((this.deleteScenarioCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Raises deleteScenarioCompleted with the sender set to this client, so one
                // handler can serve several client instances.
                this.deleteScenarioCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeleteScenarioAsync(IdentifyToken token, string id) {
            // Overload that passes a null userState.
            this.DeleteScenarioAsync(token, id, null);
        }
        
        /// <remarks/>
        public void DeleteScenarioAsync(IdentifyToken token, string id, object userState) {
            // Delegates are created only when their field is still null, then kept for later
            // deletions.
            if ((this.onBeginDeleteScenarioDelegate == null)) {
                this.onBeginDeleteScenarioDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginDeleteScenario);
            }
            if ((this.onEndDeleteScenarioDelegate == null)) {
                this.onEndDeleteScenarioDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndDeleteScenario);
            }
            if ((this.onDeleteScenarioCompletedDelegate == null)) {
                this.onDeleteScenarioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteScenarioCompleted);
            }
            // Two-element array: token at index 0 and id at index 1, the positions
            // OnBeginDeleteScenario expects.
            base.InvokeAsync(this.onBeginDeleteScenarioDelegate, new object[] {
                        token,
                        id}, this.onEndDeleteScenarioDelegate, this.onDeleteScenarioCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of the visibility change. The operation takes a token, an id and a
        /// ChangeVisibleDataType.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginChangeVisibleData(IdentifyToken token, string id, ChangeVisibleDataType type, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeVisibleData(token, id, type, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndChangeVisibleData(System.IAsyncResult result) {
            // Ends the visibility call. A fault raised here reaches subscribers as Error instead
            // of propagating to the caller of ChangeVisibleDataAsync.
            base.Channel.EndChangeVisibleData(result);
        }

        /// <summary>
        /// Unpacks the three values that ChangeVisibleDataAsync packed.
        /// </summary>
        private System.IAsyncResult OnBeginChangeVisibleData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string id = ((string)(inValues[1]));
            // The value at index 2 must be a boxed ChangeVisibleDataType. Passing a plain int
            // through the array would fail this unboxing cast, even though an enum converts from
            // int in ordinary code.
            ChangeVisibleDataType type = ((ChangeVisibleDataType)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginChangeVisibleData(token, id, type, callback, asyncState);
        }

        private object[] OnEndChangeVisibleData(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndChangeVisibleData(result);
            // There are no results for this operation, so null is returned.
            return null;
        }

        /// <summary>
        /// Turns the framework's completion state into the public changeVisibleDataCompleted event.
        /// </summary>
        private void OnChangeVisibleDataCompleted(object state) {
            if ((this.changeVisibleDataCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.changeVisibleDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ChangeVisibleDataAsync(IdentifyToken token, string id, ChangeVisibleDataType type) {
            // Overload that passes a null userState.
            this.ChangeVisibleDataAsync(token, id, type, null);
        }
        
        /// <remarks/>
        public void ChangeVisibleDataAsync(IdentifyToken token, string id, ChangeVisibleDataType type, object userState) {
            // One-time creation of the begin, end and completion delegates for visibility changes.
            if ((this.onBeginChangeVisibleDataDelegate == null)) {
                this.onBeginChangeVisibleDataDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginChangeVisibleData);
            }
            if ((this.onEndChangeVisibleDataDelegate == null)) {
                this.onEndChangeVisibleDataDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndChangeVisibleData);
            }
            if ((this.onChangeVisibleDataCompletedDelegate == null)) {
                this.onChangeVisibleDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeVisibleDataCompleted);
            }
            // token, id and type sit at indexes 0, 1 and 2, matching OnBeginChangeVisibleData.
            base.InvokeAsync(this.onBeginChangeVisibleDataDelegate, new object[] {
                        token,
                        id,
                        type}, this.onEndChangeVisibleDataDelegate, this.onChangeVisibleDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of user registration. It takes three strings and no token.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginRegisterUser(string id, string password, string mailAddress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterUser(id, password, mailAddress, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndRegisterUser(System.IAsyncResult result) {
            // Finishes registration. A service fault becomes the Error of registerUserCompleted.
            base.Channel.EndRegisterUser(result);
        }

        /// <summary>
        /// Unpacks id, password and mailAddress by position before starting the call.
        /// </summary>
        private System.IAsyncResult OnBeginRegisterUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string id = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            // All three casts are to string, so they also accept null. The order is the only thing
            // tying this array to RegisterUserAsync.
            string mailAddress = ((string)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginRegisterUser(id, password, mailAddress, callback, asyncState);
        }

        private object[] OnEndRegisterUser(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndRegisterUser(result);
            // Registration returns no data, so the results array is null.
            return null;
        }

        /// <summary>
        /// Relays completion to registerUserCompleted when a handler is attached.
        /// </summary>
        private void OnRegisterUserCompleted(object state) {
            if ((this.registerUserCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.registerUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RegisterUserAsync(string id, string password, string mailAddress) {
            // Overload that passes a null userState.
            this.RegisterUserAsync(id, password, mailAddress, null);
        }
        
        /// <remarks/>
        public void RegisterUserAsync(string id, string password, string mailAddress, object userState) {
            // Delegates are created on first use and reused afterwards.
            if ((this.onBeginRegisterUserDelegate == null)) {
                this.onBeginRegisterUserDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginRegisterUser);
            }
            if ((this.onEndRegisterUserDelegate == null)) {
                this.onEndRegisterUserDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndRegisterUser);
            }
            if ((this.onRegisterUserCompletedDelegate == null)) {
                this.onRegisterUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterUserCompleted);
            }
            // The order is id, password, mailAddress. All three are strings, so a reorder here
            // would not fail any cast in OnBeginRegisterUser. It would silently register with
            // shuffled values.
            base.InvokeAsync(this.onBeginRegisterUserDelegate, new object[] {
                        id,
                        password,
                        mailAddress}, this.onEndRegisterUserDelegate, this.onRegisterUserCompletedDelegate, userState);
        }

        /// <summary>
        /// Begin half of a character invite, addressed by target character id and InviteType.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterInvite(IdentifyToken token, string targetCharacterId, InviteType inviteType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterInvite(token, targetCharacterId, inviteType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterInvite(System.IAsyncResult result) {
            // Completes the invite and rethrows any service fault, which InvokeAsync reports
            // through the completed event.
            base.Channel.EndCharacterInvite(result);
        }
        
        /// <summary>
        /// Rebuilds the token, target id and invite type from the packed array.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterInvite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string targetCharacterId = ((string)(inValues[1]));
            // Index 2 must be a boxed InviteType. A null there throws when unboxed, before any
            // request is made.
            InviteType inviteType = ((InviteType)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterInvite(token, targetCharacterId, inviteType, callback, asyncState);
        }
        
        private object[] OnEndCharacterInvite(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterInvite(result);
            // Void operation, so the results array is null.
            return null;
        }

        /// <summary>
        /// Raises characterInviteCompleted with the error, cancellation flag and userState only.
        /// </summary>
        private void OnCharacterInviteCompleted(object state) {
            if ((this.characterInviteCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.characterInviteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterInviteAsync(IdentifyToken token, string targetCharacterId, InviteType inviteType) {
            // Overload that passes a null userState.
            this.CharacterInviteAsync(token, targetCharacterId, inviteType, null);
        }
        
        /// <remarks/>
        public void CharacterInviteAsync(IdentifyToken token, string targetCharacterId, InviteType inviteType, object userState) {
            // One-time delegate setup for invites.
            if ((this.onBeginCharacterInviteDelegate == null)) {
                this.onBeginCharacterInviteDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterInvite);
            }
            if ((this.onEndCharacterInviteDelegate == null)) {
                this.onEndCharacterInviteDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterInvite);
            }
            if ((this.onCharacterInviteCompletedDelegate == null)) {
                this.onCharacterInviteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterInviteCompleted);
            }
            // The positions token, targetCharacterId, inviteType match indexes 0 to 2 in
            // OnBeginCharacterInvite.
            base.InvokeAsync(this.onBeginCharacterInviteDelegate, new object[] {
                        token,
                        targetCharacterId,
                        inviteType}, this.onEndCharacterInviteDelegate, this.onCharacterInviteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of the character check, which has the largest argument list in this client:
        /// seven values before the callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterCheck(IdentifyToken token, string targetCharacterId, string commandId, QuestNotesCommon.Action.HitResult result, int value, int valueTarget, EventInvokerType invokerType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterCheck(token, targetCharacterId, commandId, result, value, valueTarget, invokerType, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterCheck(System.IAsyncResult result) {
            // Ends the check. The operation returns nothing, and a fault surfaces as an exception.
            base.Channel.EndCharacterCheck(result);
        }

        /// <summary>
        /// Unpacks seven positional values. Every index from 0 to 6 must match the array built in
        /// CharacterCheckAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterCheck(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string targetCharacterId = ((string)(inValues[1]));
            string commandId = ((string)(inValues[2]));
            // HitResult comes from QuestNotesCommon.Action and is cast as it was boxed.
            QuestNotesCommon.Action.HitResult result = ((QuestNotesCommon.Action.HitResult)(inValues[3]));
            // For CharacterCheckAsync(token, "c1", "cmd", r, 12, 10, t) the array is [token, "c1",
            // "cmd", r, 12, 10, t], so value unboxes to 12 and valueTarget to 10. Unboxing demands
            // exactly int, so a boxed long or short at index 4 or 5 would throw
            // InvalidCastException.
            int value = ((int)(inValues[4]));
            int valueTarget = ((int)(inValues[5]));
            // The value at index 6 must be a boxed EventInvokerType.
            EventInvokerType invokerType = ((EventInvokerType)(inValues[6]));
            return ((IQuestNotesService)(this)).BeginCharacterCheck(token, targetCharacterId, commandId, result, value, valueTarget, invokerType, callback, asyncState);
        }

        private object[] OnEndCharacterCheck(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterCheck(result);
            // No result data comes back from a check.
            return null;
        }

        /// <summary>
        /// Forwards the outcome of the check to characterCheckCompleted.
        /// </summary>
        private void OnCharacterCheckCompleted(object state) {
            if ((this.characterCheckCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.characterCheckCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterCheckAsync(IdentifyToken token, string targetCharacterId, string commandId, QuestNotesCommon.Action.HitResult result, int value, int valueTarget, EventInvokerType invokerType) {
            // Overload that passes a null userState.
            this.CharacterCheckAsync(token, targetCharacterId, commandId, result, value, valueTarget, invokerType, null);
        }
        
        /// <remarks/>
        public void CharacterCheckAsync(IdentifyToken token, string targetCharacterId, string commandId, QuestNotesCommon.Action.HitResult result, int value, int valueTarget, EventInvokerType invokerType, object userState) {
            // Delegates for the check are built once and reused.
            if ((this.onBeginCharacterCheckDelegate == null)) {
                this.onBeginCharacterCheckDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterCheck);
            }
            if ((this.onEndCharacterCheckDelegate == null)) {
                this.onEndCharacterCheckDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterCheck);
            }
            if ((this.onCharacterCheckCompletedDelegate == null)) {
                this.onCharacterCheckCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterCheckCompleted);
            }
            // Packs the seven arguments in the exact order OnBeginCharacterCheck reads them.
            // Swapping value and valueTarget would pass both casts and send reversed numbers.
            base.InvokeAsync(this.onBeginCharacterCheckDelegate, new object[] {
                        token,
                        targetCharacterId,
                        commandId,
                        result,
                        value,
                        valueTarget,
                        invokerType}, this.onEndCharacterCheckDelegate, this.onCharacterCheckCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of the drop check, which needs only the token and a target character id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterDropCheck(IdentifyToken token, string targetCharacterId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterDropCheck(token, targetCharacterId, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterDropCheck(System.IAsyncResult result) {
            // Finishes the drop check and rethrows any fault.
            base.Channel.EndCharacterDropCheck(result);
        }

        /// <summary>
        /// Token at index 0 and target id at index 1, as packed by CharacterDropCheckAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterDropCheck(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string targetCharacterId = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginCharacterDropCheck(token, targetCharacterId, callback, asyncState);
        }
        
        private object[] OnEndCharacterDropCheck(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterDropCheck(result);
            // Void operation, so the results array is null.
            return null;
        }

        /// <summary>
        /// Raises characterDropCheckCompleted when subscribed.
        /// </summary>
        private void OnCharacterDropCheckCompleted(object state) {
            if ((this.characterDropCheckCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.characterDropCheckCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterDropCheckAsync(IdentifyToken token, string targetCharacterId) {
            // Overload that passes a null userState.
            this.CharacterDropCheckAsync(token, targetCharacterId, null);
        }
        
        /// <remarks/>
        public void CharacterDropCheckAsync(IdentifyToken token, string targetCharacterId, object userState) {
            // One-time delegate setup for drop checks.
            if ((this.onBeginCharacterDropCheckDelegate == null)) {
                this.onBeginCharacterDropCheckDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterDropCheck);
            }
            if ((this.onEndCharacterDropCheckDelegate == null)) {
                this.onEndCharacterDropCheckDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterDropCheck);
            }
            if ((this.onCharacterDropCheckCompletedDelegate == null)) {
                this.onCharacterDropCheckCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterDropCheckCompleted);
            }
            // The two-element array must keep the token first and the id second.
            base.InvokeAsync(this.onBeginCharacterDropCheckDelegate, new object[] {
                        token,
                        targetCharacterId}, this.onEndCharacterDropCheckDelegate, this.onCharacterDropCheckCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of the board character query. It is keyed only by boardId and takes no token.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetBoardCharacterList(string boardId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBoardCharacterList(boardId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<Character> IQuestNotesService.EndGetBoardCharacterList(System.IAsyncResult result) {
            // Returns the deserialized Character collection, which is the only value this request
            // produces.
            return base.Channel.EndGetBoardCharacterList(result);
        }
        
        /// <summary>
        /// Reads the single boardId from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetBoardCharacterList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string boardId = ((string)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginGetBoardCharacterList(boardId, callback, asyncState);
        }
        
        private object[] OnEndGetBoardCharacterList(System.IAsyncResult result) {
            // An exception from the end call leaves this method before the array is built, and
            // InvokeAsync reports it as Error with no results.
            System.Collections.ObjectModel.ObservableCollection<Character> retVal = ((IQuestNotesService)(this)).EndGetBoardCharacterList(result);
            // Wraps the collection in a one-element array. InvokeAsync hands this array on as
            // e.Results, so the list sits at index 0 for whoever reads the results.
            return new object[] {
                    retVal};
        }

        private void OnGetBoardCharacterListCompleted(object state) {
            if ((this.getBoardCharacterListCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Unlike the void operations, this builds a typed args object from e.Results, so
                // subscribers receive the character list together with Error, Cancelled and
                // UserState.
                this.getBoardCharacterListCompleted(this, new GetBoardCharacterListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetBoardCharacterListAsync(string boardId) {
            // Overload that passes a null userState.
            this.GetBoardCharacterListAsync(boardId, null);
        }
        
        /// <remarks/>
        public void GetBoardCharacterListAsync(string boardId, object userState) {
            // One-time delegate setup for the list query.
            if ((this.onBeginGetBoardCharacterListDelegate == null)) {
                this.onBeginGetBoardCharacterListDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetBoardCharacterList);
            }
            if ((this.onEndGetBoardCharacterListDelegate == null)) {
                this.onEndGetBoardCharacterListDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetBoardCharacterList);
            }
            if ((this.onGetBoardCharacterListCompletedDelegate == null)) {
                this.onGetBoardCharacterListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBoardCharacterListCompleted);
            }
            // A one-element array holding boardId, read back at index 0 in
            // OnBeginGetBoardCharacterList.
            base.InvokeAsync(this.onBeginGetBoardCharacterListDelegate, new object[] {
                        boardId}, this.onEndGetBoardCharacterListDelegate, this.onGetBoardCharacterListCompletedDelegate, userState);
        }

        /// <summary>
        /// Begin half of advancing a round. It sends the token, a collection of ResultData and the
        /// round number.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGoNextRound(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<ResultData> resultEffects, int round, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGoNextRound(token, resultEffects, round, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndGoNextRound(System.IAsyncResult result) {
            // Ends the round advance. There is no return value, and faults are rethrown.
            base.Channel.EndGoNextRound(result);
        }

        private System.IAsyncResult OnBeginGoNextRound(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            // The collection is cast as a reference, so a null collection passes through unchanged
            // to the channel.
            System.Collections.ObjectModel.ObservableCollection<ResultData> resultEffects = ((System.Collections.ObjectModel.ObservableCollection<ResultData>)(inValues[1]));
            // round must be a boxed int. For GoNextRoundAsync(token, effects, 3) the array is
            // [token, effects, 3], and this line yields 3.
            int round = ((int)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginGoNextRound(token, resultEffects, round, callback, asyncState);
        }

        private object[] OnEndGoNextRound(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndGoNextRound(result);
            // No results for this operation.
            return null;
        }

        /// <summary>
        /// Relays the round-advance outcome to goNextRoundCompleted.
        /// </summary>
        private void OnGoNextRoundCompleted(object state) {
            if ((this.goNextRoundCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.goNextRoundCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GoNextRoundAsync(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<ResultData> resultEffects, int round) {
            // Overload that passes a null userState.
            this.GoNextRoundAsync(token, resultEffects, round, null);
        }
        
        /// <remarks/>
        public void GoNextRoundAsync(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<ResultData> resultEffects, int round, object userState) {
            // One-time delegate setup for round advances.
            if ((this.onBeginGoNextRoundDelegate == null)) {
                this.onBeginGoNextRoundDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGoNextRound);
            }
            if ((this.onEndGoNextRoundDelegate == null)) {
                this.onEndGoNextRoundDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGoNextRound);
            }
            if ((this.onGoNextRoundCompletedDelegate == null)) {
                this.onGoNextRoundCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGoNextRoundCompleted);
            }
            // The order token, resultEffects, round matches indexes 0 to 2 in OnBeginGoNextRound.
            base.InvokeAsync(this.onBeginGoNextRoundDelegate, new object[] {
                        token,
                        resultEffects,
                        round}, this.onEndGoNextRoundDelegate, this.onGoNextRoundCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of a round step. It sends ActionData entries, a step number and a target id,
        /// and the reply is a RoundData collection.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGoNextRoundStep(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<ActionData> actionDatas, int step, string targetCharacterId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGoNextRoundStep(token, actionDatas, step, targetCharacterId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<RoundData> IQuestNotesService.EndGoNextRoundStep(System.IAsyncResult result) {
            // Returns the RoundData collection from the service, or rethrows a fault.
            return base.Channel.EndGoNextRoundStep(result);
        }
        
        /// <summary>
        /// Unpacks the four values for the step request.
        /// </summary>
        private System.IAsyncResult OnBeginGoNextRoundStep(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            System.Collections.ObjectModel.ObservableCollection<ActionData> actionDatas = ((System.Collections.ObjectModel.ObservableCollection<ActionData>)(inValues[1]));
            // step at index 2 must be a boxed int, and targetCharacterId at index 3 is a string
            // that may be null.
            int step = ((int)(inValues[2]));
            string targetCharacterId = ((string)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginGoNextRoundStep(token, actionDatas, step, targetCharacterId, callback, asyncState);
        }
        
        private object[] OnEndGoNextRoundStep(System.IAsyncResult result) {
            // A fault thrown here means no array is built, and the completed event carries only
            // the error.
            System.Collections.ObjectModel.ObservableCollection<RoundData> retVal = ((IQuestNotesService)(this)).EndGoNextRoundStep(result);
            // The RoundData collection sits alone at index 0 of the results array passed on as
            // e.Results.
            return new object[] {
                    retVal};
        }

        private void OnGoNextRoundStepCompleted(object state) {
            // The step result is delivered through a typed args class built from e.Results, in the
            // same way as the board character list.
            if ((this.GoNextRoundStepCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.GoNextRoundStepCompleted(this, new GoNextRoundStepCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GoNextRoundStepAsync(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<ActionData> actionDatas, int step, string targetCharacterId) {
            // Passes a null userState on to the five-argument overload.
            this.GoNextRoundStepAsync(token, actionDatas, step, targetCharacterId, null);
        }
    }
}
