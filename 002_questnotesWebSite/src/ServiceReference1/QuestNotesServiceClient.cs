namespace questnotesWebSite.ServiceReference1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginRegisterCharacterDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndRegisterCharacterDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterCharacterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginDeleteCharacterDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndDeleteCharacterDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteCharacterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginRegisterItemDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndRegisterItemDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterItemCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginRegisterItemSeriesDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndRegisterItemSeriesDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterItemSeriesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginRegisterSkillDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndRegisterSkillDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterSkillCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginRegisterNPCDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndRegisterNPCDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterNPCCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginDeleteSkillDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndDeleteSkillDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteSkillCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginDeleteNPCDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndDeleteNPCDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteNPCCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginDeleteItemDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndDeleteItemDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteItemCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginDeleteItemSeriesDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndDeleteItemSeriesDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteItemSeriesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterQuestStateChangeDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterQuestStateChangeDelegate;
        
        private System.Threading.SendOrPostCallback onCharacterQuestStateChangeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterGetSkillDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterGetSkillDelegate;
        
        private System.Threading.SendOrPostCallback onCharacterGetSkillCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterDeleteSkillDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterDeleteSkillDelegate;
        
        private System.Threading.SendOrPostCallback onCharacterDeleteSkillCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterSkillLevelUpDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterSkillLevelUpDelegate;
        
        private System.Threading.SendOrPostCallback onCharacterSkillLevelUpCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterGetMoneyDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterGetMoneyDelegate;
        
        private System.Threading.SendOrPostCallback onCharacterGetMoneyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetCharacterVariableDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetCharacterVariableDelegate;
        
        private System.Threading.SendOrPostCallback onGetCharacterVariableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginSetCharacterVariableDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndSetCharacterVariableDelegate;
        
        private System.Threading.SendOrPostCallback onSetCharacterVariableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetGlobalVariableDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetGlobalVariableDelegate;
        
        private System.Threading.SendOrPostCallback onGetGlobalVariableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginSetBoardVariableDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndSetBoardVariableDelegate;
        
        private System.Threading.SendOrPostCallback onSetBoardVariableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetBoardVariableDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetBoardVariableDelegate;
        
        private System.Threading.SendOrPostCallback onGetBoardVariableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginSetGlobalVariableDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndSetGlobalVariableDelegate;

        private System.Threading.SendOrPostCallback onSetGlobalVariableCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginBoardDataUpdateDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndBoardDataUpdateDelegate;

        private System.Threading.SendOrPostCallback onBoardDataUpdateCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginBoardDeleteCharacterDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndBoardDeleteCharacterDelegate;

        private System.Threading.SendOrPostCallback onBoardDeleteCharacterCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginBoardCreateCharacterDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndBoardCreateCharacterDelegate;

        private System.Threading.SendOrPostCallback onBoardCreateCharacterCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginBoardCreateCharacterByBaseCharacterIdDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndBoardCreateCharacterByBaseCharacterIdDelegate;

        private System.Threading.SendOrPostCallback onBoardCreateCharacterByBaseCharacterIdCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetRoundDataDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetRoundDataDelegate;

        private System.Threading.SendOrPostCallback onGetRoundDataCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginUploadScenarioResrouceDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndUploadScenarioResrouceDelegate;

        private System.Threading.SendOrPostCallback onUploadScenarioResrouceCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginDeleteScenarioResrouceDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndDeleteScenarioResrouceDelegate;

        private System.Threading.SendOrPostCallback onDeleteScenarioResrouceCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginUpdateScenarioDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndUpdateScenarioDelegate;

        private System.Threading.SendOrPostCallback onUpdateScenarioCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCreateScenarioDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCreateScenarioDelegate;

        private System.Threading.SendOrPostCallback onCreateScenarioCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginDeleteUserDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndDeleteUserDelegate;

        private System.Threading.SendOrPostCallback onDeleteUserCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginUpdateUserDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndUpdateUserDelegate;

        private System.Threading.SendOrPostCallback onUpdateUserCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginDeleteScenarioDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndDeleteScenarioDelegate;

        private System.Threading.SendOrPostCallback onDeleteScenarioCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginChangeVisibleDataDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndChangeVisibleDataDelegate;
        
        private System.Threading.SendOrPostCallback onChangeVisibleDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginRegisterUserDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndRegisterUserDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterInviteDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterInviteDelegate;
        
        private System.Threading.SendOrPostCallback onCharacterInviteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterCheckDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterCheckDelegate;
        
        private System.Threading.SendOrPostCallback onCharacterCheckCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterDropCheckDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterDropCheckDelegate;
        
        private System.Threading.SendOrPostCallback onCharacterDropCheckCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetBoardCharacterListDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetBoardCharacterListDelegate;
        
        private System.Threading.SendOrPostCallback onGetBoardCharacterListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGoNextRoundDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGoNextRoundDelegate;
        
        private System.Threading.SendOrPostCallback onGoNextRoundCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGoNextRoundStepDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGoNextRoundStepDelegate;
        
        private System.Threading.SendOrPostCallback onGoNextRoundStepCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginEndRoundDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndEndRoundDelegate;
        
        private System.Threading.SendOrPostCallback onEndRoundCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginBroadcastEffectDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndBroadcastEffectDelegate;

        private System.Threading.SendOrPostCallback onBroadcastEffectCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginPartyMemberLocationInitializeDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndPartyMemberLocationInitializeDelegate;

        private System.Threading.SendOrPostCallback onPartyMemberLocationInitializeCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterInviteScenarioDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterInviteScenarioDelegate;

        private System.Threading.SendOrPostCallback onCharacterInviteScenarioCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterCancelInviteDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterCancelInviteDelegate;

        private System.Threading.SendOrPostCallback onCharacterCancelInviteCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterAcceptInviteDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterAcceptInviteDelegate;

        private System.Threading.SendOrPostCallback onCharacterAcceptInviteCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterTradeOrderDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterTradeOrderDelegate;

        private System.Threading.SendOrPostCallback onCharacterTradeOrderCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterSendEventPositionDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterSendEventPositionDelegate;

        private System.Threading.SendOrPostCallback onCharacterSendEventPositionCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterClassLevelUpDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterClassLevelUpDelegate;

        private System.Threading.SendOrPostCallback onCharacterClassLevelUpCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterGetClassDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterGetClassDelegate;
        
        private System.Threading.SendOrPostCallback onCharacterGetClassCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterUpdateDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterUpdateDelegate;

        private System.Threading.SendOrPostCallback onCharacterUpdateCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetCharacterScenarioDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetCharacterScenarioDelegate;

        private System.Threading.SendOrPostCallback onGetCharacterScenarioCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterChangeBoardObjectDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterChangeBoardObjectDelegate;

        private System.Threading.SendOrPostCallback onCharacterChangeBoardObjectCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterNavigateRequestDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterNavigateRequestDelegate;

        private System.Threading.SendOrPostCallback onCharacterNavigateRequestCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterInvokeEventDataDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterInvokeEventDataDelegate;

        private System.Threading.SendOrPostCallback onCharacterInvokeEventDataCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterInvokeEventDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterInvokeEventDelegate;

        private System.Threading.SendOrPostCallback onCharacterInvokeEventCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterInvokeEventGoNextDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterInvokeEventGoNextDelegate;

        private System.Threading.SendOrPostCallback onCharacterInvokeEventGoNextCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginEndEventDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndEndEventDelegate;

        private System.Threading.SendOrPostCallback onEndEventCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterQuestCompleteDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterQuestCompleteDelegate;

        private System.Threading.SendOrPostCallback onCharacterQuestCompleteCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginLogoutDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndLogoutDelegate;

        private System.Threading.SendOrPostCallback onLogoutCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginSendMessageDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndSendMessageDelegate;

        private System.Threading.SendOrPostCallback onSendMessageCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCreateFavoriteDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCreateFavoriteDelegate;

        private System.Threading.SendOrPostCallback onCreateFavoriteCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginDeleteFavoriteDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndDeleteFavoriteDelegate;

        private System.Threading.SendOrPostCallback onDeleteFavoriteCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterKickDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterKickDelegate;

        private System.Threading.SendOrPostCallback onCharacterKickCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterDealShopDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterDealShopDelegate;

        private System.Threading.SendOrPostCallback onCharacterDealShopCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginAddScenarioTagDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndAddScenarioTagDelegate;

        private System.Threading.SendOrPostCallback onAddScenarioTagCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginDeleteScenarioTagDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndDeleteScenarioTagDelegate;

        private System.Threading.SendOrPostCallback onDeleteScenarioTagCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginDeleteFriendDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndDeleteFriendDelegate;

        private System.Threading.SendOrPostCallback onDeleteFriendCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginAddBlockDataDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndAddBlockDataDelegate;

        private System.Threading.SendOrPostCallback onAddBlockDataCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginRemoveBlockDataDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndRemoveBlockDataDelegate;

        private System.Threading.SendOrPostCallback onRemoveBlockDataCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginSayDiceDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndSayDiceDelegate;

        private System.Threading.SendOrPostCallback onSayDiceCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCreateRoomDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCreateRoomDelegate;

        private System.Threading.SendOrPostCallback onCreateRoomCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterJoinRoomDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterJoinRoomDelegate;

        private System.Threading.SendOrPostCallback onCharacterJoinRoomCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterLeaveRoomDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterLeaveRoomDelegate;

        private System.Threading.SendOrPostCallback onCharacterLeaveRoomCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterChangeRoomStatusDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterChangeRoomStatusDelegate;

        private System.Threading.SendOrPostCallback onCharacterChangeRoomStatusCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterActionDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterActionDelegate;

        private System.Threading.SendOrPostCallback onCharacterActionCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterSetHomePointDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterSetHomePointDelegate;

        private System.Threading.SendOrPostCallback onCharacterSetHomePointCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterReturnHomePointDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterReturnHomePointDelegate;

        private System.Threading.SendOrPostCallback onCharacterReturnHomePointCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterReturnQuestEnterBoardDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterReturnQuestEnterBoardDelegate;

        private System.Threading.SendOrPostCallback onCharacterReturnQuestEnterBoardCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterJoinDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterJoinDelegate;

        private System.Threading.SendOrPostCallback onCharacterJoinCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterMoveDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterMoveDelegate;

        private System.Threading.SendOrPostCallback onCharacterMoveCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginReviewScenarioDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndReviewScenarioDelegate;

        private System.Threading.SendOrPostCallback onReviewScenarioCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterCreatePartyDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterCreatePartyDelegate;

        private System.Threading.SendOrPostCallback onCharacterCreatePartyCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCharacterLeavePartyDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCharacterLeavePartyDelegate;

        private System.Threading.SendOrPostCallback onCharacterLeavePartyCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetUserDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetUserDelegate;

        private System.Threading.SendOrPostCallback onGetUserCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetCharacterDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetCharacterDelegate;

        private System.Threading.SendOrPostCallback onGetCharacterCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetCharacterBaseDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetCharacterBaseDelegate;

        private System.Threading.SendOrPostCallback onGetCharacterBaseCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetPlayerCharacterDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetPlayerCharacterDelegate;

        private System.Threading.SendOrPostCallback onGetPlayerCharacterCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetCharacterFromNameDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetCharacterFromNameDelegate;

        private System.Threading.SendOrPostCallback onGetCharacterFromNameCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetCharacterWithFlagDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetCharacterWithFlagDelegate;

        private System.Threading.SendOrPostCallback onGetCharacterWithFlagCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetCharactersFromCreatorDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetCharactersFromCreatorDelegate;

        private System.Threading.SendOrPostCallback onGetCharactersFromCreatorCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetUserIdFromNameDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetUserIdFromNameDelegate;

        private System.Threading.SendOrPostCallback onGetUserIdFromNameCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetScenarioFromUserIdDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetScenarioFromUserIdDelegate;

        private System.Threading.SendOrPostCallback onGetScenarioFromUserIdCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetScenarioDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetScenarioDelegate;

        private System.Threading.SendOrPostCallback onGetScenarioCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetSkillDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetSkillDelegate;

        private System.Threading.SendOrPostCallback onGetSkillCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetSkillsDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetSkillsDelegate;

        private System.Threading.SendOrPostCallback onGetSkillsCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetCharacterSkillDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetCharacterSkillDelegate;

        private System.Threading.SendOrPostCallback onGetCharacterSkillCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetCharacterSkillsDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetCharacterSkillsDelegate;

        private System.Threading.SendOrPostCallback onGetCharacterSkillsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetItemsFromCreatorDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetItemsFromCreatorDelegate;
        
        private System.Threading.SendOrPostCallback onGetItemsFromCreatorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetSkillsFromCreatorDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetSkillsFromCreatorDelegate;
        
        private System.Threading.SendOrPostCallback onGetSkillsFromCreatorCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetItemDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetItemDelegate;

        private System.Threading.SendOrPostCallback onGetItemCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetCharacterItemDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetCharacterItemDelegate;

        private System.Threading.SendOrPostCallback onGetCharacterItemCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetCharacterItemsDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetCharacterItemsDelegate;

        private System.Threading.SendOrPostCallback onGetCharacterItemsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetItemsDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetItemsDelegate;
        
        private System.Threading.SendOrPostCallback onGetItemsCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetRoomCharacterDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetRoomCharacterDelegate;

        private System.Threading.SendOrPostCallback onGetRoomCharacterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginGetPartyDelegate;
        
        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndGetPartyDelegate;
        
        private System.Threading.SendOrPostCallback onGetPartyCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginValidateUserDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndValidateUserDelegate;

        private System.Threading.SendOrPostCallback onValidateUserCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginValidateUserKeyDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndValidateUserKeyDelegate;

        private System.Threading.SendOrPostCallback onValidateUserKeyCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginLoginDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndLoginDelegate;

        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;

        private bool useGeneratedCallback;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginOpenDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndOpenDelegate;

        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.BeginOperationDelegate onBeginCloseDelegate;

        private System.ServiceModel.ClientBase<IQuestNotesService>.EndOperationDelegate onEndCloseDelegate;

        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> registerCharacterCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteCharacterCompleted;
        
        private System.EventHandler<RegisterItemCompletedEventArgs> registerItemCompleted;
        
        private System.EventHandler<RegisterItemSeriesCompletedEventArgs> registerItemSeriesCompleted;
        
        private System.EventHandler<RegisterSkillCompletedEventArgs> registerSkillCompleted;
        
        private System.EventHandler<RegisterNPCCompletedEventArgs> registerNPCCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteSkillCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteNPCCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteItemCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteItemSeriesCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterQuestStateChangeCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterGetSkillCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterDeleteSkillCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterSkillLevelUpCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterGetMoneyCompleted;
        
        private System.EventHandler<GetCharacterVariableCompletedEventArgs> getCharacterVariableCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> setCharacterVariableCompleted;
        
        private System.EventHandler<GetGlobalVariableCompletedEventArgs> getGlobalVariableCompleted;
        
        private System.EventHandler<SetBoardVariableCompletedEventArgs> setBoardVariableCompleted;
        
        private System.EventHandler<GetBoardVariableCompletedEventArgs> getBoardVariableCompleted;
        
        private System.EventHandler<SetGlobalVariableCompletedEventArgs> setGlobalVariableCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> boardDataUpdateCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> boardDeleteCharacterCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> boardCreateCharacterCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> boardCreateCharacterByBaseCharacterIdCompleted;

        private System.EventHandler<GetRoundDataCompletedEventArgs> getRoundDataCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> uploadScenarioResrouceCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteScenarioResrouceCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateScenarioCompleted;

        private System.EventHandler<CreateScenarioCompletedEventArgs> createScenarioCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteUserCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateUserCompleted;

        private bool isAbortingByClient;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteScenarioCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> changeVisibleDataCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> registerUserCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterInviteCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterCheckCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> characterDropCheckCompleted;
        
        private System.EventHandler<GetBoardCharacterListCompletedEventArgs> getBoardCharacterListCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> goNextRoundCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GoNextRoundStepCompletedEventArgs> GoNextRoundStepCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EndRoundCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BroadcastEffectCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PartyMemberLocationInitializeCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterInviteScenarioCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterCancelInviteCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterAcceptInviteCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterTradeOrderCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterSendEventPositionCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterClassLevelUpCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterGetClassCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterUpdateCompleted;

        /// <remarks/>
        public event System.EventHandler<GetCharacterScenarioCompletedEventArgs> GetCharacterScenarioCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterChangeBoardObjectCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterNavigateRequestCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterInvokeEventDataCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterInvokeEventCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CharacterInvokeEventGoNextCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EndEventCompleted;

        /// <remarks/>
        public event System.EventHandler<CharacterQuestCompleteCompletedEventArgs> CharacterQuestCompleteCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogoutCompleted;

        private System.EventHandler<GetPartyCompletedEventArgs> getPartyCompleted;

        private System.EventHandler<ValidateUserCompletedEventArgs> validateUserCompleted;

        private System.EventHandler<ValidateUserKeyCompletedEventArgs> validateUserKeyCompleted;

        private System.EventHandler<LoginCompletedEventArgs> loginCompleted;

        private System.EventHandler<UpdateBoardDataReceivedEventArgs> updateBoardDataReceived;

        private System.EventHandler<ShowBoardCharacterReceivedEventArgs> showBoardCharacterReceived;

        private System.EventHandler<DeleteBoardCharacterReceivedEventArgs> deleteBoardCharacterReceived;

        private System.EventHandler<CharacterChangedBoardObjectReceivedEventArgs> characterChangedBoardObjectReceived;

        private System.EventHandler<PickItemReceivedEventArgs> pickItemReceived;

        private System.EventHandler<AcceptInviteReceivedEventArgs> acceptInviteReceived;

        private System.EventHandler<LeavePartyReceivedEventArgs> leavePartyReceived;

        private System.EventHandler<InviteReceivedEventArgs> inviteReceived;

        private System.EventHandler<CancelReceivedEventArgs> cancelReceived;

        private System.EventHandler<TradeOrderReceivedEventArgs> tradeOrderReceived;

        private System.EventHandler<DemandEventPositionReceivedEventArgs> demandEventPositionReceived;

        private System.EventHandler<DemandReactionReceivedEventArgs> demandReactionReceived;

        private System.EventHandler<QuestStateChangedReceivedEventArgs> questStateChangedReceived;

        private System.EventHandler<ResultNotifyReceivedEventArgs> resultNotifyReceived;

        private System.EventHandler<LoadEventPositionReceivedEventArgs> loadEventPositionReceived;

        private System.EventHandler<NotifyCharacterActionReceivedEventArgs> notifyCharacterActionReceived;

        private System.EventHandler<ChangeRoomStatusReceivedEventArgs> changeRoomStatusReceived;

        private System.EventHandler<JoinRoomReceivedEventArgs> joinRoomReceived;

        private System.EventHandler<DestroyRoomReceivedEventArgs> destroyRoomReceived;

        private System.EventHandler<CreatedRoomReceivedEventArgs> createdRoomReceived;

        /// <remarks/>
        public event System.EventHandler<InvokeEventDataReceivedEventArgs> InvokeEventDataReceived;

        /// <remarks/>
        public event System.EventHandler<InvokeEventReceivedEventArgs> InvokeEventReceived;

        /// <remarks/>
        public event System.EventHandler<InvokeEventGoNextReceivedEventArgs> InvokeEventGoNextReceived;

        /// <remarks/>
        public event System.EventHandler<CharacterSkillChangeReceivedEventArgs> CharacterSkillChangeReceived;

        /// <remarks/>
        public event System.EventHandler<CharacterCheckedReceivedEventArgs> CharacterCheckedReceived;

        /// <remarks/>
        public event System.EventHandler<CharacterGotMoneyReceivedEventArgs> CharacterGotMoneyReceived;

        /// <remarks/>
        public event System.EventHandler<DropItemReceivedEventArgs> DropItemReceived;
        
        /// <remarks/>
        public event System.EventHandler<CharacterGotClassReceivedEventArgs> CharacterGotClassReceived;

        /// <remarks/>
        public event System.EventHandler<ReceiveCallbackMessageReceivedEventArgs> ReceiveCallbackMessageReceived;

        /// <remarks/>
        public event System.EventHandler<KickedReceivedEventArgs> KickedReceived;

        /// <remarks/>
        public event System.EventHandler<BoardOjbectMoveReceivedEventArgs> BoardOjbectMoveReceived;

        /// <remarks/>
        public event System.EventHandler<LoginCharacterReceivedEventArgs> LoginCharacterReceived;

        /// <remarks/>
        public event System.EventHandler<NavigateReceivedEventArgs> NavigateReceived;

        /// <remarks/>
        public event System.EventHandler<LogoutCharacterReceivedEventArgs> LogoutCharacterReceived;

        /// <remarks/>
        public event System.EventHandler<LogoutPartyCharacterReceivedEventArgs> LogoutPartyCharacterReceived;

        /// <remarks/>
        public event System.EventHandler<LoginFriendCharacterReceivedEventArgs> LoginFriendCharacterReceived;

        /// <remarks/>
        public event System.EventHandler<LogoutFriendCharacterReceivedEventArgs> LogoutFriendCharacterReceived;

        /// <remarks/>
        public event System.EventHandler<EndedEventReceivedEventArgs> EndedEventReceived;

        /// <remarks/>
        public event System.EventHandler<ReceiveMessageDiceReceivedEventArgs> ReceiveMessageDiceReceived;

        /// <remarks/>
        public event System.EventHandler<CharacterChangedProfileReceivedEventArgs> CharacterChangedProfileReceived;

        /// <remarks/>
        public event System.EventHandler<LeaveRoomReceivedEventArgs> LeaveRoomReceived;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        private bool isInitialized;
    }
}
