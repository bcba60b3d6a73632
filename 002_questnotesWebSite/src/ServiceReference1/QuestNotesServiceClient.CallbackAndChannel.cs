/*
 * Connects the web site to the QuestNotes service over a duplex channel. Outgoing calls leave
 * through a private channel class that packs each call's arguments into an object array and runs
 * the operation by name. Server pushes arrive in a private callback class that repackages them as
 * object arrays for the proxy's On…Received methods. Opening and closing run through
 * ClientBase.InvokeAsync, and opening first refuses callback-event subscriptions when
 * useGeneratedCallback is false. A few Register helpers serialize an entity to a string and send
 * it with the current user token. The callback object only works after Initialize has given it the
 * proxy.
 */
namespace questnotesWebSite.ServiceReference1 {
    using System;
    
    
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        
        /// <summary>
        /// Guards against mixing two ways of receiving server pushes. The exception text ties a
        /// false useGeneratedCallback to a caller-supplied callback InstanceContext; in that case
        /// any subscribed callback event makes the method throw rather than accept both. When the
        /// flag is true, or no event below has a subscriber, it returns without effect.
        /// </summary>
        private void VerifyCallbackEvents() {
            // Each callback event has to appear in this chain; an event that is left out here
            // escapes the check. One non-null event is enough to throw, for example a false flag
            // plus a single KickedReceived subscriber.
            if (((useGeneratedCallback == false) 
                        && ((this.updateBoardDataReceived != null) 
                            || (this.showBoardCharacterReceived != null) 
                            || (this.deleteBoardCharacterReceived != null) 
                            || (this.characterChangedBoardObjectReceived != null) 
                            || (this.pickItemReceived != null) 
                            || (this.acceptInviteReceived != null) 
                            || (this.leavePartyReceived != null) 
                            || (this.inviteReceived != null) 
                            || (this.cancelReceived != null) 
                            || (this.tradeOrderReceived != null) 
                            || (this.demandEventPositionReceived != null) 
                            || (this.demandReactionReceived != null) 
                            || (this.questStateChangedReceived != null) 
                            || (this.resultNotifyReceived != null) 
                            || (this.loadEventPositionReceived != null) 
                            || (this.notifyCharacterActionReceived != null) 
                            || (this.changeRoomStatusReceived != null) 
                            || (this.joinRoomReceived != null) 
                            || (this.destroyRoomReceived != null) 
                            || (this.createdRoomReceived != null) 
                            || (this.InvokeEventDataReceived != null) 
                            || (this.InvokeEventReceived != null) 
                            || (this.InvokeEventGoNextReceived != null) 
                            || (this.CharacterSkillChangeReceived != null) 
                            || (this.CharacterCheckedReceived != null) 
                            || (this.CharacterGotMoneyReceived != null) 
                            || (this.DropItemReceived != null) 
                            || (this.CharacterGotClassReceived != null) 
                            || (this.ReceiveCallbackMessageReceived != null) 
                            || (this.KickedReceived != null) 
                            || (this.BoardOjbectMoveReceived != null) 
                            || (this.LoginCharacterReceived != null) 
                            || (this.NavigateReceived != null) 
                            || (this.LogoutCharacterReceived != null) 
                            || (this.LogoutPartyCharacterReceived != null) 
                            || (this.LoginFriendCharacterReceived != null) 
                            || (this.LogoutFriendCharacterReceived != null) 
                            || (this.EndedEventReceived != null) 
                            || (this.ReceiveMessageDiceReceived != null) 
                            || (this.CharacterChangedProfileReceived != null) 
                            || (this.LeaveRoomReceived != null)))) {
                // Raised from OnBeginOpen before BeginOpen is reached, so the open never starts.
                throw new System.InvalidOperationException("Callback events cannot be used when the callback InstanceContext is specified. Please choose between specifying the callback InstanceContext or subscribing to the callback events.");
            }
        }
        
        /// <summary>
        /// Begin half of the asynchronous open that InvokeAsync drives. inValues is not read, and
        /// OpenAsync passes null for it. The callback check runs first, so a misconfigured proxy
        /// fails before any connection attempt.
        /// </summary>
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // ClientBase offers its asynchronous open through ICommunicationObject, hence the
            // cast. callback and asyncState come from InvokeAsync and are passed through
            // unchanged, so that it can later call OnEndOpen.
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the open, and EndOpen throws if the open failed. Opening yields no values, so
        /// the result array is null.
        /// </summary>
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync uses once OnEndOpen has finished.
        /// The state is InvokeAsyncCompletedEventArgs; its Error, Cancelled and UserState are
        /// copied into a plain AsyncCompletedEventArgs for subscribers. With no OpenCompleted
        /// subscriber the outcome, including any error, is discarded.
        /// </summary>
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand for OpenAsync(null), for callers that don't need to match the completion to
        /// the request.
        /// </summary>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <summary>
        /// The three delegates are created on first use and cached in fields, so later opens reuse
        /// the same instances. InvokeAsync then runs OnBeginOpen, then OnEndOpen once the open
        /// finishes, and finally OnOpenCompleted, with userState handed back in the event args.
        /// </summary>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            // inValues is null because opening takes no arguments.
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begin half of the asynchronous close. Unlike opening, no callback-event check runs here.
        /// </summary>
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the close, and EndClose throws if it failed. Returns null because closing
        /// produces no values.
        /// </summary>
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        /// <summary>
        /// Mirrors OnOpenCompleted. It unwraps InvokeAsyncCompletedEventArgs into
        /// AsyncCompletedEventArgs for CloseCompleted and drops the outcome when nobody subscribed.
        /// </summary>
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IQuestNotesService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand for CloseAsync(null).
        /// </summary>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <summary>
        /// Same lazy delegate caching as OpenAsync, but with its own three fields, so the open and
        /// close delegates never mix.
        /// </summary>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// ClientBase calls this when it needs the typed channel. Returning the nested channel
        /// bound to this client sends every contract call through the Begin/End methods further
        /// down.
        /// </summary>
        protected override IQuestNotesService CreateChannel() {
            return new QuestNotesServiceClientChannel(this);
        }
        
