namespace questnotesWebSite.ServiceReference1 {
    /// <remarks/>
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        /// <summary>
        /// Adapts the InvokeAsync calling shape, with arguments packed as object[], to the typed
        /// BeginLogout call.
        /// </summary>
        private System.IAsyncResult OnBeginLogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs before the channel Begin call in every OnBegin method here, so whatever it
            // checks applies to each async operation, not once per client.
            VerifyCallbackEvents();
            // Reads the argument by position from the array that LogoutAsync builds, so slot 0
            // here must stay the token there. Reordering one side alone either fails the cast at
            // run time or passes the wrong value.
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            return ((IQuestNotesService)(this)).BeginLogout(token, callback, asyncState);
        }
        
        /// <summary>
        /// Any exception thrown by EndLogout, including a fault from the service, is caught by
        /// ClientBase and surfaces as the Error of the completion arguments, not to the caller of
        /// LogoutAsync.
        /// </summary>
        private object[] OnEndLogout(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndLogout(result);
            // A void operation has no results. Returning null leaves Results null, which is why
            // the completion handler builds plain AsyncCompletedEventArgs and never reads Results.
            return null;
        }
        
        /// <summary>
        /// Passed to InvokeAsync as a SendOrPostCallback. It therefore runs through the
        /// synchronization context captured when the call started (the UI thread in a UI app), not
        /// on the channel's I/O thread.
        /// </summary>
        private void OnLogoutCompleted(object state) {
            // With no subscriber the outcome is dropped, including any server error held in
            // e.Error, and nothing is thrown to the caller.
            if ((this.LogoutCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs that ClientBase builds from
                // OnEndLogout's return value or from the exception it raised.
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are carried over so that subscribers can tell
                // which call finished when several LogoutAsync calls overlap. Only a distinct
                // userState per call makes that possible.
                this.LogoutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LogoutAsync(IdentifyToken token) {
            // A null userState means completions of overlapping calls cannot be told apart from
            // one another in the handler.
            this.LogoutAsync(token, null);
        }
        
        /// <remarks/>
        public void LogoutAsync(IdentifyToken token, object userState) {
            // The three delegates are built on first use and kept in fields, so later calls reuse
            // them instead of allocating new ones each time.
            if ((this.onBeginLogoutDelegate == null)) {
                this.onBeginLogoutDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginLogout);
            }
            if ((this.onEndLogoutDelegate == null)) {
                this.onEndLogoutDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndLogout);
            }
            if ((this.onLogoutCompletedDelegate == null)) {
                this.onLogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutCompleted);
            }
            // InvokeAsync returns at once, and the outcome arrives only through LogoutCompleted.
            // The array order must match the indices read in OnBeginLogout.
            base.InvokeAsync(this.onBeginLogoutDelegate, new object[] {
                        token}, this.onEndLogoutDelegate, this.onLogoutCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Hidden from editor member lists so that callers use SendMessageAsync. The explicit
        /// implementation only forwards to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginSendMessage(IdentifyToken token, QuestNotesCommon.Message.MessageBase message, System.AsyncCallback callback, object asyncState) {
            // Forwards straight to the channel with no argument checks here, so a null token or
            // message is passed on as is.
            return base.Channel.BeginSendMessage(token, message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndSendMessage(System.IAsyncResult result) {
            // Must receive the IAsyncResult returned by the matching Begin call. Service faults
            // are raised here as exceptions.
            base.Channel.EndSendMessage(result);
        }
        
        private System.IAsyncResult OnBeginSendMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            QuestNotesCommon.Message.MessageBase message = ((QuestNotesCommon.Message.MessageBase)(inValues[1]));
            // Calling through the interface reaches the explicit implementation above, which
            // cannot be called by name on this class.
            return ((IQuestNotesService)(this)).BeginSendMessage(token, message, callback, asyncState);
        }
        
        private object[] OnEndSendMessage(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndSendMessage(result);
            return null;
        }
        
        private void OnSendMessageCompleted(object state) {
            // As with Logout, a missing subscriber means a failed send goes unreported.
            if ((this.sendMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.sendMessageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SendMessageAsync(IdentifyToken token, QuestNotesCommon.Message.MessageBase message) {
            this.SendMessageAsync(token, message, null);
        }
        
        /// <remarks/>
        public void SendMessageAsync(IdentifyToken token, QuestNotesCommon.Message.MessageBase message, object userState) {
            if ((this.onBeginSendMessageDelegate == null)) {
                this.onBeginSendMessageDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginSendMessage);
            }
            if ((this.onEndSendMessageDelegate == null)) {
                this.onEndSendMessageDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndSendMessage);
            }
            if ((this.onSendMessageCompletedDelegate == null)) {
                this.onSendMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendMessageCompleted);
            }
            // The array order of token, then message, must match slots 0 and 1 as read in
            // OnBeginSendMessage.
            base.InvokeAsync(this.onBeginSendMessageDelegate, new object[] {
                        token,
                        message}, this.onEndSendMessageDelegate, this.onSendMessageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCreateFavorite(IdentifyToken token, string name, string url, bool isBuy, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateFavorite(token, name, url, isBuy, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Favorite IQuestNotesService.EndCreateFavorite(System.IAsyncResult result) {
            return base.Channel.EndCreateFavorite(result);
        }
        
        private System.IAsyncResult OnBeginCreateFavorite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            // name and url are both strings in slots 1 and 2, so a swap on only one side is not
            // caught by any cast and stores the values in the wrong fields.
            string name = ((string)(inValues[1]));
            string url = ((string)(inValues[2]));
            // Unboxing needs slot 3 to hold a boxed bool. The four slots follow the order of the
            // array built in CreateFavoriteAsync.
            bool isBuy = ((bool)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginCreateFavorite(token, name, url, isBuy, callback, asyncState);
        }
        
        private object[] OnEndCreateFavorite(System.IAsyncResult result) {
            Favorite retVal = ((IQuestNotesService)(this)).EndCreateFavorite(result);
            // The single element carries the Favorite. This array reaches
            // CreateFavoriteCompletedEventArgs as e.Results, so its length and order must match
            // what that class reads.
            return new object[] {
                    retVal};
        }
        
        private void OnCreateFavoriteCompleted(object state) {
            if ((this.createFavoriteCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Results is null when the End call threw, so subscribers must check Error before
                // reading the Favorite.
                this.createFavoriteCompleted(this, new CreateFavoriteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CreateFavoriteAsync(IdentifyToken token, string name, string url, bool isBuy) {
            this.CreateFavoriteAsync(token, name, url, isBuy, null);
        }
        
        /// <remarks/>
        public void CreateFavoriteAsync(IdentifyToken token, string name, string url, bool isBuy, object userState) {
            if ((this.onBeginCreateFavoriteDelegate == null)) {
                this.onBeginCreateFavoriteDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCreateFavorite);
            }
            if ((this.onEndCreateFavoriteDelegate == null)) {
                this.onEndCreateFavoriteDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCreateFavorite);
            }
            if ((this.onCreateFavoriteCompletedDelegate == null)) {
                this.onCreateFavoriteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateFavoriteCompleted);
            }
            // isBuy is boxed into the array and unboxed from slot 3 in OnBeginCreateFavorite; the
            // two orders must stay in step.
            base.InvokeAsync(this.onBeginCreateFavoriteDelegate, new object[] {
                        token,
                        name,
                        url,
                        isBuy}, this.onEndCreateFavoriteDelegate, this.onCreateFavoriteCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginDeleteFavorite(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteFavorite(token, id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndDeleteFavorite(System.IAsyncResult result) {
            base.Channel.EndDeleteFavorite(result);
        }
        
        private System.IAsyncResult OnBeginDeleteFavorite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string id = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginDeleteFavorite(token, id, callback, asyncState);
        }
        
        private object[] OnEndDeleteFavorite(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndDeleteFavorite(result);
            return null;
        }
        
        private void OnDeleteFavoriteCompleted(object state) {
            if ((this.deleteFavoriteCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteFavoriteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeleteFavoriteAsync(IdentifyToken token, string id) {
            this.DeleteFavoriteAsync(token, id, null);
        }
        
        /// <remarks/>
        public void DeleteFavoriteAsync(IdentifyToken token, string id, object userState) {
            if ((this.onBeginDeleteFavoriteDelegate == null)) {
                this.onBeginDeleteFavoriteDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginDeleteFavorite);
            }
            if ((this.onEndDeleteFavoriteDelegate == null)) {
                this.onEndDeleteFavoriteDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndDeleteFavorite);
            }
            if ((this.onDeleteFavoriteCompletedDelegate == null)) {
                this.onDeleteFavoriteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteFavoriteCompleted);
            }
            // The id goes in slot 1, which OnBeginDeleteFavorite reads as a string.
            base.InvokeAsync(this.onBeginDeleteFavoriteDelegate, new object[] {
                        token,
                        id}, this.onEndDeleteFavoriteDelegate, this.onDeleteFavoriteCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterKick(IdentifyToken token, string targetCharacterId, KickType kickType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterKick(token, targetCharacterId, kickType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterKick(System.IAsyncResult result) {
            base.Channel.EndCharacterKick(result);
        }
        
        private System.IAsyncResult OnBeginCharacterKick(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string targetCharacterId = ((string)(inValues[1]));
            // Slot 2 must hold a KickType, as CharacterKickAsync places it.
            KickType kickType = ((KickType)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginCharacterKick(token, targetCharacterId, kickType, callback, asyncState);
        }
        
        private object[] OnEndCharacterKick(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterKick(result);
            return null;
        }
        
        private void OnCharacterKickCompleted(object state) {
            if ((this.characterKickCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.characterKickCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterKickAsync(IdentifyToken token, string targetCharacterId, KickType kickType) {
            this.CharacterKickAsync(token, targetCharacterId, kickType, null);
        }
        
        /// <remarks/>
        public void CharacterKickAsync(IdentifyToken token, string targetCharacterId, KickType kickType, object userState) {
            if ((this.onBeginCharacterKickDelegate == null)) {
                this.onBeginCharacterKickDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterKick);
            }
            if ((this.onEndCharacterKickDelegate == null)) {
                this.onEndCharacterKickDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterKick);
            }
            if ((this.onCharacterKickCompletedDelegate == null)) {
                this.onCharacterKickCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterKickCompleted);
            }
            // The order token, targetCharacterId, kickType must match slots 0 to 2 as read in
            // OnBeginCharacterKick.
            base.InvokeAsync(this.onBeginCharacterKickDelegate, new object[] {
                        token,
                        targetCharacterId,
                        kickType}, this.onEndCharacterKickDelegate, this.onCharacterKickCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginCharacterDealShop(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<string> buyIds, System.Collections.ObjectModel.ObservableCollection<string> sellIds, int changeMoney, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCharacterDealShop(token, buyIds, sellIds, changeMoney, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndCharacterDealShop(System.IAsyncResult result) {
            base.Channel.EndCharacterDealShop(result);
        }
        
        private System.IAsyncResult OnBeginCharacterDealShop(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            // Slots 1 and 2 are both string collections, so swapping buyIds and sellIds on only
            // one side still compiles and casts cleanly, but sends the buys as sells.
            System.Collections.ObjectModel.ObservableCollection<string> buyIds = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[1]));
            System.Collections.ObjectModel.ObservableCollection<string> sellIds = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[2]));
            // Unboxes the int that CharacterDealShopAsync boxed. The slot must hold a boxed int
            // exactly, because unboxing a boxed long or short here throws InvalidCastException.
            int changeMoney = ((int)(inValues[3]));
            return ((IQuestNotesService)(this)).BeginCharacterDealShop(token, buyIds, sellIds, changeMoney, callback, asyncState);
        }
        
        private object[] OnEndCharacterDealShop(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndCharacterDealShop(result);
            return null;
        }
        
        private void OnCharacterDealShopCompleted(object state) {
            if ((this.characterDealShopCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.characterDealShopCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CharacterDealShopAsync(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<string> buyIds, System.Collections.ObjectModel.ObservableCollection<string> sellIds, int changeMoney) {
            this.CharacterDealShopAsync(token, buyIds, sellIds, changeMoney, null);
        }
        
        /// <remarks/>
        public void CharacterDealShopAsync(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<string> buyIds, System.Collections.ObjectModel.ObservableCollection<string> sellIds, int changeMoney, object userState) {
            if ((this.onBeginCharacterDealShopDelegate == null)) {
                this.onBeginCharacterDealShopDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginCharacterDealShop);
            }
            if ((this.onEndCharacterDealShopDelegate == null)) {
                this.onEndCharacterDealShopDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndCharacterDealShop);
            }
            if ((this.onCharacterDealShopCompletedDelegate == null)) {
                this.onCharacterDealShopCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCharacterDealShopCompleted);
            }
            // The collections go into the array as references, not copies, so the Begin call sees
            // the same instances the caller passed in.
            base.InvokeAsync(this.onBeginCharacterDealShopDelegate, new object[] {
                        token,
                        buyIds,
                        sellIds,
                        changeMoney}, this.onEndCharacterDealShopDelegate, this.onCharacterDealShopCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginAddScenarioTag(IdentifyToken token, string scenarioId, string tagName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddScenarioTag(token, scenarioId, tagName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndAddScenarioTag(System.IAsyncResult result) {
            base.Channel.EndAddScenarioTag(result);
        }
        
        private System.IAsyncResult OnBeginAddScenarioTag(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            // Same positional rule as in DeleteScenarioTag: slot 1 is the scenario and slot 2 the
            // tag, both strings, so no cast would catch a swap.
            string scenarioId = ((string)(inValues[1]));
            string tagName = ((string)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginAddScenarioTag(token, scenarioId, tagName, callback, asyncState);
        }
        
        private object[] OnEndAddScenarioTag(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndAddScenarioTag(result);
            return null;
        }
        
        private void OnAddScenarioTagCompleted(object state) {
            if ((this.addScenarioTagCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.addScenarioTagCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddScenarioTagAsync(IdentifyToken token, string scenarioId, string tagName) {
            this.AddScenarioTagAsync(token, scenarioId, tagName, null);
        }
        
        /// <remarks/>
        public void AddScenarioTagAsync(IdentifyToken token, string scenarioId, string tagName, object userState) {
            if ((this.onBeginAddScenarioTagDelegate == null)) {
                this.onBeginAddScenarioTagDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginAddScenarioTag);
            }
            if ((this.onEndAddScenarioTagDelegate == null)) {
                this.onEndAddScenarioTagDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndAddScenarioTag);
            }
            if ((this.onAddScenarioTagCompletedDelegate == null)) {
                this.onAddScenarioTagCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddScenarioTagCompleted);
            }
            base.InvokeAsync(this.onBeginAddScenarioTagDelegate, new object[] {
                        token,
                        scenarioId,
                        tagName}, this.onEndAddScenarioTagDelegate, this.onAddScenarioTagCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginDeleteScenarioTag(IdentifyToken token, string scenarioId, string tagName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteScenarioTag(token, scenarioId, tagName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndDeleteScenarioTag(System.IAsyncResult result) {
            base.Channel.EndDeleteScenarioTag(result);
        }
        
        private System.IAsyncResult OnBeginDeleteScenarioTag(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            // scenarioId and tagName share the string type, so their order must match
            // DeleteScenarioTagAsync exactly; a mismatch would go unnoticed at run time.
            string scenarioId = ((string)(inValues[1]));
            string tagName = ((string)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginDeleteScenarioTag(token, scenarioId, tagName, callback, asyncState);
        }
        
        private object[] OnEndDeleteScenarioTag(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndDeleteScenarioTag(result);
            return null;
        }
        
        private void OnDeleteScenarioTagCompleted(object state) {
            if ((this.deleteScenarioTagCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteScenarioTagCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeleteScenarioTagAsync(IdentifyToken token, string scenarioId, string tagName) {
            this.DeleteScenarioTagAsync(token, scenarioId, tagName, null);
        }
        
        /// <remarks/>
        public void DeleteScenarioTagAsync(IdentifyToken token, string scenarioId, string tagName, object userState) {
            if ((this.onBeginDeleteScenarioTagDelegate == null)) {
                this.onBeginDeleteScenarioTagDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginDeleteScenarioTag);
            }
            if ((this.onEndDeleteScenarioTagDelegate == null)) {
                this.onEndDeleteScenarioTagDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndDeleteScenarioTag);
            }
            if ((this.onDeleteScenarioTagCompletedDelegate == null)) {
                this.onDeleteScenarioTagCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteScenarioTagCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteScenarioTagDelegate, new object[] {
                        token,
                        scenarioId,
                        tagName}, this.onEndDeleteScenarioTagDelegate, this.onDeleteScenarioTagCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginDeleteFriend(IdentifyToken token, string target, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteFriend(token, target, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndDeleteFriend(System.IAsyncResult result) {
            base.Channel.EndDeleteFriend(result);
        }
        
        private System.IAsyncResult OnBeginDeleteFriend(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string target = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginDeleteFriend(token, target, callback, asyncState);
        }
        
        private object[] OnEndDeleteFriend(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndDeleteFriend(result);
            return null;
        }
        
        private void OnDeleteFriendCompleted(object state) {
            if ((this.deleteFriendCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteFriendCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeleteFriendAsync(IdentifyToken token, string target) {
            this.DeleteFriendAsync(token, target, null);
        }
        
        /// <remarks/>
        public void DeleteFriendAsync(IdentifyToken token, string target, object userState) {
            if ((this.onBeginDeleteFriendDelegate == null)) {
                this.onBeginDeleteFriendDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginDeleteFriend);
            }
            if ((this.onEndDeleteFriendDelegate == null)) {
                this.onEndDeleteFriendDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndDeleteFriend);
            }
            if ((this.onDeleteFriendCompletedDelegate == null)) {
                this.onDeleteFriendCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteFriendCompleted);
            }
            // target goes in slot 1, which OnBeginDeleteFriend reads.
            base.InvokeAsync(this.onBeginDeleteFriendDelegate, new object[] {
                        token,
                        target}, this.onEndDeleteFriendDelegate, this.onDeleteFriendCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginAddBlockData(IdentifyToken token, string target, bool isBlockUserUsingTargetCharacter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddBlockData(token, target, isBlockUserUsingTargetCharacter, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Block IQuestNotesService.EndAddBlockData(System.IAsyncResult result) {
            return base.Channel.EndAddBlockData(result);
        }
        
        private System.IAsyncResult OnBeginAddBlockData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string target = ((string)(inValues[1]));
            // Slot 2 must be a boxed bool, as placed by AddBlockDataAsync, or the unboxing throws.
            bool isBlockUserUsingTargetCharacter = ((bool)(inValues[2]));
            return ((IQuestNotesService)(this)).BeginAddBlockData(token, target, isBlockUserUsingTargetCharacter, callback, asyncState);
        }
        
        private object[] OnEndAddBlockData(System.IAsyncResult result) {
            // The single element carries the Block. It reaches AddBlockDataCompletedEventArgs as
            // e.Results.
            Block retVal = ((IQuestNotesService)(this)).EndAddBlockData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddBlockDataCompleted(object state) {
            if ((this.addBlockDataCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                // Results holds the array from OnEndAddBlockData, or null if EndAddBlockData
                // threw.
                this.addBlockDataCompleted(this, new AddBlockDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddBlockDataAsync(IdentifyToken token, string target, bool isBlockUserUsingTargetCharacter) {
            this.AddBlockDataAsync(token, target, isBlockUserUsingTargetCharacter, null);
        }
        
        /// <remarks/>
        public void AddBlockDataAsync(IdentifyToken token, string target, bool isBlockUserUsingTargetCharacter, object userState) {
            if ((this.onBeginAddBlockDataDelegate == null)) {
                this.onBeginAddBlockDataDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginAddBlockData);
            }
            if ((this.onEndAddBlockDataDelegate == null)) {
                this.onEndAddBlockDataDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndAddBlockData);
            }
            if ((this.onAddBlockDataCompletedDelegate == null)) {
                this.onAddBlockDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddBlockDataCompleted);
            }
            // The order token, target, flag must match slots 0 to 2 in OnBeginAddBlockData.
            base.InvokeAsync(this.onBeginAddBlockDataDelegate, new object[] {
                        token,
                        target,
                        isBlockUserUsingTargetCharacter}, this.onEndAddBlockDataDelegate, this.onAddBlockDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginRemoveBlockData(IdentifyToken token, string blockId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveBlockData(token, blockId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndRemoveBlockData(System.IAsyncResult result) {
            base.Channel.EndRemoveBlockData(result);
        }
        
        private System.IAsyncResult OnBeginRemoveBlockData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VerifyCallbackEvents();
            IdentifyToken token = ((IdentifyToken)(inValues[0]));
            string blockId = ((string)(inValues[1]));
            return ((IQuestNotesService)(this)).BeginRemoveBlockData(token, blockId, callback, asyncState);
        }
        
        private object[] OnEndRemoveBlockData(System.IAsyncResult result) {
            ((IQuestNotesService)(this)).EndRemoveBlockData(result);
            return null;
        }
        
        private void OnRemoveBlockDataCompleted(object state) {
            // No subscriber means the result of the removal, including any error, is discarded.
            if ((this.removeBlockDataCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.removeBlockDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RemoveBlockDataAsync(IdentifyToken token, string blockId) {
            // Passes a null userState; overlapping removals cannot then be told apart in
            // RemoveBlockDataCompleted.
            this.RemoveBlockDataAsync(token, blockId, null);
        }
    }
}
