namespace questnotesWebSite.ServiceReference1 {
    using System;
    using QuestNotesCommon;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.IQuestNotesService", CallbackContract=typeof(IQuestNotesServiceCallback))]
    public interface IQuestNotesService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/RegisterCharacter", ReplyAction="http://tempuri.org/IQuestNotesService/RegisterCharacterResponse")]
        System.IAsyncResult BeginRegisterCharacter(string characterSerialized, string playerCharacterSerialized, System.Collections.ObjectModel.ObservableCollection<string> skillIds, string userId, string password, System.AsyncCallback callback, object asyncState);
        
        void EndRegisterCharacter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/DeleteCharacter", ReplyAction="http://tempuri.org/IQuestNotesService/DeleteCharacterResponse")]
        System.IAsyncResult BeginDeleteCharacter(string id, string password, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteCharacter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/RegisterItem", ReplyAction="http://tempuri.org/IQuestNotesService/RegisterItemResponse")]
        System.IAsyncResult BeginRegisterItem(IdentifyToken token, string itemSerialized, System.AsyncCallback callback, object asyncState);
        
        Item EndRegisterItem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/RegisterItemSeries", ReplyAction="http://tempuri.org/IQuestNotesService/RegisterItemSeriesResponse")]
        System.IAsyncResult BeginRegisterItemSeries(IdentifyToken token, string itemSerialized, System.AsyncCallback callback, object asyncState);
        
        ItemSeries EndRegisterItemSeries(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/RegisterSkill", ReplyAction="http://tempuri.org/IQuestNotesService/RegisterSkillResponse")]
        System.IAsyncResult BeginRegisterSkill(IdentifyToken token, string skillSerialized, System.AsyncCallback callback, object asyncState);
        
        Skill EndRegisterSkill(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/RegisterNPC", ReplyAction="http://tempuri.org/IQuestNotesService/RegisterNPCResponse")]
        System.IAsyncResult BeginRegisterNPC(IdentifyToken token, string characterSerialized, System.Collections.ObjectModel.ObservableCollection<string> skillId, System.Collections.ObjectModel.ObservableCollection<Drop> drops, System.AsyncCallback callback, object asyncState);
        
        CharacterBase EndRegisterNPC(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/DeleteSkill", ReplyAction="http://tempuri.org/IQuestNotesService/DeleteSkillResponse")]
        System.IAsyncResult BeginDeleteSkill(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteSkill(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/DeleteNPC", ReplyAction="http://tempuri.org/IQuestNotesService/DeleteNPCResponse")]
        System.IAsyncResult BeginDeleteNPC(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteNPC(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/DeleteItem", ReplyAction="http://tempuri.org/IQuestNotesService/DeleteItemResponse")]
        System.IAsyncResult BeginDeleteItem(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteItem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/DeleteItemSeries", ReplyAction="http://tempuri.org/IQuestNotesService/DeleteItemSeriesResponse")]
        System.IAsyncResult BeginDeleteItemSeries(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteItemSeries(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterQuestStateChange")]
        System.IAsyncResult BeginCharacterQuestStateChange(IdentifyToken token, QuestState stateType, string boardId, string scenarioId, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterQuestStateChange(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterGetSkill")]
        System.IAsyncResult BeginCharacterGetSkill(IdentifyToken token, string targetId, string skillId, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterGetSkill(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterDeleteSkill")]
        System.IAsyncResult BeginCharacterDeleteSkill(IdentifyToken token, string targetId, string skillId, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterDeleteSkill(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterSkillLevelUp")]
        System.IAsyncResult BeginCharacterSkillLevelUp(IdentifyToken token, string skillId, SkillLevelupType LevelupType, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterSkillLevelUp(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterGetMoney")]
        System.IAsyncResult BeginCharacterGetMoney(IdentifyToken token, string targetId, int value, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterGetMoney(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetCharacterVariable", ReplyAction="http://tempuri.org/IQuestNotesService/GetCharacterVariableResponse")]
        System.IAsyncResult BeginGetCharacterVariable(IdentifyToken token, string variableId, System.AsyncCallback callback, object asyncState);
        
        string EndGetCharacterVariable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/SetCharacterVariable")]
        System.IAsyncResult BeginSetCharacterVariable(IdentifyToken token, string variableId, string value, System.AsyncCallback callback, object asyncState);
        
        void EndSetCharacterVariable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetGlobalVariable", ReplyAction="http://tempuri.org/IQuestNotesService/GetGlobalVariableResponse")]
        System.IAsyncResult BeginGetGlobalVariable(IdentifyToken token, string variableId, System.AsyncCallback callback, object asyncState);
        
        GlobalVariable EndGetGlobalVariable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/SetBoardVariable", ReplyAction="http://tempuri.org/IQuestNotesService/SetBoardVariableResponse")]
        System.IAsyncResult BeginSetBoardVariable(IdentifyToken token, string variableId, string value, string locker, System.AsyncCallback callback, object asyncState);
        
        string EndSetBoardVariable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetBoardVariable", ReplyAction="http://tempuri.org/IQuestNotesService/GetBoardVariableResponse")]
        System.IAsyncResult BeginGetBoardVariable(IdentifyToken token, string variableId, System.AsyncCallback callback, object asyncState);
        
        BoardVariable EndGetBoardVariable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/SetGlobalVariable", ReplyAction="http://tempuri.org/IQuestNotesService/SetGlobalVariableResponse")]
        System.IAsyncResult BeginSetGlobalVariable(IdentifyToken token, string variableId, string value, string locker, System.AsyncCallback callback, object asyncState);
        
        string EndSetGlobalVariable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/BoardDataUpdate")]
        System.IAsyncResult BeginBoardDataUpdate(IdentifyToken token, string value, BoardDataType dataType, System.AsyncCallback callback, object asyncState);
        
        void EndBoardDataUpdate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/BoardDeleteCharacter")]
        System.IAsyncResult BeginBoardDeleteCharacter(IdentifyToken token, string objectId, System.AsyncCallback callback, object asyncState);
        
        void EndBoardDeleteCharacter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/BoardCreateCharacter")]
        System.IAsyncResult BeginBoardCreateCharacter(IdentifyToken token, Character character, BoardObject boardObject, System.AsyncCallback callback, object asyncState);
        
        void EndBoardCreateCharacter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/BoardCreateCharacterByBaseCharacterId", ReplyAction="http://tempuri.org/IQuestNotesService/BoardCreateCharacterByBaseCharacterIdRespon" +
            "se")]
        System.IAsyncResult BeginBoardCreateCharacterByBaseCharacterId(IdentifyToken token, string baseCharacterDataId, BoardObject boardObject, string privateId, int locationX, int locationY, bool isBoss, System.AsyncCallback callback, object asyncState);
        
        void EndBoardCreateCharacterByBaseCharacterId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetRoundData", ReplyAction="http://tempuri.org/IQuestNotesService/GetRoundDataResponse")]
        System.IAsyncResult BeginGetRoundData(IdentifyToken token, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<RoundData> EndGetRoundData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/UploadScenarioResrouce")]
        System.IAsyncResult BeginUploadScenarioResrouce(IdentifyToken token, string scenarioId, int size, System.AsyncCallback callback, object asyncState);
        
        void EndUploadScenarioResrouce(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/DeleteScenarioResrouce")]
        System.IAsyncResult BeginDeleteScenarioResrouce(IdentifyToken token, string scenarioId, int size, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteScenarioResrouce(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/UpdateScenario", ReplyAction="http://tempuri.org/IQuestNotesService/UpdateScenarioResponse")]
        System.IAsyncResult BeginUpdateScenario(IdentifyToken token, Scenario scenario, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateScenario(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CreateScenario", ReplyAction="http://tempuri.org/IQuestNotesService/CreateScenarioResponse")]
        System.IAsyncResult BeginCreateScenario(IdentifyToken token, string name, string description, System.AsyncCallback callback, object asyncState);
        
        Scenario EndCreateScenario(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/DeleteUser", ReplyAction="http://tempuri.org/IQuestNotesService/DeleteUserResponse")]
        System.IAsyncResult BeginDeleteUser(string id, string password, bool isCloseScenario, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/UpdateUser", ReplyAction="http://tempuri.org/IQuestNotesService/UpdateUserResponse")]
        System.IAsyncResult BeginUpdateUser(string id, string password, UserProfileType type, string value, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/DeleteScenario", ReplyAction="http://tempuri.org/IQuestNotesService/DeleteScenarioResponse")]
        System.IAsyncResult BeginDeleteScenario(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteScenario(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/ChangeVisibleData", ReplyAction="http://tempuri.org/IQuestNotesService/ChangeVisibleDataResponse")]
        System.IAsyncResult BeginChangeVisibleData(IdentifyToken token, string id, ChangeVisibleDataType type, System.AsyncCallback callback, object asyncState);
        
        void EndChangeVisibleData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/RegisterUser", ReplyAction="http://tempuri.org/IQuestNotesService/RegisterUserResponse")]
        System.IAsyncResult BeginRegisterUser(string id, string password, string mailAddress, System.AsyncCallback callback, object asyncState);
        
        void EndRegisterUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterInvite")]
        System.IAsyncResult BeginCharacterInvite(IdentifyToken token, string targetCharacterId, InviteType inviteType, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterInvite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterCheck")]
        System.IAsyncResult BeginCharacterCheck(IdentifyToken token, string targetCharacterId, string commandId, QuestNotesCommon.Action.HitResult result, int value, int valueTarget, EventInvokerType invokerType, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterCheck(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterDropCheck")]
        System.IAsyncResult BeginCharacterDropCheck(IdentifyToken token, string targetCharacterId, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterDropCheck(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetBoardCharacterList", ReplyAction="http://tempuri.org/IQuestNotesService/GetBoardCharacterListResponse")]
        System.IAsyncResult BeginGetBoardCharacterList(string boardId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Character> EndGetBoardCharacterList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GoNextRound")]
        System.IAsyncResult BeginGoNextRound(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<ResultData> resultEffects, int round, System.AsyncCallback callback, object asyncState);
        
        void EndGoNextRound(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GoNextRoundStep", ReplyAction="http://tempuri.org/IQuestNotesService/GoNextRoundStepResponse")]
        System.IAsyncResult BeginGoNextRoundStep(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<ActionData> actionDatas, int step, string targetCharacterId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<RoundData> EndGoNextRoundStep(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/EndRound")]
        System.IAsyncResult BeginEndRound(IdentifyToken token, System.AsyncCallback callback, object asyncState);
        
        void EndEndRound(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/BroadcastEffect")]
        System.IAsyncResult BeginBroadcastEffect(IdentifyToken token, ResultData resultData, bool isIncrementStep, System.AsyncCallback callback, object asyncState);
        
        void EndBroadcastEffect(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/PartyMemberLocationInitialize")]
        System.IAsyncResult BeginPartyMemberLocationInitialize(IdentifyToken token, string targetCharacterId, int locationX, int locationY, System.AsyncCallback callback, object asyncState);
        
        void EndPartyMemberLocationInitialize(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterInviteScenario")]
        System.IAsyncResult BeginCharacterInviteScenario(IdentifyToken token, string scenarioId, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterInviteScenario(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterCancelInvite")]
        System.IAsyncResult BeginCharacterCancelInvite(IdentifyToken token, string targetCharacterId, InviteType inviteType, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterCancelInvite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterAcceptInvite")]
        System.IAsyncResult BeginCharacterAcceptInvite(IdentifyToken token, string targetCharacterId, InviteType inviteType, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterAcceptInvite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterTradeOrder")]
        System.IAsyncResult BeginCharacterTradeOrder(IdentifyToken token, string targetCharacterId, System.Collections.ObjectModel.ObservableCollection<string> characterItemIds, int money, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterTradeOrder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterSendEventPosition")]
        System.IAsyncResult BeginCharacterSendEventPosition(IdentifyToken token, string xml, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterSendEventPosition(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterClassLevelUp")]
        System.IAsyncResult BeginCharacterClassLevelUp(IdentifyToken token, string characterClassId, string skillId, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterClassLevelUp(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterGetClass")]
        System.IAsyncResult BeginCharacterGetClass(IdentifyToken token, string classId, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterGetClass(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterUpdate")]
        System.IAsyncResult BeginCharacterUpdate(IdentifyToken token, ProfileType type, System.Collections.ObjectModel.ObservableCollection<string> datas, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterUpdate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetCharacterScenario", ReplyAction="http://tempuri.org/IQuestNotesService/GetCharacterScenarioResponse")]
        System.IAsyncResult BeginGetCharacterScenario(IdentifyToken token, string scenarioId, bool isActive, System.AsyncCallback callback, object asyncState);
        
        CharacterScenario EndGetCharacterScenario(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterChangeBoardObject")]
        System.IAsyncResult BeginCharacterChangeBoardObject(IdentifyToken token, string targetId, BoardObject boardObject, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterChangeBoardObject(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterNavigateRequest")]
        System.IAsyncResult BeginCharacterNavigateRequest(IdentifyToken token, string urlOrId, int x, int y, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterNavigateRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterInvokeEventData")]
        System.IAsyncResult BeginCharacterInvokeEventData(IdentifyToken token, EventInvokerType type, string targetCharacterId, string eventData, string argument, string retrunValue, bool isBackground, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterInvokeEventData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterInvokeEvent")]
        System.IAsyncResult BeginCharacterInvokeEvent(IdentifyToken token, string invokerCharacterId, EventInvokerType type, string targetCharacterId, string eventId, string argument, string retrunValue, bool isBackground, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterInvokeEvent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterInvokeEventGoNext")]
        System.IAsyncResult BeginCharacterInvokeEventGoNext(IdentifyToken token, EventInvokerType type, string commandId, string value, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterInvokeEventGoNext(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/EndEvent")]
        System.IAsyncResult BeginEndEvent(IdentifyToken token, string characterId, System.AsyncCallback callback, object asyncState);
        
        void EndEndEvent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterQuestComplete", ReplyAction="http://tempuri.org/IQuestNotesService/CharacterQuestCompleteResponse")]
        System.IAsyncResult BeginCharacterQuestComplete(IdentifyToken token, string scenarioId, int money, int experience, System.AsyncCallback callback, object asyncState);
        
        bool EndCharacterQuestComplete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/Logout", ReplyAction="http://tempuri.org/IQuestNotesService/LogoutResponse")]
        System.IAsyncResult BeginLogout(IdentifyToken token, System.AsyncCallback callback, object asyncState);
        
        void EndLogout(System.IAsyncResult result);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.ItemMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.RoundActionMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.RoundInitializeMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.EquipMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.GetDropEffectMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.BroadcastMessageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.ChatStateChangeMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.Callback.NotifyCallbackMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.ChatMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.StatusMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.CallbackMessageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.Callback.RoundChangeCallbackMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QuestNotesCommon.Message.TargetMessageBase))]
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/SendMessage")]
        System.IAsyncResult BeginSendMessage(IdentifyToken token, QuestNotesCommon.Message.MessageBase message, System.AsyncCallback callback, object asyncState);
        
        void EndSendMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CreateFavorite", ReplyAction="http://tempuri.org/IQuestNotesService/CreateFavoriteResponse")]
        System.IAsyncResult BeginCreateFavorite(IdentifyToken token, string name, string url, bool isBuy, System.AsyncCallback callback, object asyncState);
        
        Favorite EndCreateFavorite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/DeleteFavorite")]
        System.IAsyncResult BeginDeleteFavorite(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteFavorite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterKick")]
        System.IAsyncResult BeginCharacterKick(IdentifyToken token, string targetCharacterId, KickType kickType, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterKick(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterDealShop")]
        System.IAsyncResult BeginCharacterDealShop(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<string> buyIds, System.Collections.ObjectModel.ObservableCollection<string> sellIds, int changeMoney, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterDealShop(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/AddScenarioTag")]
        System.IAsyncResult BeginAddScenarioTag(IdentifyToken token, string scenarioId, string tagName, System.AsyncCallback callback, object asyncState);
        
        void EndAddScenarioTag(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/DeleteScenarioTag")]
        System.IAsyncResult BeginDeleteScenarioTag(IdentifyToken token, string scenarioId, string tagName, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteScenarioTag(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/DeleteFriend")]
        System.IAsyncResult BeginDeleteFriend(IdentifyToken token, string target, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteFriend(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/AddBlockData", ReplyAction="http://tempuri.org/IQuestNotesService/AddBlockDataResponse")]
        System.IAsyncResult BeginAddBlockData(IdentifyToken token, string target, bool isBlockUserUsingTargetCharacter, System.AsyncCallback callback, object asyncState);
        
        Block EndAddBlockData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/RemoveBlockData")]
        System.IAsyncResult BeginRemoveBlockData(IdentifyToken token, string blockId, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveBlockData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/SayDice")]
        System.IAsyncResult BeginSayDice(IdentifyToken token, string content, System.Collections.ObjectModel.ObservableCollection<int> value, System.AsyncCallback callback, object asyncState);
        
        void EndSayDice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CreateRoom", ReplyAction="http://tempuri.org/IQuestNotesService/CreateRoomResponse")]
        System.IAsyncResult BeginCreateRoom(IdentifyToken token, string name, string password, int maxCount, System.AsyncCallback callback, object asyncState);
        
        Room EndCreateRoom(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterJoinRoom", ReplyAction="http://tempuri.org/IQuestNotesService/CharacterJoinRoomResponse")]
        System.IAsyncResult BeginCharacterJoinRoom(IdentifyToken token, string roomId, string password, System.AsyncCallback callback, object asyncState);
        
        Room EndCharacterJoinRoom(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterLeaveRoom")]
        System.IAsyncResult BeginCharacterLeaveRoom(IdentifyToken token, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterLeaveRoom(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterChangeRoomStatus")]
        System.IAsyncResult BeginCharacterChangeRoomStatus(IdentifyToken token, string newOwnerId, string name, string password, int maxCount, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterChangeRoomStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterAction")]
        System.IAsyncResult BeginCharacterAction(IdentifyToken token, string characterId, ActionData actionData, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterAction(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterSetHomePoint")]
        System.IAsyncResult BeginCharacterSetHomePoint(IdentifyToken token, string url, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterSetHomePoint(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterReturnHomePoint", ReplyAction="http://tempuri.org/IQuestNotesService/CharacterReturnHomePointResponse")]
        System.IAsyncResult BeginCharacterReturnHomePoint(IdentifyToken token, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterReturnHomePoint(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterReturnQuestEnterBoard", ReplyAction="http://tempuri.org/IQuestNotesService/CharacterReturnQuestEnterBoardResponse")]
        System.IAsyncResult BeginCharacterReturnQuestEnterBoard(IdentifyToken token, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterReturnQuestEnterBoard(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterJoin", ReplyAction="http://tempuri.org/IQuestNotesService/CharacterJoinResponse")]
        System.IAsyncResult BeginCharacterJoin(IdentifyToken token, string boardId, int x, int y, System.AsyncCallback callback, object asyncState);
        
        Board EndCharacterJoin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterMove")]
        System.IAsyncResult BeginCharacterMove(IdentifyToken token, string characterId, int x, int y, bool isJump, bool isBroadcastCallback, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterMove(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/ReviewScenario")]
        System.IAsyncResult BeginReviewScenario(IdentifyToken token, string scenarioId, int rate, string description, string title, System.AsyncCallback callback, object asyncState);
        
        void EndReviewScenario(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterCreateParty", ReplyAction="http://tempuri.org/IQuestNotesService/CharacterCreatePartyResponse")]
        System.IAsyncResult BeginCharacterCreateParty(IdentifyToken token, string name, System.AsyncCallback callback, object asyncState);
        
        Party EndCharacterCreateParty(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/CharacterLeaveParty")]
        System.IAsyncResult BeginCharacterLeaveParty(IdentifyToken token, System.AsyncCallback callback, object asyncState);
        
        void EndCharacterLeaveParty(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetUser", ReplyAction="http://tempuri.org/IQuestNotesService/GetUserResponse")]
        System.IAsyncResult BeginGetUser(string id, bool isLoadCharacter, System.AsyncCallback callback, object asyncState);
        
        User EndGetUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetCharacter", ReplyAction="http://tempuri.org/IQuestNotesService/GetCharacterResponse")]
        System.IAsyncResult BeginGetCharacter(string id, System.AsyncCallback callback, object asyncState);
        
        Character EndGetCharacter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetCharacterBase", ReplyAction="http://tempuri.org/IQuestNotesService/GetCharacterBaseResponse")]
        System.IAsyncResult BeginGetCharacterBase(string id, System.AsyncCallback callback, object asyncState);
        
        CharacterBase EndGetCharacterBase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetPlayerCharacter", ReplyAction="http://tempuri.org/IQuestNotesService/GetPlayerCharacterResponse")]
        System.IAsyncResult BeginGetPlayerCharacter(string id, System.AsyncCallback callback, object asyncState);
        
        PlayerCharacter EndGetPlayerCharacter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetCharacterFromName", ReplyAction="http://tempuri.org/IQuestNotesService/GetCharacterFromNameResponse")]
        System.IAsyncResult BeginGetCharacterFromName(string name, System.AsyncCallback callback, object asyncState);
        
        Character EndGetCharacterFromName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetCharacterWithFlag", ReplyAction="http://tempuri.org/IQuestNotesService/GetCharacterWithFlagResponse")]
        System.IAsyncResult BeginGetCharacterWithFlag(string id, GetCharacterDataFlag flag, System.AsyncCallback callback, object asyncState);
        
        Character EndGetCharacterWithFlag(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetCharactersFromCreator", ReplyAction="http://tempuri.org/IQuestNotesService/GetCharactersFromCreatorResponse")]
        System.IAsyncResult BeginGetCharactersFromCreator(IdentifyToken token, string userId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<CharacterBase> EndGetCharactersFromCreator(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetUserIdFromName", ReplyAction="http://tempuri.org/IQuestNotesService/GetUserIdFromNameResponse")]
        System.IAsyncResult BeginGetUserIdFromName(string name, System.AsyncCallback callback, object asyncState);
        
        string EndGetUserIdFromName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetScenarioFromUserId", ReplyAction="http://tempuri.org/IQuestNotesService/GetScenarioFromUserIdResponse")]
        System.IAsyncResult BeginGetScenarioFromUserId(IdentifyToken token, string userId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Scenario> EndGetScenarioFromUserId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetScenario", ReplyAction="http://tempuri.org/IQuestNotesService/GetScenarioResponse")]
        System.IAsyncResult BeginGetScenario(string id, System.AsyncCallback callback, object asyncState);
        
        Scenario EndGetScenario(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetSkill", ReplyAction="http://tempuri.org/IQuestNotesService/GetSkillResponse")]
        System.IAsyncResult BeginGetSkill(string id, System.AsyncCallback callback, object asyncState);
        
        Skill EndGetSkill(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetSkills", ReplyAction="http://tempuri.org/IQuestNotesService/GetSkillsResponse")]
        System.IAsyncResult BeginGetSkills(System.Collections.ObjectModel.ObservableCollection<string> ids, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Skill> EndGetSkills(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetCharacterSkill", ReplyAction="http://tempuri.org/IQuestNotesService/GetCharacterSkillResponse")]
        System.IAsyncResult BeginGetCharacterSkill(string id, System.AsyncCallback callback, object asyncState);
        
        CharacterSkill EndGetCharacterSkill(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetCharacterSkills", ReplyAction="http://tempuri.org/IQuestNotesService/GetCharacterSkillsResponse")]
        System.IAsyncResult BeginGetCharacterSkills(System.Collections.ObjectModel.ObservableCollection<string> ids, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<CharacterSkill> EndGetCharacterSkills(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetItemsFromCreator", ReplyAction="http://tempuri.org/IQuestNotesService/GetItemsFromCreatorResponse")]
        System.IAsyncResult BeginGetItemsFromCreator(IdentifyToken token, string userId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Item> EndGetItemsFromCreator(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetSkillsFromCreator", ReplyAction="http://tempuri.org/IQuestNotesService/GetSkillsFromCreatorResponse")]
        System.IAsyncResult BeginGetSkillsFromCreator(IdentifyToken token, string userId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Skill> EndGetSkillsFromCreator(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetItem", ReplyAction="http://tempuri.org/IQuestNotesService/GetItemResponse")]
        System.IAsyncResult BeginGetItem(string id, System.AsyncCallback callback, object asyncState);
        
        Item EndGetItem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetCharacterItem", ReplyAction="http://tempuri.org/IQuestNotesService/GetCharacterItemResponse")]
        System.IAsyncResult BeginGetCharacterItem(string id, System.AsyncCallback callback, object asyncState);
        
        CharacterItem EndGetCharacterItem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetCharacterItems", ReplyAction="http://tempuri.org/IQuestNotesService/GetCharacterItemsResponse")]
        System.IAsyncResult BeginGetCharacterItems(System.Collections.ObjectModel.ObservableCollection<string> ids, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<CharacterItem> EndGetCharacterItems(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetItems", ReplyAction="http://tempuri.org/IQuestNotesService/GetItemsResponse")]
        System.IAsyncResult BeginGetItems(System.Collections.ObjectModel.ObservableCollection<string> ids, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Item> EndGetItems(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetRoomCharacter", ReplyAction="http://tempuri.org/IQuestNotesService/GetRoomCharacterResponse")]
        System.IAsyncResult BeginGetRoomCharacter(string roomId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<string> EndGetRoomCharacter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/GetParty", ReplyAction="http://tempuri.org/IQuestNotesService/GetPartyResponse")]
        System.IAsyncResult BeginGetParty(string id, System.AsyncCallback callback, object asyncState);
        
        Party EndGetParty(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/ValidateUser", ReplyAction="http://tempuri.org/IQuestNotesService/ValidateUserResponse")]
        System.IAsyncResult BeginValidateUser(string id, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndValidateUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/ValidateUserKey", ReplyAction="http://tempuri.org/IQuestNotesService/ValidateUserKeyResponse")]
        System.IAsyncResult BeginValidateUserKey(string id, string key, System.AsyncCallback callback, object asyncState);
        
        bool EndValidateUserKey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IQuestNotesService/Login", ReplyAction="http://tempuri.org/IQuestNotesService/LoginResponse")]
        System.IAsyncResult BeginLogin(string id, string password, string characterId, System.AsyncCallback callback, object asyncState);
        
        IdentifyToken EndLogin(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IQuestNotesServiceChannel : questnotesWebSite.ServiceReference1.IQuestNotesService, System.ServiceModel.IClientChannel {
    }
}