        /// <summary>
        /// Serializes the item to a string with SerializeUtility and sends it with the current user
        /// token. Nothing is returned here, so any reply from the server has to be picked up
        /// elsewhere.
        /// </summary>
        public void RegisterItem(questnotesWebSite.ServiceReference1.Item item) {
            string itemSerialized = QuestNotesCommon.Utility.SerializeUtility.Serialize<questnotesWebSite.ServiceReference1.Item>(item);
            // UserDataManager.UserToken is read at the moment of the call, so it has to be set
            // before this runs.
            this.RegisterItemAsync(questnotesWebSite.Manager.UserDataManager.UserToken, itemSerialized);
        }
        
        /// <summary>
        /// Same flow as RegisterItem, for an item series. The local is named itemSerialized but
        /// holds the serialized ItemSeries.
        /// </summary>
        public void RegisterItemSeries(questnotesWebSite.ServiceReference1.ItemSeries itemSeries) {
            string itemSerialized = QuestNotesCommon.Utility.SerializeUtility.Serialize<questnotesWebSite.ServiceReference1.ItemSeries>(itemSeries);
            this.RegisterItemSeriesAsync(questnotesWebSite.Manager.UserDataManager.UserToken, itemSerialized);
        }
        
        /// <summary>
        /// Same flow for a skill: serialize it, then send it with the current token.
        /// </summary>
        public void RegisterSkill(questnotesWebSite.ServiceReference1.Skill skill) {
            string skillSerialized = QuestNotesCommon.Utility.SerializeUtility.Serialize<questnotesWebSite.ServiceReference1.Skill>(skill);
            this.RegisterSkillAsync(questnotesWebSite.Manager.UserDataManager.UserToken, skillSerialized);
        }
        
        /// <summary>
        /// Unlike the other helpers, this one serializes only the character. Skills are sent as
        /// their skill ids, drops go through as the collection given, and userState (null by
        /// default) is passed on to RegisterNPCAsync.
        /// </summary>
        public void RegisterNPC(questnotesWebSite.ServiceReference1.CharacterBase character, System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CharacterSkill> charcterSkills, System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.Drop> drops, object userState = null) {
            string characterSerialized = QuestNotesCommon.Utility.SerializeUtility.Serialize<questnotesWebSite.ServiceReference1.CharacterBase>(character);
            // Projects each CharacterSkill to p.Skill.Id, keeping order and duplicates: skills
            // with ids "s1", "s2", "s1" give ["s1", "s2", "s1"]. A null list throws
            // ArgumentNullException from Select, and an entry with a null Skill throws
            // NullReferenceException when the projection runs.
            System.Collections.ObjectModel.ObservableCollection<string> skillIds = questnotesWebSite.Extend.IEnumerableExtend.ToObservableCollection<string>(System.Linq.Enumerable.Select(charcterSkills, (questnotesWebSite.ServiceReference1.CharacterSkill p) => p.Skill.Id));
            this.RegisterNPCAsync(questnotesWebSite.Manager.UserDataManager.UserToken, characterSerialized, skillIds, drops, userState);
        }
        
        /// <summary>
        /// Receives server-to-client calls. Each method boxes its arguments into an object array in
        /// parameter order and passes it to the proxy's matching On…Received method. Positions in
        /// each array follow the parameter list, so anything that reads those arrays has to use the
        /// same positions.
        /// </summary>
        private class QuestNotesServiceClientCallback : IQuestNotesServiceCallback {
            
            /// <summary>
            /// Null until Initialize runs; a callback arriving before then throws
            /// NullReferenceException.
            /// </summary>
            private QuestNotesServiceClient proxy;
            
            /// <summary>
            /// Parameterless, so the object can exist before the proxy does; Initialize links the
            /// two afterwards.
            /// </summary>
            public QuestNotesServiceClientCallback() {
            }
            
            /// <summary>
            /// Stores the proxy that the callbacks report to. Calling it again replaces the target.
            /// </summary>
            public void Initialize(QuestNotesServiceClient proxy) {
                this.proxy = proxy;
            }
            
