namespace questnotesWebSite.ServiceReference1 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        
        public event System.EventHandler<InvokeEventDataReceivedEventArgs> InvokeEventDataReceived;
        
        public event System.EventHandler<InvokeEventReceivedEventArgs> InvokeEventReceived;
        
        public event System.EventHandler<InvokeEventGoNextReceivedEventArgs> InvokeEventGoNextReceived;
        
        public event System.EventHandler<CharacterSkillChangeReceivedEventArgs> CharacterSkillChangeReceived;
        
        public event System.EventHandler<CharacterCheckedReceivedEventArgs> CharacterCheckedReceived;
        
        public event System.EventHandler<CharacterGotMoneyReceivedEventArgs> CharacterGotMoneyReceived;
        
        public event System.EventHandler<DropItemReceivedEventArgs> DropItemReceived;
        
        public event System.EventHandler<CharacterGotClassReceivedEventArgs> CharacterGotClassReceived;
        
        public event System.EventHandler<ReceiveCallbackMessageReceivedEventArgs> ReceiveCallbackMessageReceived;
        
        public event System.EventHandler<KickedReceivedEventArgs> KickedReceived;
        
        public event System.EventHandler<BoardOjbectMoveReceivedEventArgs> BoardOjbectMoveReceived;
        
        public event System.EventHandler<LoginCharacterReceivedEventArgs> LoginCharacterReceived;
        
        public event System.EventHandler<NavigateReceivedEventArgs> NavigateReceived;
        
        public event System.EventHandler<LogoutCharacterReceivedEventArgs> LogoutCharacterReceived;
        
        public event System.EventHandler<LogoutPartyCharacterReceivedEventArgs> LogoutPartyCharacterReceived;
        
        public event System.EventHandler<LoginFriendCharacterReceivedEventArgs> LoginFriendCharacterReceived;
        
        public event System.EventHandler<LogoutFriendCharacterReceivedEventArgs> LogoutFriendCharacterReceived;
        
        public event System.EventHandler<EndedEventReceivedEventArgs> EndedEventReceived;
        
        public event System.EventHandler<ReceiveMessageDiceReceivedEventArgs> ReceiveMessageDiceReceived;
        
        public event System.EventHandler<CharacterChangedProfileReceivedEventArgs> CharacterChangedProfileReceived;
        
        public event System.EventHandler<LeaveRoomReceivedEventArgs> LeaveRoomReceived;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IQuestNotesService.BeginRegisterCharacter(string characterSerialized, string playerCharacterSerialized, System.Collections.ObjectModel.ObservableCollection<string> skillIds, string userId, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterCharacter(characterSerialized, playerCharacterSerialized, skillIds, userId, password, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void IQuestNotesService.EndRegisterCharacter(System.IAsyncResult result) {
            base.Channel.EndRegisterCharacter(result);
        }
    }
}
