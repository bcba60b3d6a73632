#pragma warning disable 1591

namespace questnotesWebSite.ServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IQuestNotesService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/GoNextRoundStep")]
        void GoNextRoundStep(char chRound, string sText, int iPlayRoundCnt);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/EndRound")]
        void EndRound();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/BroadcastEffect")]
        void BroadcastEffect(string sEffectSoundPath, int iLocationX, int iLocationY, int iCallbackType);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/PartyMemberLocationInitialize")]
        void PartyMemberLocationInitialize();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterInviteScenario")]
        void CharacterInviteScenario(int iScenarioID, System.DateTime MessageDateTime);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterCancelInvite")]
        void CharacterCancelInvite();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterAcceptInvite")]
        void CharacterAcceptInvite(int iScenarioID);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterTradeOrder")]
        void CharacterTradeOrder(long iInvenSn, int iTradePoint);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterSendEventPosition")]
        void CharacterSendEventPosition(int iBoardLocX, int iBoardLocY);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterClassLevelUp")]
        void CharacterClassLevelUp(int iLevel);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterGetClass")]
        void CharacterGetClass();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterUpdate")]
        void CharacterUpdate();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetCharacterScenario", ReplyAction="http://tempuri.org/IQuestNotesService/GetCharacterScenarioResponse")]
        System.IAsyncResult BeginGetCharacterScenario(System.AsyncCallback callback, object asyncState);
        
        string[] EndGetCharacterScenario(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterChangeBoardObject")]
        void CharacterChangeBoardObject(int iLocationX, int iLocationY, int iType);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterNavigateRequest")]
        void CharacterNavigateRequest(int iBoardLocationX, int iBoardLocationY, int iMapNumber);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterInvokeEventData")]
        void CharacterInvokeEventData();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterInvokeEvent")]
        void CharacterInvokeEvent(int iBoardLocX, int iBoardLocY, int iMapNumber);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterInvokeEventGoNext")]
        void CharacterInvokeEventGoNext();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/EndEvent")]
        void EndEvent();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterQuestComplete", ReplyAction="http://tempuri.org/IQuestNotesService/CharacterQuestCompleteResponse")]
        System.IAsyncResult BeginCharacterQuestComplete(int iScenarioID, System.AsyncCallback callback, object asyncState);
        
        questnotesWebSite.ServiceReference1.CharacterQuestComplete EndCharacterQuestComplete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/Logout")]
        void Logout();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GoNextRoundStepCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GoNextRoundStepCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public char charRound {
            get {
                this.RaiseExceptionIfNecessary();
                return ((char)(this.results[0]));
            }
        }

        public string sText {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetCharacterScenarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCharacterScenarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class CharacterQuestCompleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CharacterQuestCompleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public questnotesWebSite.ServiceReference1.CharacterQuestComplete Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((questnotesWebSite.ServiceReference1.CharacterQuestComplete)(this.results[0]));
            }
        }
    }
}

namespace questnotesWebSite.ServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IQuestNotesServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/InvokeEvent", ReplyAction="http://tempuri.org/IQuestNotesService/InvokeEventResponse")]
        void InvokeEvent(System.Collections.Generic.List<string> list, string sDesc, int iEvent);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/RespondToClient", ReplyAction="http://tempuri.org/IQuestNotesService/RespondToClientResponse")]
        void RespondToClient(string msg);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/RequestToClient", ReplyAction="http://tempuri.org/IQuestNotesService/RequestToClientResponse")]
        void RequestToClient(string msg, int iType);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/InvokeScenario", ReplyAction="http://tempuri.org/IQuestNotesService/InvokeScenarioResponse")]
        void InvokeScenario(System.Collections.Generic.List<string> scenarioList, System.DateTime invite);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/GoPlayer", ReplyAction="http://tempuri.org/IQuestNotesService/GoPlayerResponse")]
        void GoPlayer(questnotesWebSite.ServiceReference1.CHARACTER_INFO character, System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CHARACTER_EQUIP_WEAPON> weaponEquips, System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CHARACTER_EQUIP_ARMOR> armorEquips, System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CHARACTER_ITEM> items, System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CHARACTER_SKILL> skills, System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CHARACTER_MAGIC> magics, System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CHARACTER_QUEST> quests, System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CHARACTER_EVENT_POSITION> eventPos, int eventID, System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CHARACTER_INFO> pc, System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CHARACTER_INFO> npc, System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CHARACTER_SHOP_INFO> shop, System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CHARACTER_STATUS_SKILL> status);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/GetTradeOrder", ReplyAction="http://tempuri.org/IQuestNotesService/GetTradeOrderResponse")]
        void GetTradeOrder(int tradePoint);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/TransactionTradeOrder", ReplyAction="http://tempuri.org/IQuestNotesService/TransactionTradeOrderResponse")]
        void TransactionTradeOrder();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/GetEventReturnQuestWork", ReplyAction="http://tempuri.org/IQuestNotesService/GetEventReturnQuestWorkResponse")]
        void GetEventReturnQuestWork(System.Collections.Generic.List<string> list);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/GetMyRound", ReplyAction="http://tempuri.org/IQuestNotesService/GetMyRoundResponse")]
        void GetMyRound(char my);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/StartCharacterMove", ReplyAction="http://tempuri.org/IQuestNotesService/StartCharacterMoveResponse")]
        void StartCharacterMove(System.Collections.Generic.List<questnotesWebSite.ServiceReference1.CHARACTER_MOVE_ROUTE> route, int iBoardMapSn, int iBoardMapNum);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/PartyMembersBoardSight", ReplyAction="http://tempuri.org/IQuestNotesService/PartyMembersBoardSightResponse")]
        void PartyMembersBoardSight(int sight, int x, int y, string mySessionID);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/RequestRefreshNpcLocation", ReplyAction="http://tempuri.org/IQuestNotesService/RequestRefreshNpcLocationResponse")]
        void RequestRefreshNpcLocation(string mySessionID);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        
        public event System.EventHandler<GoNextRoundStepCompletedEventArgs> GoNextRoundStepCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EndRoundCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BroadcastEffectCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PartyMemberLocationInitializeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterInviteScenarioCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterCancelInviteCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterAcceptInviteCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterTradeOrderCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterSendEventPositionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterClassLevelUpCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterGetClassCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterUpdateCompleted;
        
        public event System.EventHandler<GetCharacterScenarioCompletedEventArgs> GetCharacterScenarioCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterChangeBoardObjectCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterNavigateRequestCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterInvokeEventDataCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterInvokeEventCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterInvokeEventGoNextCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EndEventCompleted;
        
        public event System.EventHandler<CharacterQuestCompleteCompletedEventArgs> CharacterQuestCompleteCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogoutCompleted;
    }
}
#pragma warning restore 1591