            /// <summary>
            /// dataType is at index 0 and value at index 1.
            /// </summary>
            public void UpdateBoardData(BoardDataType dataType, string value) {
                this.proxy.OnUpdateBoardDataReceived(new object[] {
                            dataType,
                            value});
            }
            
            /// <summary>
            /// A single-element array carrying the character.
            /// </summary>
            public void ShowBoardCharacter(Character character) {
                this.proxy.OnShowBoardCharacterReceived(new object[] {
                            character});
            }
            
            public void DeleteBoardCharacter(string objectDataId) {
                this.proxy.OnDeleteBoardCharacterReceived(new object[] {
                            objectDataId});
            }
            
            /// <summary>
            /// characterId comes first, then the BoardObject.
            /// </summary>
            public void CharacterChangedBoardObject(string characterId, BoardObject boardObject) {
                this.proxy.OnCharacterChangedBoardObjectReceived(new object[] {
                            characterId,
                            boardObject});
            }
            
            /// <summary>
            /// The item string comes before characterId here, unlike most other callbacks, which
            /// lead with the character id.
            /// </summary>
            public void PickItem(string item, string characterId) {
                this.proxy.OnPickItemReceived(new object[] {
                            item,
                            characterId});
            }
            
            /// <summary>
            /// Three elements; inviteType, an enum, is boxed at index 2.
            /// </summary>
            public void AcceptInvite(string characterId, string id, InviteType inviteType) {
                this.proxy.OnAcceptInviteReceived(new object[] {
                            characterId,
                            id,
                            inviteType});
            }
            
            /// <summary>
            /// characterId, notifierId and ownerId sit at indices 0 to 2. All three are strings, so
            /// a swapped order would not show up as a cast error.
            /// </summary>
            public void LeaveParty(string characterId, string notifierId, string ownerId) {
                this.proxy.OnLeavePartyReceived(new object[] {
                            characterId,
                            notifierId,
                            ownerId});
            }
            
            /// <summary>
            /// characterId, inviteType and content, the same layout as Cancel.
            /// </summary>
            public void Invite(string characterId, InviteType inviteType, string content) {
                this.proxy.OnInviteReceived(new object[] {
                            characterId,
                            inviteType,
                            content});
            }
            
            /// <summary>
            /// The same three-element layout as Invite.
            /// </summary>
            public void Cancel(string characterId, InviteType inviteType, string content) {
                this.proxy.OnCancelReceived(new object[] {
                            characterId,
                            inviteType,
                            content});
            }
            
            /// <summary>
            /// The array holds a reference to the ObservableCollection, not a copy; money is boxed
            /// at index 2.
            /// </summary>
            public void TradeOrder(string characterId, System.Collections.ObjectModel.ObservableCollection<CharacterItem> characterItems, int money) {
                this.proxy.OnTradeOrderReceived(new object[] {
                            characterId,
                            characterItems,
                            money});
            }
            
            /// <summary>
            /// Only the target string is forwarded.
            /// </summary>
            public void DemandEventPosition(string target) {
                this.proxy.OnDemandEventPositionReceived(new object[] {
                            target});
            }
            
            /// <summary>
            /// step is a boxed int at index 1 and isSurprise a boxed bool at index 2.
            /// </summary>
            public void DemandReaction(System.Collections.ObjectModel.ObservableCollection<ActionData> actionDatas, int step, bool isSurprise) {
                this.proxy.OnDemandReactionReceived(new object[] {
                            actionDatas,
                            step,
                            isSurprise});
            }
            
            /// <summary>
            /// characterId, then the QuestState value, boxed.
            /// </summary>
            public void QuestStateChanged(string characterId, QuestState questState) {
                this.proxy.OnQuestStateChangedReceived(new object[] {
                            characterId,
                            questState});
            }
            
            /// <summary>
            /// resultData, userId and isActionEffect, in that order.
            /// </summary>
            public void ResultNotify(ResultData resultData, string userId, bool isActionEffect) {
                this.proxy.OnResultNotifyReceived(new object[] {
                            resultData,
                            userId,
                            isActionEffect});
            }
            
            /// <summary>
            /// The string is passed through as is; no parsing happens here.
            /// </summary>
            public void LoadEventPosition(string eventInvokerXml) {
                this.proxy.OnLoadEventPositionReceived(new object[] {
                            eventInvokerXml});
            }
            
            /// <summary>
            /// Five elements: characterId, type and value, then x at index 3 and y at index 4 as
            /// boxed ints.
            /// </summary>
            public void NotifyCharacterAction(string characterId, BoardActionType type, string value, int x, int y) {
                this.proxy.OnNotifyCharacterActionReceived(new object[] {
                            characterId,
                            type,
                            value,
                            x,
                            y});
            }
            
            /// <summary>
            /// newRoom first, oldOwnerId second.
            /// </summary>
            public void ChangeRoomStatus(Room newRoom, string oldOwnerId) {
                this.proxy.OnChangeRoomStatusReceived(new object[] {
                            newRoom,
                            oldOwnerId});
            }
            
