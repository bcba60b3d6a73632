/*
 * Turns the service contract's Begin/End operation pairs into event-based asynchronous calls for
 * the web site's client. For each operation, the public Async method creates three delegates on
 * first use, packs its arguments into an object array and passes everything to
 * ClientBase.InvokeAsync. InvokeAsync calls the OnBegin method, which unpacks the array by
 * position and starts the call on the channel through the explicit interface implementation. When
 * the call ends, the OnEnd method collects any return value into an array, and the OnCompleted
 * method raises the matching event with the error, the cancellation flag, the user state and any
 * result. The array order built in each Async method must match the indexes read in its OnBegin
 * method, and every call of the same operation shares the cached delegate fields.
 */
namespace questnotesWebSite.ServiceReference1 {
    using System;
    
    
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        /// <summary>
        /// Starts the quest state change without blocking the caller. The four arguments travel as
        /// an object array in the order token, stateType, boardId, scenarioId, and userState comes
        /// back unchanged in the completion event, so a caller can tell overlapping calls apart.
        /// </summary>
        public void CharacterQuestStateChangeAsync(IdentifyToken token, QuestState stateType, string boardId, string scenarioId, object userState) {
            // Each of the three delegate fields is created only while it is still null and is
            // reused afterwards, so later calls of this operation allocate no new delegates.
            if ((this.onBeginCharacterQuestStateChangeDelegate == null)) {
                this.onBeginCharacterQuestStateChangeDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterQuestStateChange);
            }
            if ((this.onEndCharacterQuestStateChangeDelegate == null)) {
                this.onEndCharacterQuestStateChangeDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterQuestStateChange);
            }
            if ((this.onCharacterQuestStateChangeCompletedDelegate == null)) {
                this.onCharacterQuestStateChangeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterQuestStateChangeCompleted);
            }
            // InvokeAsync runs the begin delegate with this array and, when the channel finishes,
            // runs the end delegate. It then posts the completion delegate with an
            // InvokeAsyncCompletedEventArgs that carries the end delegate's result array, any
            // exception and userState.
            base.InvokeAsync(this.onBeginCharacterQuestStateChangeDelegate, new object[] {
                        token,
                        stateType,
                        boardId,
                        scenarioId}, this.onEndCharacterQuestStateChangeDelegate, this.onCharacterQuestStateChangeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit implementation that the Advanced browsable state hides from ordinary member
        /// lists. It forwards straight to the channel proxy and is reached by casting the client to
        /// IQuestNotesService, as OnBeginCharacterGetSkill does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterGetSkill(IdentifyToken token, string targetId, string skillId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterGetSkill(token, targetId, skillId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterGetSkill(System.IAsyncResult result) {
            // Completes the call tied to result. A fault reported by the channel surfaces here as
            // an exception, and InvokeAsync reports it through the Error of the completion
            // arguments rather than letting it escape.
            base.Channel.EndCharacterGetSkill(result);
        }
        
        private System.IAsyncResult OnBeginCharacterGetSkill(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // VerifyCallbackEvents runs before any argument is read or the channel is used, so
            // whatever it checks applies to every asynchronous start of this operation.
            this.VerifyCallbackEvents();
            // Indexes 0 to 2 follow the order in which CharacterGetSkillAsync builds the array. An
            // element of another type at one of these positions makes its cast throw
            // InvalidCastException.
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string targetId = ((string)(inValues[1]));
            string skillId = ((string)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterGetSkill(token, targetId, skillId, callback, asyncState);
        }
        
        private object[] OnEndCharacterGetSkill(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterGetSkill(result);
            // Returns null because the operation has no result, so Results in the completion
            // arguments is null for this operation.
            return null;
        }
        
        private void OnCharacterGetSkillCompleted(object state) {
            // With no subscriber the completion is dropped, and any error from the call then goes
            // unobserved.
            if ((this.characterGetSkillCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs that InvokeAsync posted, so the
                // cast holds for completions that arrive along that path.
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are copied because the operation returns
                // nothing. A handler should check Error before treating the skill as granted.
                this.characterGetSkillCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CharacterGetSkillAsync(IdentifyToken token, string targetId, string skillId) {
            // Passes a null userState, so handlers see null in UserState and cannot tell two
            // pending calls of this operation apart.
            this.CharacterGetSkillAsync(token, targetId, skillId, null);
        }
        
        public void CharacterGetSkillAsync(IdentifyToken token, string targetId, string skillId, object userState) {
            if ((this.onBeginCharacterGetSkillDelegate == null)) {
                this.onBeginCharacterGetSkillDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterGetSkill);
            }
            if ((this.onEndCharacterGetSkillDelegate == null)) {
                this.onEndCharacterGetSkillDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterGetSkill);
            }
            if ((this.onCharacterGetSkillCompletedDelegate == null)) {
                this.onCharacterGetSkillCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterGetSkillCompleted);
            }
            // The array order token, targetId, skillId is the contract that
            // OnBeginCharacterGetSkill reads back by index. Reordering one side without the other
            // would swap targetId and skillId silently, because both are strings.
            base.InvokeAsync(this.onBeginCharacterGetSkillDelegate, new object[] {
                        token,
                        targetId,
                        skillId}, this.onEndCharacterGetSkillDelegate, this.onCharacterGetSkillCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterDeleteSkill(IdentifyToken token, string targetId, string skillId, System.AsyncCallback callback, object asyncState) {
            // Forwards to the channel proxy unchanged. The callback and asyncState that
            // InvokeAsync supplies are passed through, so the channel reports completion back into
            // InvokeAsync.
            return base.Channel.BeginCharacterDeleteSkill(token, targetId, skillId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterDeleteSkill(System.IAsyncResult result) {
            base.Channel.EndCharacterDeleteSkill(result);
        }
        
        private System.IAsyncResult OnBeginCharacterDeleteSkill(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Called before unpacking, just as for every other operation in this client.
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string targetId = ((string)(inValues[1]));
            // Index 2 is skillId and index 1 is targetId, as placed by CharacterDeleteSkillAsync.
            string skillId = ((string)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterDeleteSkill(token, targetId, skillId, callback, asyncState);
        }
        
        private object[] OnEndCharacterDeleteSkill(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterDeleteSkill(result);
            // No return value, so null takes the place of a result array.
            return null;
        }
        
        private void OnCharacterDeleteSkillCompleted(object state) {
            // Raises characterDeleteSkillCompleted only when a handler is attached. The arguments
            // are wrapped in a plain AsyncCompletedEventArgs because there is no result to carry.
            if ((this.characterDeleteSkillCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.characterDeleteSkillCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CharacterDeleteSkillAsync(IdentifyToken token, string targetId, string skillId) {
            // Shorthand for the four-argument overload with a null userState.
            this.CharacterDeleteSkillAsync(token, targetId, skillId, null);
        }
        
        public void CharacterDeleteSkillAsync(IdentifyToken token, string targetId, string skillId, object userState) {
            if ((this.onBeginCharacterDeleteSkillDelegate == null)) {
                this.onBeginCharacterDeleteSkillDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterDeleteSkill);
            }
            if ((this.onEndCharacterDeleteSkillDelegate == null)) {
                this.onEndCharacterDeleteSkillDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterDeleteSkill);
            }
            if ((this.onCharacterDeleteSkillCompletedDelegate == null)) {
                this.onCharacterDeleteSkillCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterDeleteSkillCompleted);
            }
            // Starts the delete through InvokeAsync with the same argument order that
            // OnBeginCharacterDeleteSkill expects.
            base.InvokeAsync(this.onBeginCharacterDeleteSkillDelegate, new object[] {
                        token,
                        targetId,
                        skillId}, this.onEndCharacterDeleteSkillDelegate, this.onCharacterDeleteSkillCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterSkillLevelUp(IdentifyToken token, string skillId, SkillLevelupType LevelupType, System.AsyncCallback callback, object asyncState) {
            // Passes skillId and the level-up kind to the channel. Unlike the other skill
            // operations, this one takes no targetId.
            return base.Channel.BeginCharacterSkillLevelUp(token, skillId, LevelupType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterSkillLevelUp(System.IAsyncResult result) {
            base.Channel.EndCharacterSkillLevelUp(result);
        }
        
        private System.IAsyncResult OnBeginCharacterSkillLevelUp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The same pre-start check that every OnBegin method in this client runs.
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string skillId = ((string)(inValues[1]));
            // Index 2 holds the boxed SkillLevelupType that CharacterSkillLevelUpAsync placed
            // there, and the cast unboxes it back to the enum.
            SkillLevelupType LevelupType = ((SkillLevelupType)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterSkillLevelUp(token, skillId, LevelupType, callback, asyncState);
        }
        
        private object[] OnEndCharacterSkillLevelUp(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterSkillLevelUp(result);
            // Void operation, so the completion arguments get a null Results.
            return null;
        }
        
        private void OnCharacterSkillLevelUpCompleted(object state) {
            if ((this.characterSkillLevelUpCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Only the outcome is reported: Error, Cancelled and UserState. A handler learns
                // whether the level-up failed, but receives no new level or other value from this
                // event.
                this.characterSkillLevelUpCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CharacterSkillLevelUpAsync(IdentifyToken token, string skillId, SkillLevelupType LevelupType) {
            // Forwards with a null userState.
            this.CharacterSkillLevelUpAsync(token, skillId, LevelupType, null);
        }
        
        public void CharacterSkillLevelUpAsync(IdentifyToken token, string skillId, SkillLevelupType LevelupType, object userState) {
            if ((this.onBeginCharacterSkillLevelUpDelegate == null)) {
                this.onBeginCharacterSkillLevelUpDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterSkillLevelUp);
            }
            if ((this.onEndCharacterSkillLevelUpDelegate == null)) {
                this.onEndCharacterSkillLevelUpDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterSkillLevelUp);
            }
            if ((this.onCharacterSkillLevelUpCompletedDelegate == null)) {
                this.onCharacterSkillLevelUpCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterSkillLevelUpCompleted);
            }
            // Packs token, skillId and LevelupType in the order OnBeginCharacterSkillLevelUp reads
            // them.
            base.InvokeAsync(this.onBeginCharacterSkillLevelUpDelegate, new object[] {
                        token,
                        skillId,
                        LevelupType}, this.onEndCharacterSkillLevelUpDelegate, this.onCharacterSkillLevelUpCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterGetMoney(IdentifyToken token, string targetId, int value, System.AsyncCallback callback, object asyncState) {
            // Sends the amount as an int together with targetId. Any limit on the amount is
            // applied on the service side, not in this client.
            return base.Channel.BeginCharacterGetMoney(token, targetId, value, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterGetMoney(System.IAsyncResult result) {
            base.Channel.EndCharacterGetMoney(result);
        }
        
        private System.IAsyncResult OnBeginCharacterGetMoney(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs the same check as every other OnBegin method before the arguments are unpacked.
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string targetId = ((string)(inValues[1]));
            // The amount was boxed when CharacterGetMoneyAsync put it in the array and is unboxed
            // here. For example, 50 stored as a boxed int comes back as 50, while a boxed long or
            // short at index 2 would make this cast throw.
            int value = ((int)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterGetMoney(token, targetId, value, callback, asyncState);
        }
        
        private object[] OnEndCharacterGetMoney(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterGetMoney(result);
            // Void operation, so null is returned in place of a result array.
            return null;
        }
        
        private void OnCharacterGetMoneyCompleted(object state) {
            // Without a subscriber, no caller sees the completion or any error from the money
            // change.
            if ((this.characterGetMoneyCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.characterGetMoneyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CharacterGetMoneyAsync(IdentifyToken token, string targetId, int value) {
            // Null userState, so UserState in the event is null for calls started this way.
            this.CharacterGetMoneyAsync(token, targetId, value, null);
        }
        
        public void CharacterGetMoneyAsync(IdentifyToken token, string targetId, int value, object userState) {
            if ((this.onBeginCharacterGetMoneyDelegate == null)) {
                this.onBeginCharacterGetMoneyDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterGetMoney);
            }
            if ((this.onEndCharacterGetMoneyDelegate == null)) {
                this.onEndCharacterGetMoneyDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterGetMoney);
            }
            if ((this.onCharacterGetMoneyCompletedDelegate == null)) {
                this.onCharacterGetMoneyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterGetMoneyCompleted);
            }
            // The value argument is an int, so putting it into this object array boxes it.
            base.InvokeAsync(this.onBeginCharacterGetMoneyDelegate, new object[] {
                        token,
                        targetId,
                        value}, this.onEndCharacterGetMoneyDelegate, this.onCharacterGetMoneyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetCharacterVariable(IdentifyToken token, string variableId, System.AsyncCallback callback, object asyncState) {
            // Begins the read on the channel. Unlike the Set operations, its End counterpart
            // returns a string.
            return base.Channel.BeginGetCharacterVariable(token, variableId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IQuestNotesService.EndGetCharacterVariable(System.IAsyncResult result) {
            // Returns the string produced by the channel's End call, or throws if the call
            // faulted.
            return base.Channel.EndGetCharacterVariable(result);
        }
        
        private System.IAsyncResult OnBeginGetCharacterVariable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string variableId = ((string)(inValues[1]));
            // Two arguments only: index 0 is the token and index 1 is variableId.
            return ((IQuestNotesService)(this)).BeginGetCharacterVariable(token, variableId, callback, asyncState);
        }
        
        private object[] OnEndGetCharacterVariable(System.IAsyncResult result) {
            // The single result is wrapped in a one-element array, because InvokeAsync carries
            // results as object[].
            string retVal = ((IQuestNotesService)(this)).EndGetCharacterVariable(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCharacterVariableCompleted(object state) {
            if ((this.getCharacterVariableCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Unlike the void operations, this handler receives
                // GetCharacterVariableCompletedEventArgs built from e.Results, so the string read
                // by OnEndGetCharacterVariable reaches the subscriber along with Error, Cancelled
                // and UserState.
                this.getCharacterVariableCompleted(this, new GetCharacterVariableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCharacterVariableAsync(IdentifyToken token, string variableId) {
            // Passes a null userState to the full overload.
            this.GetCharacterVariableAsync(token, variableId, null);
        }
        
        public void GetCharacterVariableAsync(IdentifyToken token, string variableId, object userState) {
            if ((this.onBeginGetCharacterVariableDelegate == null)) {
                this.onBeginGetCharacterVariableDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetCharacterVariable);
            }
            if ((this.onEndGetCharacterVariableDelegate == null)) {
                this.onEndGetCharacterVariableDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetCharacterVariable);
            }
            if ((this.onGetCharacterVariableCompletedDelegate == null)) {
                this.onGetCharacterVariableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCharacterVariableCompleted);
            }
            // A two-element array, matching the two reads in OnBeginGetCharacterVariable.
            base.InvokeAsync(this.onBeginGetCharacterVariableDelegate, new object[] {
                        token,
                        variableId}, this.onEndGetCharacterVariableDelegate, this.onGetCharacterVariableCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginSetCharacterVariable(IdentifyToken token, string variableId, string value, System.AsyncCallback callback, object asyncState) {
            // Passes variableId and value to the channel. The End call for this operation returns
            // nothing.
            return base.Channel.BeginSetCharacterVariable(token, variableId, value, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndSetCharacterVariable(System.IAsyncResult result) {
            base.Channel.EndSetCharacterVariable(result);
        }
        
        private System.IAsyncResult OnBeginSetCharacterVariable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The same pre-start check as all other OnBegin methods.
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string variableId = ((string)(inValues[1]));
            // Index 2 holds value and index 1 holds variableId. Both are strings, so their order
            // in SetCharacterVariableAsync must stay aligned with these indexes.
            string value = ((string)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginSetCharacterVariable(token, variableId, value, callback, asyncState);
        }
        
        private object[] OnEndSetCharacterVariable(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndSetCharacterVariable(result);
            // Nothing to return, so the completion arguments carry null Results.
            return null;
        }
        
        private void OnSetCharacterVariableCompleted(object state) {
            if ((this.setCharacterVariableCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Reports only Error, Cancelled and UserState. A subscriber that needs the stored
                // value must read it back with GetCharacterVariableAsync.
                this.setCharacterVariableCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetCharacterVariableAsync(IdentifyToken token, string variableId, string value) {
            // Forwards with a null userState.
            this.SetCharacterVariableAsync(token, variableId, value, null);
        }
        
        public void SetCharacterVariableAsync(IdentifyToken token, string variableId, string value, object userState) {
            if ((this.onBeginSetCharacterVariableDelegate == null)) {
                this.onBeginSetCharacterVariableDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginSetCharacterVariable);
            }
            if ((this.onEndSetCharacterVariableDelegate == null)) {
                this.onEndSetCharacterVariableDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndSetCharacterVariable);
            }
            if ((this.onSetCharacterVariableCompletedDelegate == null)) {
                this.onSetCharacterVariableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCharacterVariableCompleted);
            }
            // The array order token, variableId, value is the one that OnBeginSetCharacterVariable
            // reads back.
            base.InvokeAsync(this.onBeginSetCharacterVariableDelegate, new object[] {
                        token,
                        variableId,
                        value}, this.onEndSetCharacterVariableDelegate, this.onSetCharacterVariableCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetGlobalVariable(IdentifyToken token, string variableId, System.AsyncCallback callback, object asyncState) {
            // Begins the read of a global variable. Its End returns a GlobalVariable object rather
            // than a string.
            return base.Channel.BeginGetGlobalVariable(token, variableId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GlobalVariable IQuestNotesService.EndGetGlobalVariable(System.IAsyncResult result) {
            return base.Channel.EndGetGlobalVariable(result);
        }
        
        private System.IAsyncResult OnBeginGetGlobalVariable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The same pre-start check as all other OnBegin methods.
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string variableId = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginGetGlobalVariable(token, variableId, callback, asyncState);
        }
        
        private object[] OnEndGetGlobalVariable(System.IAsyncResult result) {
            // The GlobalVariable from the channel is placed as the only element of the results
            // array.
            GlobalVariable retVal = ((IQuestNotesService)(this)).EndGetGlobalVariable(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetGlobalVariableCompleted(object state) {
            if ((this.getGlobalVariableCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // GetGlobalVariableCompletedEventArgs receives the one-element results array
                // together with the error, the cancellation flag and the user state.
                this.getGlobalVariableCompleted(this, new GetGlobalVariableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetGlobalVariableAsync(IdentifyToken token, string variableId) {
            // Forwards with a null userState.
            this.GetGlobalVariableAsync(token, variableId, null);
        }
        
        public void GetGlobalVariableAsync(IdentifyToken token, string variableId, object userState) {
            if ((this.onBeginGetGlobalVariableDelegate == null)) {
                this.onBeginGetGlobalVariableDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetGlobalVariable);
            }
            if ((this.onEndGetGlobalVariableDelegate == null)) {
                this.onEndGetGlobalVariableDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetGlobalVariable);
            }
            if ((this.onGetGlobalVariableCompletedDelegate == null)) {
                this.onGetGlobalVariableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGlobalVariableCompleted);
            }
            // Packs only token and variableId, in the order read by OnBeginGetGlobalVariable.
            base.InvokeAsync(this.onBeginGetGlobalVariableDelegate, new object[] {
                        token,
                        variableId}, this.onEndGetGlobalVariableDelegate, this.onGetGlobalVariableCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginSetBoardVariable(IdentifyToken token, string variableId, string value, string locker, System.AsyncCallback callback, object asyncState) {
            // Takes a fourth string, locker, in addition to variableId and value, and its End
            // returns a string.
            return base.Channel.BeginSetBoardVariable(token, variableId, value, locker, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IQuestNotesService.EndSetBoardVariable(System.IAsyncResult result) {
            return base.Channel.EndSetBoardVariable(result);
        }
        
        private System.IAsyncResult OnBeginSetBoardVariable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The same pre-start check as all other OnBegin methods.
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string variableId = ((string)(inValues[1]));
            string value = ((string)(inValues[2]));
            // Index 3 holds locker. Value and locker are both strings, so swapping their order in
            // SetBoardVariableAsync would still compile and run but would send each one in the
            // other's place.
            string locker = ((string)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginSetBoardVariable(token, variableId, value, locker, callback, asyncState);
        }
        
        private object[] OnEndSetBoardVariable(System.IAsyncResult result) {
            // The string returned by the End call is carried as the single element of the result
            // array.
            string retVal = ((IQuestNotesService)(this)).EndSetBoardVariable(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetBoardVariableCompleted(object state) {
            if ((this.setBoardVariableCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Unlike SetCharacterVariable, this set operation returns a result, so the event
                // arguments receive e.Results.
                this.setBoardVariableCompleted(this, new SetBoardVariableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetBoardVariableAsync(IdentifyToken token, string variableId, string value, string locker) {
            // Forwards with a null userState to the five-argument overload below.
            this.SetBoardVariableAsync(token, variableId, value, locker, null);
        }
        
        public void SetBoardVariableAsync(IdentifyToken token, string variableId, string value, string locker, object userState) {
            if ((this.onBeginSetBoardVariableDelegate == null)) {
                this.onBeginSetBoardVariableDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginSetBoardVariable);
            }
            if ((this.onEndSetBoardVariableDelegate == null)) {
                this.onEndSetBoardVariableDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndSetBoardVariable);
            }
            if ((this.onSetBoardVariableCompletedDelegate == null)) {
                this.onSetBoardVariableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetBoardVariableCompleted);
            }
            // A four-element array whose positions must stay in step with indexes 0 to 3 in
            // OnBeginSetBoardVariable.
            base.InvokeAsync(this.onBeginSetBoardVariableDelegate, new object[] {
                        token,
                        variableId,
                        value,
                        locker}, this.onEndSetBoardVariableDelegate, this.onSetBoardVariableCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginGetBoardVariable(IdentifyToken token, string variableId, System.AsyncCallback callback, object asyncState) {
            // Begins the read of a board variable. Its End returns a BoardVariable object.
            return base.Channel.BeginGetBoardVariable(token, variableId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BoardVariable IQuestNotesService.EndGetBoardVariable(System.IAsyncResult result) {
            return base.Channel.EndGetBoardVariable(result);
        }
        
        private System.IAsyncResult OnBeginGetBoardVariable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The same pre-start check as all other OnBegin methods.
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string variableId = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginGetBoardVariable(token, variableId, callback, asyncState);
        }
        
        private object[] OnEndGetBoardVariable(System.IAsyncResult result) {
            // The BoardVariable is wrapped as the only element of the result array that
            // InvokeAsync hands to the completion step.
            BoardVariable retVal = ((IQuestNotesService)(this)).EndGetBoardVariable(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBoardVariableCompleted(object state) {
            if ((this.getBoardVariableCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // GetBoardVariableCompletedEventArgs is built from e.Results, so the subscriber
                // receives the BoardVariable along with the error, the cancellation flag and the
                // user state.
                this.getBoardVariableCompleted(this, new GetBoardVariableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBoardVariableAsync(IdentifyToken token, string variableId) {
            // Forwards with a null userState.
            this.GetBoardVariableAsync(token, variableId, null);
        }
        
        public void GetBoardVariableAsync(IdentifyToken token, string variableId, object userState) {
            if ((this.onBeginGetBoardVariableDelegate == null)) {
                this.onBeginGetBoardVariableDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGetBoardVariable);
            }
            if ((this.onEndGetBoardVariableDelegate == null)) {
                this.onEndGetBoardVariableDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGetBoardVariable);
            }
            if ((this.onGetBoardVariableCompletedDelegate == null)) {
                this.onGetBoardVariableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBoardVariableCompleted);
            }
            // Two elements, token and variableId, in the order OnBeginGetBoardVariable reads them.
            base.InvokeAsync(this.onBeginGetBoardVariableDelegate, new object[] {
                        token,
                        variableId}, this.onEndGetBoardVariableDelegate, this.onGetBoardVariableCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginSetGlobalVariable(IdentifyToken token, string variableId, string value, string locker, System.AsyncCallback callback, object asyncState) {
            // Has the same shape as BeginSetBoardVariable: variableId, value and locker go to the
            // channel, and the End call returns a string.
            return base.Channel.BeginSetGlobalVariable(token, variableId, value, locker, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IQuestNotesService.EndSetGlobalVariable(System.IAsyncResult result) {
            return base.Channel.EndSetGlobalVariable(result);
        }
        
        private System.IAsyncResult OnBeginSetGlobalVariable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The same pre-start check as all other OnBegin methods.
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string variableId = ((string)(inValues[1]));
            string value = ((string)(inValues[2]));
            // As in OnBeginSetBoardVariable, index 2 is value and index 3 is locker, and the two
            // strings must not change places in the packing array.
            string locker = ((string)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginSetGlobalVariable(token, variableId, value, locker, callback, asyncState);
        }
        
        private object[] OnEndSetGlobalVariable(System.IAsyncResult result) {
            // Wraps the returned string in a one-element array for InvokeAsync.
            string retVal = ((IQuestNotesService)(this)).EndSetGlobalVariable(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetGlobalVariableCompleted(object state) {
            if ((this.setGlobalVariableCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // SetGlobalVariableCompletedEventArgs receives the result array, so the string
                // from the End call is passed on to the subscriber.
                this.setGlobalVariableCompleted(this, new SetGlobalVariableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetGlobalVariableAsync(IdentifyToken token, string variableId, string value, string locker) {
            // Forwards with a null userState, so UserState in the completion event is null for
            // calls started through this overload.
            this.SetGlobalVariableAsync(token, variableId, value, locker, null);
        }
    }
}
