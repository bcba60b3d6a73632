#pragma warning disable 1591

namespace questnotesWebSite.ServiceReference1 {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System;
    using System.Collections.ObjectModel;
    using QuestNotesCommon.Attribute;
    using QuestNotesCommon.Message;
    using QuestNotesCommon.Message.Callback;
    using QuestNotesCommon.Action;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IQuestNotesServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/UpdateBoardData")]
        void UpdateBoardData(BoardDataType dataType, string value);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/ShowBoardCharacter")]
        void ShowBoardCharacter(Character character);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/DeleteBoardCharacter")]
        void DeleteBoardCharacter(string objectDataId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterChangedBoardObject")]
        void CharacterChangedBoardObject(string characterId, BoardObject boardObject);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/PickItem")]
        void PickItem(string item, string characterId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/AcceptInvite")]
        void AcceptInvite(string characterId, string id, InviteType inviteType);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/LeaveParty")]
        void LeaveParty(string characterId, string notifierId, string ownerId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/Invite")]
        void Invite(string characterId, InviteType inviteType, string content);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/Cancel")]
        void Cancel(string characterId, InviteType inviteType, string content);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/TradeOrder")]
        void TradeOrder(string characterId, ObservableCollection<CharacterItem> characterItems, int money);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/DemandEventPosition")]
        void DemandEventPosition(string target);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/DemandReaction")]
        void DemandReaction(ObservableCollection<ActionData> actionDatas, int step, bool isSurprise);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/QuestStateChanged")]
        void QuestStateChanged(string characterId, QuestState questState);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/ResultNotify")]
        void ResultNotify(ResultData resultData, string userId, bool isActionEffect);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/LoadEventPosition")]
        void LoadEventPosition(string eventInvokerXml);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/NotifyCharacterAction")]
        void NotifyCharacterAction(string characterId, BoardActionType type, string value, int x, int y);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/ChangeRoomStatus")]
        void ChangeRoomStatus(Room newRoom, string oldOwnerId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/JoinRoom")]
        void JoinRoom(string characterId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/DestroyRoom")]
        void DestroyRoom(string roomId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CreatedRoom")]
        void CreatedRoom(Room room);

        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/InvokeEventData")]
        void InvokeEventData(string eventData, string characterIdInvoke, string argument, string returnValue, bool isBackground);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/InvokeEvent")]
        void InvokeEvent(EventInvokerType type, string eventId, string targetCharacterId, string characterIdInvoke, string argument, string returnValue, bool isBackground);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/InvokeEventGoNext")]
        void InvokeEventGoNext(EventInvokerType type, string characterIdInvoke, string commandId, string value);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterSkillChange")]
        void CharacterSkillChange(string characterId, string skillId, CharacterSkill skill, int level);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterChecked")]
        void CharacterChecked(string commandId, string characterId, HitResult hitResult, int value, int valueTarget);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterGotMoney")]
        void CharacterGotMoney(int value);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/DropItem")]
        void DropItem(CharacterItem item, string characterId, int x, int y);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterGotClass")]
        void CharacterGotClass(CharacterClass characterClass);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/ReceiveCallbackMessage")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RoundChangeCallbackMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetDropEffectMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CallbackMessageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StatusMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RoundInitializeMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TargetMessageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RoundActionMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BroadcastMessageBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(NotifyCallbackMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ItemMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EquipMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ChatMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ChatStateChangeMessage))]
        void ReceiveCallbackMessage(QuestNotesCommon.Message.MessageBase message);

        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/Kicked")]
        void Kicked(KickType kickType);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/BoardOjbectMove")]
        void BoardOjbectMove(string objectId, string nofityierId, int x, int y, bool isJump);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/LoginCharacter")]
        void LoginCharacter(Character character);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/Navigate")]
        void Navigate(string url, int locationX, int locationY);
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/LogoutCharacter")]
        void LogoutCharacter(string characterId, string notifierId, bool isLeaving);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/LogoutPartyCharacter")]
        void LogoutPartyCharacter(string characterId, string notifierId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/LoginFriendCharacter")]
        void LoginFriendCharacter(string characterId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/LogoutFriendCharacter")]
        void LogoutFriendCharacter(string characterId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/EndedEvent")]
        void EndedEvent(string characterId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/ReceiveMessageDice")]
        void ReceiveMessageDice(string characterId, string message, ObservableCollection<int> value);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/CharacterChangedProfile")]
        void CharacterChangedProfile(string characterId, ProfileType type, ObservableCollection<string> datas);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IQuestNotesService/LeaveRoom")]
        void LeaveRoom(string characterId, string ownerId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IQuestNotesServiceCallbackChannel : questnotesWebSite.ServiceReference1.IQuestNotesServiceCallback, System.ServiceModel.IClientChannel {
    }
    
    public interface IVariable {
        
        bool IsTemp { get; set; }
        
        string Value { get; set; }
        
        string Id { get; set; }
        
        string PrivateId { get; }
        
        string Locker { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="InviteType", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum InviteType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Party,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Friend,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Trade,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TradeStart,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Scenario,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KickType", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum KickType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Party,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Room,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Board,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ProfileType", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ProfileType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Descriptions,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Images,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AIAction,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AIReactions,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AIDefault,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QuestState", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum QuestState {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        [DescriptionAttribute("クエストを開始します。")]
        [LabeledEnumAttribute("スタート")]
        Started,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        [LabeledEnumAttribute("クリア")]
        [DescriptionAttribute("クエストを達成します。")]
        Cleared,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        [LabeledEnumAttribute("失敗")]
        [DescriptionAttribute("クエストを失敗します。")]
        Failed,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        [LabeledEnumAttribute("キャンセル")]
        [DescriptionAttribute("クエストを終了させてクエストポイントに戻ります。キャラクター変数は初期化されます。")]
        Canceled,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        [LabeledEnumAttribute("中断")]
        [DescriptionAttribute("クエストを終了させてクエストポイントに戻ります。キャラクター変数は初期化されません。")]
        Abeyance,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SkillLevelupType", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SkillLevelupType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValueDice,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Range,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EffectRange,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hit,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HitDice,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AP,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delay,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wait,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SP,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TriggerValue,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Speed,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SkillType", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SkillType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Base,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Class,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="WillType", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Data")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum WillType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hit,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Speed,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AP,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SP,
    }
}
namespace questnotesWebSite.TwitterServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TwitterServiceReference.ITwitterService")]
    public interface ITwitterService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITwitterService/GetAuthorizationUrl", ReplyAction="http://tempuri.org/ITwitterService/GetAuthorizationUrlResponse")]
        System.IAsyncResult BeginGetAuthorizationUrl(System.AsyncCallback callback, object asyncState);
        
        AuthorizationUrlResponse EndGetAuthorizationUrl(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITwitterService/GetAccessToken", ReplyAction="http://tempuri.org/ITwitterService/GetAccessTokenResponse")]
        System.IAsyncResult BeginGetAccessToken(string pin, AuthToken authToken, System.AsyncCallback callback, object asyncState);
        
        AccessToken EndGetAccessToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITwitterService/Tweet", ReplyAction="http://tempuri.org/ITwitterService/TweetResponse")]
        System.IAsyncResult BeginTweet(string text, AccessToken token, System.AsyncCallback callback, object asyncState);
        
        bool EndTweet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITwitterService/VerifyCredentials", ReplyAction="http://tempuri.org/ITwitterService/VerifyCredentialsResponse")]
        System.IAsyncResult BeginVerifyCredentials(AccessToken token, System.AsyncCallback callback, object asyncState);
        
        User EndVerifyCredentials(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITwitterService/GetTimeline", ReplyAction="http://tempuri.org/ITwitterService/GetTimelineResponse")]
        System.IAsyncResult BeginGetTimeline(AccessToken token, System.Nullable<long> sinceId, System.Nullable<int> count, System.AsyncCallback callback, object asyncState);

        System.Collections.ObjectModel.ObservableCollection<Tweet> EndGetTimeline(System.IAsyncResult result);
    }
    
}

#pragma warning restore 1591