            /// <summary>
            /// A single string element.
            /// </summary>
            public void JoinRoom(string characterId) {
                this.proxy.OnJoinRoomReceived(new object[] {
                            characterId});
            }
            
            public void DestroyRoom(string roomId) {
                this.proxy.OnDestroyRoomReceived(new object[] {
                            roomId});
            }
            
            /// <summary>
            /// The Room object is forwarded as the only element.
            /// </summary>
            public void CreatedRoom(Room room) {
                this.proxy.OnCreatedRoomReceived(new object[] {
                            room});
            }
            
            /// <summary>
            /// Five elements, ending with the boxed isBackground flag at index 4.
            /// </summary>
            public void InvokeEventData(string eventData, string characterIdInvoke, string argument, string returnValue, bool isBackground) {
                this.proxy.OnInvokeEventDataReceived(new object[] {
                            eventData,
                            characterIdInvoke,
                            argument,
                            returnValue,
                            isBackground});
            }
            
            /// <summary>
            /// The longest payload, with seven elements from type at index 0 to isBackground at
            /// index 6. targetCharacterId at index 2 comes before characterIdInvoke at index 3.
            /// </summary>
            public void InvokeEvent(EventInvokerType type, string eventId, string targetCharacterId, string characterIdInvoke, string argument, string returnValue, bool isBackground) {
                this.proxy.OnInvokeEventReceived(new object[] {
                            type,
                            eventId,
                            targetCharacterId,
                            characterIdInvoke,
                            argument,
                            returnValue,
                            isBackground});
            }
            
            /// <summary>
            /// type, characterIdInvoke, commandId and value at indices 0 to 3.
            /// </summary>
            public void InvokeEventGoNext(EventInvokerType type, string characterIdInvoke, string commandId, string value) {
                this.proxy.OnInvokeEventGoNextReceived(new object[] {
                            type,
                            characterIdInvoke,
                            commandId,
                            value});
            }
            
            /// <summary>
            /// Both skillId and the CharacterSkill object are forwarded, with level as a boxed int
            /// at index 3.
            /// </summary>
            public void CharacterSkillChange(string characterId, string skillId, CharacterSkill skill, int level) {
                this.proxy.OnCharacterSkillChangeReceived(new object[] {
                            characterId,
                            skillId,
                            skill,
                            level});
            }
            
            /// <summary>
            /// hitResult has a type from QuestNotesCommon.Action rather than this namespace. value
            /// and valueTarget are boxed ints at indices 3 and 4.
            /// </summary>
            public void CharacterChecked(string commandId, string characterId, QuestNotesCommon.Action.HitResult hitResult, int value, int valueTarget) {
                this.proxy.OnCharacterCheckedReceived(new object[] {
                            commandId,
                            characterId,
                            hitResult,
                            value,
                            valueTarget});
            }
            
            /// <summary>
            /// A single boxed int.
            /// </summary>
            public void CharacterGotMoney(int value) {
                this.proxy.OnCharacterGotMoneyReceived(new object[] {
                            value});
            }
            
            /// <summary>
            /// item, characterId, then x and y as boxed ints at indices 2 and 3.
            /// </summary>
            public void DropItem(CharacterItem item, string characterId, int x, int y) {
                this.proxy.OnDropItemReceived(new object[] {
                            item,
                            characterId,
                            x,
                            y});
            }
            
            public void CharacterGotClass(CharacterClass characterClass) {
                this.proxy.OnCharacterGotClassReceived(new object[] {
                            characterClass});
            }
            
            /// <summary>
            /// The message arrives as QuestNotesCommon.Message.MessageBase and is passed on without
            /// inspection.
            /// </summary>
            public void ReceiveCallbackMessage(QuestNotesCommon.Message.MessageBase message) {
                this.proxy.OnReceiveCallbackMessageReceived(new object[] {
                            message});
            }
            
            /// <summary>
            /// The kickType enum is boxed into a one-element array.
            /// </summary>
            public void Kicked(KickType kickType) {
                this.proxy.OnKickedReceived(new object[] {
                            kickType});
            }
            
            /// <summary>
            /// objectId, nofityierId, x, y and isJump land at indices 0 to 4.
            /// </summary>
            public void BoardOjbectMove(string objectId, string nofityierId, int x, int y, bool isJump) {
                this.proxy.OnBoardOjbectMoveReceived(new object[] {
                            objectId,
                            nofityierId,
                            x,
                            y,
                            isJump});
            }
            
            /// <summary>
            /// The Character object is the only element.
            /// </summary>
            public void LoginCharacter(Character character) {
                this.proxy.OnLoginCharacterReceived(new object[] {
                            character});
            }
            
            /// <summary>
            /// url, then locationX and locationY as boxed ints.
            /// </summary>
            public void Navigate(string url, int locationX, int locationY) {
                this.proxy.OnNavigateReceived(new object[] {
                            url,
                            locationX,
                            locationY});
            }
            
