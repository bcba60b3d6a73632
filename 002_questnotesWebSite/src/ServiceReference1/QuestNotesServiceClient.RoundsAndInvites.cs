/*
 * Exposes a set of service operations that return no value, all sent over a duplex channel, in the
 * event-based asynchronous style. The operations cover rounds, effects, party positions, invites,
 * trades, event positions and character classes. Each public overload that takes a userState fills
 * three delegate fields the first time it runs and packs its arguments into an object array for
 * ClientBase.InvokeAsync. InvokeAsync calls the private OnBeginXxx adapter, which reads the array
 * back by index and starts the call through the explicit IQuestNotesService.BeginXxx member on the
 * channel. When the channel finishes, OnEndXxx completes the call through EndXxx, and
 * OnXxxCompleted raises the matching XxxCompleted event. Handlers of that event learn only about
 * errors, cancellation and their own userState.
 */
namespace questnotesWebSite.ServiceReference1 {
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        
        /// <summary>
        /// Starts the round-step operation without blocking the caller. The packing order below
        /// (token, actionDatas, step, targetCharacterId) is the contract with the begin handler,
        /// which reads the array back by position.
        /// </summary>
        public void GoNextRoundStepAsync(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<ActionData> actionDatas, int step, string targetCharacterId, object userState) {
            // Each of the three delegate fields is null until the first call and is then reused by
            // every later call on this client instance, so the bound delegates are allocated only
            // once.
            if ((this.onBeginGoNextRoundStepDelegate == null)) {
                this.onBeginGoNextRoundStepDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginGoNextRoundStep);
            }
            if ((this.onEndGoNextRoundStepDelegate == null)) {
                this.onEndGoNextRoundStepDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndGoNextRoundStep);
            }
            if ((this.onGoNextRoundStepCompletedDelegate == null)) {
                this.onGoNextRoundStepCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGoNextRoundStepCompleted);
            }
            // InvokeAsync passes this array to the begin delegate and runs the end delegate when
            // the channel call finishes. It then posts the completed callback to the
            // synchronization context captured at the start, with an InvokeAsyncCompletedEventArgs
            // that holds any error, the cancel flag and userState.
            base.InvokeAsync(this.onBeginGoNextRoundStepDelegate, new object[] {
                        token,
                        actionDatas,
                        step,
                        targetCharacterId}, this.onEndGoNextRoundStepDelegate, this.onGoNextRoundStepCompletedDelegate, userState);
        }

		/// <summary>
		/// Explicit interface member, so only code holding an IQuestNotesService reference can
		/// reach it, and the attribute keeps it out of default IntelliSense lists. It hands the
		/// token straight to the channel proxy, which sends the request.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.ServiceReference1.IQuestNotesService.BeginEndRound(IdentifyToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEndRound(token, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call. A fault or communication error raised by the channel comes
        /// out of this call as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void questnotesWebSite.ServiceReference1.IQuestNotesService.EndEndRound(System.IAsyncResult result) {
            base.Channel.EndEndRound(result);
        }
        
        /// <summary>
        /// Begin adapter that InvokeAsync calls. It rebuilds the typed argument from the packed
        /// array and returns the channel's IAsyncResult, so InvokeAsync can hook the completion.
        /// </summary>
        private System.IAsyncResult OnBeginEndRound(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Every begin adapter in this class calls this first, so whatever it does takes place
            // before the request leaves the client.
            this.VerifyCallbackEvents();
            // EndRoundAsync packs the token as the only element, so index 0 is the token. If the
            // begin delegate throws, for example on a bad cast, InvokeAsync catches the exception
            // and reports it as the completed event's Error.
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginEndRound(token, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter. Any exception from the channel's End call propagates to InvokeAsync, which
        /// records it as the error of the finished operation instead of letting it escape.
        /// </summary>
        private object[] OnEndEndRound(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndEndRound(result);
            // Null results are fine here because the completed handler reads only Error, Cancelled
            // and UserState and never touches Results.
            return null;
        }

		/// <summary>
		/// Completion callback for EndRound. InvokeAsync posts it with the
		/// InvokeAsyncCompletedEventArgs it built, so it usually runs on the thread or context that
		/// started the call.
		/// </summary>
		private void OnEndRoundCompleted(object state)
		{
			// When no handler is attached, the outcome, including any error, is dropped without
			// any notice.
			if ((this.EndRoundCompleted != null))
			{
				// The state object arrives typed as object and has to be cast back to the
				// ClientBase event args before its fields can be read.
				System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
				// The args are rewrapped as plain AsyncCompletedEventArgs, because this operation
				// has no result values to expose to subscribers.
				this.EndRoundCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
        
        /// <summary>
        /// Convenience overload that passes a null userState. Handlers therefore cannot tell
        /// overlapping EndRound calls apart by their state.
        /// </summary>
        public void EndRoundAsync(IdentifyToken token) {
            this.EndRoundAsync(token, null);
        }
        
        /// <summary>
        /// Follows the same cached-delegate pattern. Its array has a single slot, which
        /// OnBeginEndRound reads back as index 0.
        /// </summary>
        public void EndRoundAsync(IdentifyToken token, object userState) {
            if ((this.onBeginEndRoundDelegate == null)) {
                this.onBeginEndRoundDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginEndRound);
            }
            if ((this.onEndEndRoundDelegate == null)) {
                this.onEndEndRoundDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndEndRound);
            }
            if ((this.onEndRoundCompletedDelegate == null)) {
                this.onEndRoundCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEndRoundCompleted);
            }
            // The end and completed delegates are passed along with the begin delegate, so all
            // three steps of one call are wired to the EndRound handlers.
            base.InvokeAsync(this.onBeginEndRoundDelegate, new object[] {
                        token}, this.onEndEndRoundDelegate, this.onEndRoundCompletedDelegate, userState);
        }

		/// <summary>
		/// Explicit channel pass-through for broadcasting an effect. It forwards the result data
		/// and the step flag in the same order it receives them.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.ServiceReference1.IQuestNotesService.BeginBroadcastEffect(IdentifyToken token, ResultData resultData, bool isIncrementStep, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBroadcastEffect(token, resultData, isIncrementStep, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the broadcast call on the channel. Like the other End members here, it returns
        /// nothing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void questnotesWebSite.ServiceReference1.IQuestNotesService.EndBroadcastEffect(System.IAsyncResult result) {
            base.Channel.EndBroadcastEffect(result);
        }
        
        /// <summary>
        /// Unpacks three slots in this order: 0 is the token, 1 is resultData and 2 is
        /// isIncrementStep. This order mirrors the array that BroadcastEffectAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginBroadcastEffect(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            ResultData resultData = ((ResultData)(inValues[1]));
            // The flag travels boxed as an object, and unboxing needs an exact bool in slot 2. For
            // example, the array [token, data, true] yields true, while a swapped order would
            // throw InvalidCastException and show up as the event's Error.
            bool isIncrementStep = ((bool)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginBroadcastEffect(token, resultData, isIncrementStep, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the broadcast. A null return is enough because the completed handler does not
        /// read results.
        /// </summary>
        private object[] OnEndBroadcastEffect(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndBroadcastEffect(result);
            return null;
        }

		/// <summary>
		/// Completion callback for BroadcastEffect. It forwards only the error, cancel flag and
		/// caller state to the BroadcastEffectCompleted subscribers.
		/// </summary>
		private void OnBroadcastEffectCompleted(object state)
		{
			// Without a subscriber, a failed broadcast goes unnoticed on this client.
			if ((this.BroadcastEffectCompleted != null))
			{
				System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
				this.BroadcastEffectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
        
        /// <summary>
        /// Passes a null userState to the full overload below.
        /// </summary>
        public void BroadcastEffectAsync(IdentifyToken token, ResultData resultData, bool isIncrementStep) {
            this.BroadcastEffectAsync(token, resultData, isIncrementStep, null);
        }
        
        /// <summary>
        /// Builds the cached delegates on first use and then queues the broadcast through
        /// InvokeAsync. The method returns before any network work completes.
        /// </summary>
        public void BroadcastEffectAsync(IdentifyToken token, ResultData resultData, bool isIncrementStep, object userState) {
            if ((this.onBeginBroadcastEffectDelegate == null)) {
                this.onBeginBroadcastEffectDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginBroadcastEffect);
            }
            if ((this.onEndBroadcastEffectDelegate == null)) {
                this.onEndBroadcastEffectDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndBroadcastEffect);
            }
            if ((this.onBroadcastEffectCompletedDelegate == null)) {
                this.onBroadcastEffectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBroadcastEffectCompleted);
            }
            // isIncrementStep is boxed here at position 2, and OnBeginBroadcastEffect unboxes it
            // from index 2.
            base.InvokeAsync(this.onBeginBroadcastEffectDelegate, new object[] {
                        token,
                        resultData,
                        isIncrementStep}, this.onEndBroadcastEffectDelegate, this.onBroadcastEffectCompletedDelegate, userState);
        }
        /// <summary>
        /// Channel pass-through for placing a party member. It sends the target character id and
        /// both coordinates unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.ServiceReference1.IQuestNotesService.BeginPartyMemberLocationInitialize(IdentifyToken token, string targetCharacterId, int locationX, int locationY, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPartyMemberLocationInitialize(token, targetCharacterId, locationX, locationY, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void questnotesWebSite.ServiceReference1.IQuestNotesService.EndPartyMemberLocationInitialize(System.IAsyncResult result) {
            base.Channel.EndPartyMemberLocationInitialize(result);
        }
        
        /// <summary>
        /// Reads four slots, in the order PartyMemberLocationInitializeAsync packs them: token,
        /// target id, X, Y.
        /// </summary>
        private System.IAsyncResult OnBeginPartyMemberLocationInitialize(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string targetCharacterId = ((string)(inValues[1]));
            // For the call PartyMemberLocationInitializeAsync(token, "c1", 3, 5), the array is
            // [token, "c1", 3, 5], which gives locationX = 3 and locationY = 5. Swapping X and Y
            // at the packing site would not throw, since both are int; the coordinates would
            // simply arrive transposed.
            int locationX = ((int)(inValues[2]));
            int locationY = ((int)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginPartyMemberLocationInitialize(token, targetCharacterId, locationX, locationY, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the placement call. Channel errors propagate from here to InvokeAsync.
        /// </summary>
        private object[] OnEndPartyMemberLocationInitialize(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndPartyMemberLocationInitialize(result);
            return null;
        }

		/// <summary>
		/// Completion callback for the placement. Its state is the args object that InvokeAsync
		/// posted.
		/// </summary>
		private void OnPartyMemberLocationInitializeCompleted(object state)
		{
			// Skips raising the event when no handler has been added.
			if ((this.PartyMemberLocationInitializeCompleted != null))
			{
				System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
				this.PartyMemberLocationInitializeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
        
        /// <summary>
        /// Overload without caller state. It supplies null so the full overload can do the work.
        /// </summary>
        public void PartyMemberLocationInitializeAsync(IdentifyToken token, string targetCharacterId, int locationX, int locationY) {
            this.PartyMemberLocationInitializeAsync(token, targetCharacterId, locationX, locationY, null);
        }
        
        /// <summary>
        /// Both coordinates are plain ints, and no range check happens on the client side; whatever
        /// values the caller passes are sent as they are.
        /// </summary>
        public void PartyMemberLocationInitializeAsync(IdentifyToken token, string targetCharacterId, int locationX, int locationY, object userState) {
            if ((this.onBeginPartyMemberLocationInitializeDelegate == null)) {
                this.onBeginPartyMemberLocationInitializeDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginPartyMemberLocationInitialize);
            }
            if ((this.onEndPartyMemberLocationInitializeDelegate == null)) {
                this.onEndPartyMemberLocationInitializeDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndPartyMemberLocationInitialize);
            }
            if ((this.onPartyMemberLocationInitializeCompletedDelegate == null)) {
                this.onPartyMemberLocationInitializeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPartyMemberLocationInitializeCompleted);
            }
            // The array order here must match the indexes 0 to 3 read in
            // OnBeginPartyMemberLocationInitialize.
            base.InvokeAsync(this.onBeginPartyMemberLocationInitializeDelegate, new object[] {
                        token,
                        targetCharacterId,
                        locationX,
                        locationY}, this.onEndPartyMemberLocationInitializeDelegate, this.onPartyMemberLocationInitializeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit channel pass-through for the scenario invite, taking only the token and a
        /// scenario id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.ServiceReference1.IQuestNotesService.BeginCharacterInviteScenario(IdentifyToken token, string scenarioId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterInviteScenario(token, scenarioId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the invite call on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void questnotesWebSite.ServiceReference1.IQuestNotesService.EndCharacterInviteScenario(System.IAsyncResult result) {
            base.Channel.EndCharacterInviteScenario(result);
        }
        
        /// <summary>
        /// Two-slot unpack: index 0 is the token and index 1 is the scenario id. A null scenario id
        /// casts to string without error and is sent as null.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterInviteScenario(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string scenarioId = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginCharacterInviteScenario(token, scenarioId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the scenario invite. No value comes back.
        /// </summary>
        private object[] OnEndCharacterInviteScenario(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterInviteScenario(result);
            return null;
        }

		/// <summary>
		/// Reports the end of the scenario invite to CharacterInviteScenarioCompleted subscribers,
		/// carrying error, cancel and state only.
		/// </summary>
		private void OnCharacterInviteScenarioCompleted(object state)
		{
			// With no subscribers attached, the completion is dropped silently.
			if ((this.CharacterInviteScenarioCompleted != null))
			{
				System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
				this.CharacterInviteScenarioCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
        
        /// <summary>
        /// Uses a null userState and forwards to the overload below.
        /// </summary>
        public void CharacterInviteScenarioAsync(IdentifyToken token, string scenarioId) {
            this.CharacterInviteScenarioAsync(token, scenarioId, null);
        }
        
        /// <summary>
        /// Caches the three scenario-invite delegates on first use, then queues the call.
        /// </summary>
        public void CharacterInviteScenarioAsync(IdentifyToken token, string scenarioId, object userState) {
            if ((this.onBeginCharacterInviteScenarioDelegate == null)) {
                this.onBeginCharacterInviteScenarioDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterInviteScenario);
            }
            if ((this.onEndCharacterInviteScenarioDelegate == null)) {
                this.onEndCharacterInviteScenarioDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterInviteScenario);
            }
            if ((this.onCharacterInviteScenarioCompletedDelegate == null)) {
                this.onCharacterInviteScenarioCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterInviteScenarioCompleted);
            }
            // Packs the token first and scenarioId second, matching the reads in
            // OnBeginCharacterInviteScenario.
            base.InvokeAsync(this.onBeginCharacterInviteScenarioDelegate, new object[] {
                        token,
                        scenarioId}, this.onEndCharacterInviteScenarioDelegate, this.onCharacterInviteScenarioCompletedDelegate, userState);
        }

		/// <summary>
		/// Cancels an invite on the channel for the given target and InviteType. It has the same
		/// argument shape as CharacterAcceptInvite.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.ServiceReference1.IQuestNotesService.BeginCharacterCancelInvite(IdentifyToken token, string targetCharacterId, InviteType inviteType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterCancelInvite(token, targetCharacterId, inviteType, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the cancel-invite call on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void questnotesWebSite.ServiceReference1.IQuestNotesService.EndCharacterCancelInvite(System.IAsyncResult result) {
            base.Channel.EndCharacterCancelInvite(result);
        }
        
        /// <summary>
        /// Unpacks the token, the target character id and the invite type, from indexes 0, 1 and 2.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterCancelInvite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string targetCharacterId = ((string)(inValues[1]));
            // Slot 2 holds a boxed InviteType, and the unboxing cast turns it back into the enum
            // value the caller passed.
            InviteType inviteType = ((InviteType)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterCancelInvite(token, targetCharacterId, inviteType, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the cancel-invite call. Any failure here becomes the event's Error.
        /// </summary>
        private object[] OnEndCharacterCancelInvite(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterCancelInvite(result);
            return null;
        }

		/// <summary>
		/// Completion callback that raises CharacterCancelInviteCompleted with the error, cancel
		/// flag and userState.
		/// </summary>
		private void OnCharacterCancelInviteCompleted(object state)
		{
			if ((this.CharacterCancelInviteCompleted != null))
			{
				System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
				this.CharacterCancelInviteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CharacterCancelInviteAsync(IdentifyToken token, string targetCharacterId, InviteType inviteType) {
            this.CharacterCancelInviteAsync(token, targetCharacterId, inviteType, null);
        }
        
        /// <summary>
        /// Same flow as accept-invite, but bound to the cancel handlers. Mixing up the two sets of
        /// delegate fields would route results to the wrong event.
        /// </summary>
        public void CharacterCancelInviteAsync(IdentifyToken token, string targetCharacterId, InviteType inviteType, object userState) {
            if ((this.onBeginCharacterCancelInviteDelegate == null)) {
                this.onBeginCharacterCancelInviteDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterCancelInvite);
            }
            if ((this.onEndCharacterCancelInviteDelegate == null)) {
                this.onEndCharacterCancelInviteDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterCancelInvite);
            }
            if ((this.onCharacterCancelInviteCompletedDelegate == null)) {
                this.onCharacterCancelInviteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterCancelInviteCompleted);
            }
            // Argument order token, targetCharacterId, inviteType; OnBeginCharacterCancelInvite
            // reads them back in this order.
            base.InvokeAsync(this.onBeginCharacterCancelInviteDelegate, new object[] {
                        token,
                        targetCharacterId,
                        inviteType}, this.onEndCharacterCancelInviteDelegate, this.onCharacterCancelInviteCompletedDelegate, userState);
        }

		/// <summary>
		/// Accept counterpart of CharacterCancelInvite. The two differ only in which channel
		/// operation they start and which event they raise.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.ServiceReference1.IQuestNotesService.BeginCharacterAcceptInvite(IdentifyToken token, string targetCharacterId, InviteType inviteType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterAcceptInvite(token, targetCharacterId, inviteType, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the accept-invite call on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void questnotesWebSite.ServiceReference1.IQuestNotesService.EndCharacterAcceptInvite(System.IAsyncResult result) {
            base.Channel.EndCharacterAcceptInvite(result);
        }
        
        /// <summary>
        /// Reads the same three slots as the cancel adapter: token, target id and InviteType.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterAcceptInvite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string targetCharacterId = ((string)(inValues[1]));
            InviteType inviteType = ((InviteType)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterAcceptInvite(token, targetCharacterId, inviteType, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the accept-invite call and returns no results.
        /// </summary>
        private object[] OnEndCharacterAcceptInvite(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterAcceptInvite(result);
            return null;
        }

		/// <summary>
		/// Raises CharacterAcceptInviteCompleted, if it has subscribers, once the accept call has
		/// finished or failed.
		/// </summary>
		private void OnCharacterAcceptInviteCompleted(object state)
		{
			if ((this.CharacterAcceptInviteCompleted != null))
			{
				System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
				this.CharacterAcceptInviteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
        
        /// <summary>
        /// Null-state overload for accepting an invite.
        /// </summary>
        public void CharacterAcceptInviteAsync(IdentifyToken token, string targetCharacterId, InviteType inviteType) {
            this.CharacterAcceptInviteAsync(token, targetCharacterId, inviteType, null);
        }
        
        /// <summary>
        /// Fills the accept-invite delegate fields once and queues the call with its three packed
        /// arguments.
        /// </summary>
        public void CharacterAcceptInviteAsync(IdentifyToken token, string targetCharacterId, InviteType inviteType, object userState) {
            if ((this.onBeginCharacterAcceptInviteDelegate == null)) {
                this.onBeginCharacterAcceptInviteDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterAcceptInvite);
            }
            if ((this.onEndCharacterAcceptInviteDelegate == null)) {
                this.onEndCharacterAcceptInviteDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterAcceptInvite);
            }
            if ((this.onCharacterAcceptInviteCompletedDelegate == null)) {
                this.onCharacterAcceptInviteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterAcceptInviteCompleted);
            }
            base.InvokeAsync(this.onBeginCharacterAcceptInviteDelegate, new object[] {
                        token,
                        targetCharacterId,
                        inviteType}, this.onEndCharacterAcceptInviteDelegate, this.onCharacterAcceptInviteCompletedDelegate, userState);
        }

		/// <summary>
		/// Channel pass-through for a trade order. It forwards the item id collection and the money
		/// amount to the service.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.ServiceReference1.IQuestNotesService.BeginCharacterTradeOrder(IdentifyToken token, string targetCharacterId, System.Collections.ObjectModel.ObservableCollection<string> characterItemIds, int money, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterTradeOrder(token, targetCharacterId, characterItemIds, money, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the trade-order call on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void questnotesWebSite.ServiceReference1.IQuestNotesService.EndCharacterTradeOrder(System.IAsyncResult result) {
            base.Channel.EndCharacterTradeOrder(result);
        }
        
        /// <summary>
        /// Unpacks four slots: 0 is the token, 1 is the target id, 2 is the item id collection and
        /// 3 is money.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterTradeOrder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string targetCharacterId = ((string)(inValues[1]));
            // The cast back to ObservableCollection<string> must match the type packed by
            // CharacterTradeOrderAsync. A null collection passes through the cast as null rather
            // than failing.
            System.Collections.ObjectModel.ObservableCollection<string> characterItemIds = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[2]));
            // Money is unboxed from slot 3, so that slot must hold an int. Putting the collection
            // there would throw InvalidCastException, which is reported through the event's Error.
            int money = ((int)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginCharacterTradeOrder(token, targetCharacterId, characterItemIds, money, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the trade-order call. The service sends back no trade result through this
        /// path.
        /// </summary>
        private object[] OnEndCharacterTradeOrder(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterTradeOrder(result);
            return null;
        }

		/// <summary>
		/// Completion callback for the trade order. Subscribers get success or failure only.
		/// </summary>
		private void OnCharacterTradeOrderCompleted(object state)
		{
			if ((this.CharacterTradeOrderCompleted != null))
			{
				System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
				this.CharacterTradeOrderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
        
        /// <summary>
        /// Null-state overload for placing a trade order.
        /// </summary>
        public void CharacterTradeOrderAsync(IdentifyToken token, string targetCharacterId, System.Collections.ObjectModel.ObservableCollection<string> characterItemIds, int money) {
            this.CharacterTradeOrderAsync(token, targetCharacterId, characterItemIds, money, null);
        }
        
        /// <summary>
        /// Caches the trade delegates on first use, then hands the four arguments to InvokeAsync.
        /// </summary>
        public void CharacterTradeOrderAsync(IdentifyToken token, string targetCharacterId, System.Collections.ObjectModel.ObservableCollection<string> characterItemIds, int money, object userState) {
            if ((this.onBeginCharacterTradeOrderDelegate == null)) {
                this.onBeginCharacterTradeOrderDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterTradeOrder);
            }
            if ((this.onEndCharacterTradeOrderDelegate == null)) {
                this.onEndCharacterTradeOrderDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterTradeOrder);
            }
            if ((this.onCharacterTradeOrderCompletedDelegate == null)) {
                this.onCharacterTradeOrderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterTradeOrderCompleted);
            }
            // The packing order here fixes the indexes OnBeginCharacterTradeOrder reads; changing
            // one side without the other breaks the casts.
            base.InvokeAsync(this.onBeginCharacterTradeOrderDelegate, new object[] {
                        token,
                        targetCharacterId,
                        characterItemIds,
                        money}, this.onEndCharacterTradeOrderDelegate, this.onCharacterTradeOrderCompletedDelegate, userState);
        }

		/// <summary>
		/// Channel pass-through that sends the event position as an xml string. Nothing in this
		/// class parses or checks that string.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.ServiceReference1.IQuestNotesService.BeginCharacterSendEventPosition(IdentifyToken token, string xml, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterSendEventPosition(token, xml, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the event-position call on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void questnotesWebSite.ServiceReference1.IQuestNotesService.EndCharacterSendEventPosition(System.IAsyncResult result) {
            base.Channel.EndCharacterSendEventPosition(result);
        }
        
        /// <summary>
        /// Two-slot unpack of the token and the xml text, in the order
        /// CharacterSendEventPositionAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterSendEventPosition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string xml = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginCharacterSendEventPosition(token, xml, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the event-position send and returns no data.
        /// </summary>
        private object[] OnEndCharacterSendEventPosition(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterSendEventPosition(result);
            return null;
        }

		/// <summary>
		/// Raises CharacterSendEventPositionCompleted after the send finishes, whether it succeeded
		/// or failed.
		/// </summary>
		private void OnCharacterSendEventPositionCompleted(object state)
		{
			if ((this.CharacterSendEventPositionCompleted != null))
			{
				System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
				this.CharacterSendEventPositionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
        
        /// <summary>
        /// Supplies a null userState and forwards to the full overload.
        /// </summary>
        public void CharacterSendEventPositionAsync(IdentifyToken token, string xml) {
            this.CharacterSendEventPositionAsync(token, xml, null);
        }
        
        /// <summary>
        /// Creates the event-position delegates once per client and queues the send.
        /// </summary>
        public void CharacterSendEventPositionAsync(IdentifyToken token, string xml, object userState) {
            if ((this.onBeginCharacterSendEventPositionDelegate == null)) {
                this.onBeginCharacterSendEventPositionDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterSendEventPosition);
            }
            if ((this.onEndCharacterSendEventPositionDelegate == null)) {
                this.onEndCharacterSendEventPositionDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterSendEventPosition);
            }
            if ((this.onCharacterSendEventPositionCompletedDelegate == null)) {
                this.onCharacterSendEventPositionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterSendEventPositionCompleted);
            }
            base.InvokeAsync(this.onBeginCharacterSendEventPositionDelegate, new object[] {
                        token,
                        xml}, this.onEndCharacterSendEventPositionDelegate, this.onCharacterSendEventPositionCompletedDelegate, userState);
        }

		/// <summary>
		/// Channel pass-through for the class level-up, taking a class id and a skill id.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.ServiceReference1.IQuestNotesService.BeginCharacterClassLevelUp(IdentifyToken token, string characterClassId, string skillId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterClassLevelUp(token, characterClassId, skillId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the class level-up call on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void questnotesWebSite.ServiceReference1.IQuestNotesService.EndCharacterClassLevelUp(System.IAsyncResult result) {
            base.Channel.EndCharacterClassLevelUp(result);
        }
        
        /// <summary>
        /// Unpacks three slots: 0 is the token, 1 is characterClassId and 2 is skillId. Both ids
        /// are strings, so swapping them at the packing site would not throw; the ids would just
        /// reach the service in each other's place.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterClassLevelUp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string characterClassId = ((string)(inValues[1]));
            string skillId = ((string)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterClassLevelUp(token, characterClassId, skillId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the level-up call. No level or skill data comes back here.
        /// </summary>
        private object[] OnEndCharacterClassLevelUp(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterClassLevelUp(result);
            return null;
        }

		/// <summary>
		/// Completion callback for the class level-up. It raises the event only when a handler
		/// exists.
		/// </summary>
		private void OnCharacterClassLevelUpCompleted(object state)
		{
			if ((this.CharacterClassLevelUpCompleted != null))
			{
				System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
				this.CharacterClassLevelUpCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
        
        /// <summary>
        /// Null-state overload for the class level-up.
        /// </summary>
        public void CharacterClassLevelUpAsync(IdentifyToken token, string characterClassId, string skillId) {
            this.CharacterClassLevelUpAsync(token, characterClassId, skillId, null);
        }
        
        /// <summary>
        /// Caches the level-up delegates and queues the call, packing characterClassId before
        /// skillId.
        /// </summary>
        public void CharacterClassLevelUpAsync(IdentifyToken token, string characterClassId, string skillId, object userState) {
            if ((this.onBeginCharacterClassLevelUpDelegate == null)) {
                this.onBeginCharacterClassLevelUpDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterClassLevelUp);
            }
            if ((this.onEndCharacterClassLevelUpDelegate == null)) {
                this.onEndCharacterClassLevelUpDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterClassLevelUp);
            }
            if ((this.onCharacterClassLevelUpCompletedDelegate == null)) {
                this.onCharacterClassLevelUpCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterClassLevelUpCompleted);
            }
            base.InvokeAsync(this.onBeginCharacterClassLevelUpDelegate, new object[] {
                        token,
                        characterClassId,
                        skillId}, this.onEndCharacterClassLevelUpDelegate, this.onCharacterClassLevelUpCompletedDelegate, userState);
        }

		/// <summary>
		/// Channel pass-through for CharacterGetClass. Its End member returns void, so this
		/// operation does not return class data to the caller.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.ServiceReference1.IQuestNotesService.BeginCharacterGetClass(IdentifyToken token, string classId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterGetClass(token, classId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the get-class call on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void questnotesWebSite.ServiceReference1.IQuestNotesService.EndCharacterGetClass(System.IAsyncResult result) {
            base.Channel.EndCharacterGetClass(result);
        }
        
        /// <summary>
        /// Two-slot unpack: index 0 is the token and index 1 is classId.
        /// </summary>
        private System.IAsyncResult OnBeginCharacterGetClass(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string classId = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginCharacterGetClass(token, classId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the get-class call. Because results are null, completion handlers cannot read
        /// any returned value.
        /// </summary>
        private object[] OnEndCharacterGetClass(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterGetClass(result);
            return null;
        }

		/// <summary>
		/// Raises CharacterGetClassCompleted with only the error, cancel and state values from
		/// InvokeAsync.
		/// </summary>
		private void OnCharacterGetClassCompleted(object state)
		{
			if ((this.CharacterGetClassCompleted != null))
			{
				System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
				this.CharacterGetClassCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
        
        /// <summary>
        /// Convenience overload that passes null as userState to the three-argument
        /// CharacterGetClassAsync.
        /// </summary>
        public void CharacterGetClassAsync(IdentifyToken token, string classId) {
            this.CharacterGetClassAsync(token, classId, null);
        }
    }
}