            /// <summary>
            /// isLeaving is a boxed bool at index 2.
            /// </summary>
            public void LogoutCharacter(string characterId, string notifierId, bool isLeaving) {
                this.proxy.OnLogoutCharacterReceived(new object[] {
                            characterId,
                            notifierId,
                            isLeaving});
            }
            
            /// <summary>
            /// Two strings: characterId, then notifierId.
            /// </summary>
            public void LogoutPartyCharacter(string characterId, string notifierId) {
                this.proxy.OnLogoutPartyCharacterReceived(new object[] {
                            characterId,
                            notifierId});
            }
            
            /// <summary>
            /// A single characterId string.
            /// </summary>
            public void LoginFriendCharacter(string characterId) {
                this.proxy.OnLoginFriendCharacterReceived(new object[] {
                            characterId});
            }
            
            /// <summary>
            /// A single characterId string.
            /// </summary>
            public void LogoutFriendCharacter(string characterId) {
                this.proxy.OnLogoutFriendCharacterReceived(new object[] {
                            characterId});
            }
            
            /// <summary>
            /// A single characterId string.
            /// </summary>
            public void EndedEvent(string characterId) {
                this.proxy.OnEndedEventReceived(new object[] {
                            characterId});
            }
            
            /// <summary>
            /// value is a collection of ints and is forwarded as one element at index 2, not spread
            /// into the array.
            /// </summary>
            public void ReceiveMessageDice(string characterId, string message, System.Collections.ObjectModel.ObservableCollection<int> value) {
                this.proxy.OnReceiveMessageDiceReceived(new object[] {
                            characterId,
                            message,
                            value});
            }
            
            /// <summary>
            /// type is boxed at index 1 and the datas collection sits at index 2.
            /// </summary>
            public void CharacterChangedProfile(string characterId, ProfileType type, System.Collections.ObjectModel.ObservableCollection<string> datas) {
                this.proxy.OnCharacterChangedProfileReceived(new object[] {
                            characterId,
                            type,
                            datas});
            }
            
            /// <summary>
            /// characterId, then ownerId. This matches LeaveRoomReceived, the last event in the
            /// VerifyCallbackEvents chain.
            /// </summary>
            public void LeaveRoom(string characterId, string ownerId) {
                this.proxy.OnLeaveRoomReceived(new object[] {
                            characterId,
                            ownerId});
            }
        }
        
        private partial class QuestNotesServiceClientChannel : System.ServiceModel.ClientBase<IQuestNotesService>.ChannelBase<IQuestNotesService>, IQuestNotesService {
            
            /// <summary>
            /// Passes the duplex client to ChannelBase, which binds this channel to that client's
            /// inner channel; every Begin/End method below relies on that.
            /// </summary>
            public QuestNotesServiceClientChannel(System.ServiceModel.DuplexClientBase<IQuestNotesService> client) : 
                    base(client) {
            }
            
            /// <summary>
            /// Each Begin method copies its parameters into an array sized to the parameter count,
            /// in contract order, and starts the operation named by the string. Here five values go
            /// out: both serialized strings, skillIds, userId and password. Like DeleteCharacter
            /// and DeleteUser, it takes no IdentifyToken.
            /// </summary>
            public System.IAsyncResult BeginRegisterCharacter(string characterSerialized, string playerCharacterSerialized, System.Collections.ObjectModel.ObservableCollection<string> skillIds, string userId, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = characterSerialized;
                _args[1] = playerCharacterSerialized;
                _args[2] = skillIds;
                _args[3] = userId;
                _args[4] = password;
                // The name must equal the contract operation name exactly; a mismatch is not
                // caught at compile time.
                System.IAsyncResult _result = base.BeginInvoke("RegisterCharacter", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The empty array means the operation has no out or ref values to copy back. EndInvoke
            /// throws any fault from the call, so a void End still reports failure.
            /// </summary>
            public void EndRegisterCharacter(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("RegisterCharacter", _args, result);
            }
            
            /// <summary>
            /// Two values: id and password.
            /// </summary>
            public System.IAsyncResult BeginDeleteCharacter(string id, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = id;
                _args[1] = password;
                System.IAsyncResult _result = base.BeginInvoke("DeleteCharacter", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeleteCharacter(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteCharacter", _args, result);
            }
            
            /// <summary>
            /// From here on the token is at index 0 in every operation except DeleteUser.
            /// </summary>
            public System.IAsyncResult BeginRegisterItem(questnotesWebSite.ServiceReference1.IdentifyToken token, string itemSerialized, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = itemSerialized;
                System.IAsyncResult _result = base.BeginInvoke("RegisterItem", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is cast to Item. A null reply passes the cast as null, while an object of
            /// another type throws InvalidCastException.
            /// </summary>
            public questnotesWebSite.ServiceReference1.Item EndRegisterItem(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.Item _result = ((questnotesWebSite.ServiceReference1.Item)(base.EndInvoke("RegisterItem", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The same two-value layout as RegisterItem, under its own operation name.
            /// </summary>
            public System.IAsyncResult BeginRegisterItemSeries(questnotesWebSite.ServiceReference1.IdentifyToken token, string itemSerialized, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = itemSerialized;
                System.IAsyncResult _result = base.BeginInvoke("RegisterItemSeries", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The same pattern, cast to ItemSeries.
            /// </summary>
            public questnotesWebSite.ServiceReference1.ItemSeries EndRegisterItemSeries(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.ItemSeries _result = ((questnotesWebSite.ServiceReference1.ItemSeries)(base.EndInvoke("RegisterItemSeries", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The token and the serialized skill.
            /// </summary>
            public System.IAsyncResult BeginRegisterSkill(questnotesWebSite.ServiceReference1.IdentifyToken token, string skillSerialized, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = skillSerialized;
                System.IAsyncResult _result = base.BeginInvoke("RegisterSkill", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The same pattern, cast to Skill.
            /// </summary>
            public questnotesWebSite.ServiceReference1.Skill EndRegisterSkill(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.Skill _result = ((questnotesWebSite.ServiceReference1.Skill)(base.EndInvoke("RegisterSkill", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Four values. skillId holds a collection of ids, the shape RegisterNPC builds, and
            /// drops go through unchanged.
            /// </summary>
            public System.IAsyncResult BeginRegisterNPC(questnotesWebSite.ServiceReference1.IdentifyToken token, string characterSerialized, System.Collections.ObjectModel.ObservableCollection<string> skillId, System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.Drop> drops, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = characterSerialized;
                _args[2] = skillId;
                _args[3] = drops;
                System.IAsyncResult _result = base.BeginInvoke("RegisterNPC", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the service's reply cast to CharacterBase, the same way as the other End
            /// methods.
            /// </summary>
            public questnotesWebSite.ServiceReference1.CharacterBase EndRegisterNPC(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.CharacterBase _result = ((questnotesWebSite.ServiceReference1.CharacterBase)(base.EndInvoke("RegisterNPC", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The deletes for skill, NPC, item and item series share one shape: token and id in,
            /// nothing back.
            /// </summary>
            public System.IAsyncResult BeginDeleteSkill(questnotesWebSite.ServiceReference1.IdentifyToken token, string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = id;
                System.IAsyncResult _result = base.BeginInvoke("DeleteSkill", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeleteSkill(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteSkill", _args, result);
            }
            
            /// <summary>
            /// The same token-and-id layout as DeleteSkill.
            /// </summary>
            public System.IAsyncResult BeginDeleteNPC(questnotesWebSite.ServiceReference1.IdentifyToken token, string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = id;
                System.IAsyncResult _result = base.BeginInvoke("DeleteNPC", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeleteNPC(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteNPC", _args, result);
            }
            
            /// <summary>
            /// The same token-and-id layout as DeleteSkill.
            /// </summary>
            public System.IAsyncResult BeginDeleteItem(questnotesWebSite.ServiceReference1.IdentifyToken token, string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = id;
                System.IAsyncResult _result = base.BeginInvoke("DeleteItem", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeleteItem(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteItem", _args, result);
            }
            
            /// <summary>
            /// The same token-and-id layout as DeleteSkill.
            /// </summary>
            public System.IAsyncResult BeginDeleteItemSeries(questnotesWebSite.ServiceReference1.IdentifyToken token, string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = id;
                System.IAsyncResult _result = base.BeginInvoke("DeleteItemSeries", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeleteItemSeries(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteItemSeries", _args, result);
            }
            
            /// <summary>
            /// stateType is boxed at index 1, followed by boardId and scenarioId.
            /// </summary>
            public System.IAsyncResult BeginCharacterQuestStateChange(questnotesWebSite.ServiceReference1.IdentifyToken token, questnotesWebSite.ServiceReference1.QuestState stateType, string boardId, string scenarioId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = stateType;
                _args[2] = boardId;
                _args[3] = scenarioId;
                System.IAsyncResult _result = base.BeginInvoke("CharacterQuestStateChange", _args, callback, asyncState);
                return _result;
            }
            
            public void EndCharacterQuestStateChange(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterQuestStateChange", _args, result);
            }
            
            /// <summary>
            /// targetId, then skillId. CharacterDeleteSkill below has the identical layout, so only
            /// the operation name tells the two apart.
            /// </summary>
            public System.IAsyncResult BeginCharacterGetSkill(questnotesWebSite.ServiceReference1.IdentifyToken token, string targetId, string skillId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = targetId;
                _args[2] = skillId;
                System.IAsyncResult _result = base.BeginInvoke("CharacterGetSkill", _args, callback, asyncState);
                return _result;
            }
            
            public void EndCharacterGetSkill(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterGetSkill", _args, result);
            }
            
            /// <summary>
            /// Same values as CharacterGetSkill, under a different operation name.
            /// </summary>
            public System.IAsyncResult BeginCharacterDeleteSkill(questnotesWebSite.ServiceReference1.IdentifyToken token, string targetId, string skillId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = targetId;
                _args[2] = skillId;
                System.IAsyncResult _result = base.BeginInvoke("CharacterDeleteSkill", _args, callback, asyncState);
                return _result;
            }
            
            public void EndCharacterDeleteSkill(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterDeleteSkill", _args, result);
            }
            
            /// <summary>
            /// No target id here, unlike CharacterGetSkill: skillId and the level-up type follow
            /// the token.
            /// </summary>
            public System.IAsyncResult BeginCharacterSkillLevelUp(questnotesWebSite.ServiceReference1.IdentifyToken token, string skillId, questnotesWebSite.ServiceReference1.SkillLevelupType LevelupType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = skillId;
                _args[2] = LevelupType;
                System.IAsyncResult _result = base.BeginInvoke("CharacterSkillLevelUp", _args, callback, asyncState);
                return _result;
            }
            
            public void EndCharacterSkillLevelUp(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterSkillLevelUp", _args, result);
            }
            
            /// <summary>
            /// targetId at index 1 and value as a boxed int at index 2.
            /// </summary>
            public System.IAsyncResult BeginCharacterGetMoney(questnotesWebSite.ServiceReference1.IdentifyToken token, string targetId, int value, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = targetId;
                _args[2] = value;
                System.IAsyncResult _result = base.BeginInvoke("CharacterGetMoney", _args, callback, asyncState);
                return _result;
            }
            
            public void EndCharacterGetMoney(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterGetMoney", _args, result);
            }
            
            /// <summary>
            /// The token and variableId; the value comes back through the End call.
            /// </summary>
            public System.IAsyncResult BeginGetCharacterVariable(questnotesWebSite.ServiceReference1.IdentifyToken token, string variableId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = variableId;
                System.IAsyncResult _result = base.BeginInvoke("GetCharacterVariable", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Cast to string; a null reply yields null.
            /// </summary>
            public string EndGetCharacterVariable(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetCharacterVariable", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three values: token, variableId and value.
            /// </summary>
            public System.IAsyncResult BeginSetCharacterVariable(questnotesWebSite.ServiceReference1.IdentifyToken token, string variableId, string value, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = variableId;
                _args[2] = value;
                System.IAsyncResult _result = base.BeginInvoke("SetCharacterVariable", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetCharacterVariable(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetCharacterVariable", _args, result);
            }
            
            /// <summary>
            /// This read returns a GlobalVariable object, unlike the character variable read, which
            /// returns a string.
            /// </summary>
            public System.IAsyncResult BeginGetGlobalVariable(questnotesWebSite.ServiceReference1.IdentifyToken token, string variableId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = variableId;
                System.IAsyncResult _result = base.BeginInvoke("GetGlobalVariable", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Cast to GlobalVariable, with the same null and type rules as the other End methods.
            /// </summary>
            public questnotesWebSite.ServiceReference1.GlobalVariable EndGetGlobalVariable(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.GlobalVariable _result = ((questnotesWebSite.ServiceReference1.GlobalVariable)(base.EndInvoke("GetGlobalVariable", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// locker at index 3 makes four values. SetGlobalVariable below has the same layout.
            /// </summary>
            public System.IAsyncResult BeginSetBoardVariable(questnotesWebSite.ServiceReference1.IdentifyToken token, string variableId, string value, string locker, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = variableId;
                _args[2] = value;
                _args[3] = locker;
                System.IAsyncResult _result = base.BeginInvoke("SetBoardVariable", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unlike SetCharacterVariable, this set operation returns a string.
            /// </summary>
            public string EndSetBoardVariable(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("SetBoardVariable", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Token and variableId only.
            /// </summary>
            public System.IAsyncResult BeginGetBoardVariable(questnotesWebSite.ServiceReference1.IdentifyToken token, string variableId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = variableId;
                System.IAsyncResult _result = base.BeginInvoke("GetBoardVariable", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Cast to BoardVariable.
            /// </summary>
            public questnotesWebSite.ServiceReference1.BoardVariable EndGetBoardVariable(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.BoardVariable _result = ((questnotesWebSite.ServiceReference1.BoardVariable)(base.EndInvoke("GetBoardVariable", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The same four-value layout as SetBoardVariable.
            /// </summary>
            public System.IAsyncResult BeginSetGlobalVariable(questnotesWebSite.ServiceReference1.IdentifyToken token, string variableId, string value, string locker, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = variableId;
                _args[2] = value;
                _args[3] = locker;
                System.IAsyncResult _result = base.BeginInvoke("SetGlobalVariable", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns a string, like EndSetBoardVariable.
            /// </summary>
            public string EndSetGlobalVariable(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("SetGlobalVariable", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// value comes before dataType here, the reverse of the UpdateBoardData callback, which
            /// puts dataType first.
            /// </summary>
            public System.IAsyncResult BeginBoardDataUpdate(questnotesWebSite.ServiceReference1.IdentifyToken token, string value, questnotesWebSite.ServiceReference1.BoardDataType dataType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = value;
                _args[2] = dataType;
                System.IAsyncResult _result = base.BeginInvoke("BoardDataUpdate", _args, callback, asyncState);
                return _result;
            }
            
            public void EndBoardDataUpdate(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("BoardDataUpdate", _args, result);
            }
            
            /// <summary>
            /// objectId at index 1.
            /// </summary>
            public System.IAsyncResult BeginBoardDeleteCharacter(questnotesWebSite.ServiceReference1.IdentifyToken token, string objectId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = objectId;
                System.IAsyncResult _result = base.BeginInvoke("BoardDeleteCharacter", _args, callback, asyncState);
                return _result;
            }
            
            public void EndBoardDeleteCharacter(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("BoardDeleteCharacter", _args, result);
            }
            
            /// <summary>
            /// character and boardObject are placed in the array as references.
            /// </summary>
            public System.IAsyncResult BeginBoardCreateCharacter(questnotesWebSite.ServiceReference1.IdentifyToken token, questnotesWebSite.ServiceReference1.Character character, questnotesWebSite.ServiceReference1.BoardObject boardObject, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = character;
                _args[2] = boardObject;
                System.IAsyncResult _result = base.BeginInvoke("BoardCreateCharacter", _args, callback, asyncState);
                return _result;
            }
            
            public void EndBoardCreateCharacter(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("BoardCreateCharacter", _args, result);
            }
            
            /// <summary>
            /// The widest request, with seven values; locationX, locationY and isBoss are boxed at
            /// indices 4 to 6.
            /// </summary>
            public System.IAsyncResult BeginBoardCreateCharacterByBaseCharacterId(questnotesWebSite.ServiceReference1.IdentifyToken token, string baseCharacterDataId, questnotesWebSite.ServiceReference1.BoardObject boardObject, string privateId, int locationX, int locationY, bool isBoss, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = token;
                _args[1] = baseCharacterDataId;
                _args[2] = boardObject;
                _args[3] = privateId;
                _args[4] = locationX;
                _args[5] = locationY;
                _args[6] = isBoss;
                System.IAsyncResult _result = base.BeginInvoke("BoardCreateCharacterByBaseCharacterId", _args, callback, asyncState);
                return _result;
            }
            
            public void EndBoardCreateCharacterByBaseCharacterId(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("BoardCreateCharacterByBaseCharacterId", _args, result);
            }
            
            /// <summary>
            /// Only the token goes out, so the array has a single element.
            /// </summary>
            public System.IAsyncResult BeginGetRoundData(questnotesWebSite.ServiceReference1.IdentifyToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("GetRoundData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Cast to ObservableCollection&lt;RoundData&gt;; a null reply gives null rather than
            /// an empty collection.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.RoundData> EndGetRoundData(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.RoundData> _result = ((System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.RoundData>)(base.EndInvoke("GetRoundData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The operation string must match the contract name character for character, as
            /// written here. size is a boxed int at index 2.
            /// </summary>
            public System.IAsyncResult BeginUploadScenarioResrouce(questnotesWebSite.ServiceReference1.IdentifyToken token, string scenarioId, int size, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = scenarioId;
                _args[2] = size;
                System.IAsyncResult _result = base.BeginInvoke("UploadScenarioResrouce", _args, callback, asyncState);
                return _result;
            }
            
            public void EndUploadScenarioResrouce(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UploadScenarioResrouce", _args, result);
            }
            
            /// <summary>
            /// The same three-value layout as the upload: token, scenarioId and size.
            /// </summary>
            public System.IAsyncResult BeginDeleteScenarioResrouce(questnotesWebSite.ServiceReference1.IdentifyToken token, string scenarioId, int size, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = scenarioId;
                _args[2] = size;
                System.IAsyncResult _result = base.BeginInvoke("DeleteScenarioResrouce", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeleteScenarioResrouce(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteScenarioResrouce", _args, result);
            }
            
            /// <summary>
            /// The scenario object is passed by reference in the array.
            /// </summary>
            public System.IAsyncResult BeginUpdateScenario(questnotesWebSite.ServiceReference1.IdentifyToken token, questnotesWebSite.ServiceReference1.Scenario scenario, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = scenario;
                System.IAsyncResult _result = base.BeginInvoke("UpdateScenario", _args, callback, asyncState);
                return _result;
            }
            
            public void EndUpdateScenario(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateScenario", _args, result);
            }
            
            /// <summary>
            /// name and description follow the token; the End call returns the Scenario.
            /// </summary>
            public System.IAsyncResult BeginCreateScenario(questnotesWebSite.ServiceReference1.IdentifyToken token, string name, string description, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = name;
                _args[2] = description;
                System.IAsyncResult _result = base.BeginInvoke("CreateScenario", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Cast to Scenario.
            /// </summary>
            public questnotesWebSite.ServiceReference1.Scenario EndCreateScenario(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.Scenario _result = ((questnotesWebSite.ServiceReference1.Scenario)(base.EndInvoke("CreateScenario", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// No token here: id, password and the boxed isCloseScenario flag.
            /// </summary>
            public System.IAsyncResult BeginDeleteUser(string id, string password, bool isCloseScenario, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = id;
                _args[1] = password;
                _args[2] = isCloseScenario;
                System.IAsyncResult _result = base.BeginInvoke("DeleteUser", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// An empty result array; EndInvoke throws any fault from the delete.
            /// </summary>
            public void EndDeleteUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteUser", _args, result);
            }
        }
    }
}
