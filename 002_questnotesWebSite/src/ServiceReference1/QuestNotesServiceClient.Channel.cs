/*
 * Forwards each asynchronous IQuestNotesService operation of the duplex client through a nested
 * WCF channel, using the Begin/End asynchronous pattern. Every Begin method copies its parameters,
 * in declared order, into an object array. It passes that array with the operation's name string
 * to ChannelBase.BeginInvoke, which starts the call and returns an IAsyncResult. The matching End
 * method hands that IAsyncResult back to EndInvoke under the same name, with an empty array
 * because none of these operations has out or ref parameters, and casts the returned object when
 * the operation has a result. The name string and the argument order are the only link to each
 * contract operation, so a Begin and its End must use the same string, and an End must receive the
 * IAsyncResult produced by its own Begin.
 */
namespace questnotesWebSite.ServiceReference1 {
    using System;
    
    
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<questnotesWebSite.ServiceReference1.IQuestNotesService>, questnotesWebSite.ServiceReference1.IQuestNotesService {

        private partial class QuestNotesServiceClientChannel : ChannelBase<IQuestNotesService>, IQuestNotesService {

            /// <summary>
            /// Sends id, password, the UserProfileType value and the new value with no
            /// IdentifyToken, unlike most calls in this channel. Slots 0 to 3 follow the UpdateUser
            /// parameter order because BeginInvoke maps array entries to operation parameters by
            /// position, not by name.
            /// </summary>
            public System.IAsyncResult BeginUpdateUser(string id, string password, questnotesWebSite.ServiceReference1.UserProfileType type, string value, System.AsyncCallback callback, object asyncState) {
                // The length equals the number of parameters before callback and asyncState; those
                // two are never copied into the array, since they only control completion on this
                // side.
                object[] _args = new object[4];
                _args[0] = id;
                _args[1] = password;
                _args[2] = type;
                _args[3] = value;
                // callback is invoked when the call completes, and asyncState comes back as the
                // returned IAsyncResult's AsyncState. This lets one callback tell several pending
                // calls apart without extra fields.
                System.IAsyncResult _result = base.BeginInvoke("UpdateUser", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Has no return value, but it must still be called with the IAsyncResult from
            /// BeginUpdateUser to finish the call. An error from the service surfaces here rather
            /// than at Begin.
            /// </summary>
            public void EndUpdateUser(System.IAsyncResult result) {
                // Zero length because UpdateUser has no out or ref parameters for EndInvoke to
                // fill. Every End method in this channel uses the same empty array for the same
                // reason.
                object[] _args = new object[0];
                base.EndInvoke("UpdateUser", _args, result);
            }
            
            /// <summary>
            /// Uses two slots: the IdentifyToken first, then the scenario id string. Most
            /// operations in this channel share this token-first layout.
            /// </summary>
            public System.IAsyncResult BeginDeleteScenario(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = id;
                System.IAsyncResult _result = base.BeginInvoke("DeleteScenario", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// EndInvoke is given the name DeleteScenario, so the IAsyncResult passed here must
            /// come from BeginDeleteScenario and not from a look-alike such as BeginDeleteFavorite.
            /// </summary>
            public void EndDeleteScenario(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteScenario", _args, result);
            }
            
            /// <summary>
            /// Uses three slots: token, id, then the ChangeVisibleDataType value, which is boxed
            /// because the array holds objects.
            /// </summary>
            public System.IAsyncResult BeginChangeVisibleData(IdentifyToken token, string id, questnotesWebSite.ServiceReference1.ChangeVisibleDataType type, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = id;
                _args[2] = type;
                System.IAsyncResult _result = base.BeginInvoke("ChangeVisibleData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// There is no result and no out parameter, so the empty array and the discarded return
            /// of EndInvoke are all this completion needs.
            /// </summary>
            public void EndChangeVisibleData(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ChangeVisibleData", _args, result);
            }
            
            /// <summary>
            /// Like UpdateUser, this call carries no IdentifyToken. id, password and mailAddress
            /// fill slots 0 to 2 in that order, and because all three are strings, only their
            /// position tells them apart.
            /// </summary>
            public System.IAsyncResult BeginRegisterUser(string id, string password, string mailAddress, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = id;
                _args[1] = password;
                _args[2] = mailAddress;
                System.IAsyncResult _result = base.BeginInvoke("RegisterUser", _args, callback, asyncState);
                return _result;
            }
            
            public void EndRegisterUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("RegisterUser", _args, result);
            }
            
            /// <summary>
            /// token, targetCharacterId and inviteType go in slots 0 to 2. CharacterCancelInvite
            /// and CharacterAcceptInvite below take the same three arguments in the same order and
            /// differ only in the operation name passed to BeginInvoke.
            /// </summary>
            public System.IAsyncResult BeginCharacterInvite(IdentifyToken token, string targetCharacterId, questnotesWebSite.ServiceReference1.InviteType inviteType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = targetCharacterId;
                _args[2] = inviteType;
                System.IAsyncResult _result = base.BeginInvoke("CharacterInvite", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterInvite and returns nothing to the caller.
            /// </summary>
            public void EndCharacterInvite(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterInvite", _args, result);
            }
            
            /// <summary>
            /// The parameter named result is a QuestNotesCommon.Action.HitResult, not an
            /// IAsyncResult; the call's own IAsyncResult is held in _result. value and valueTarget
            /// are both ints in slots 4 and 5, so swapping the two assignments would exchange the
            /// numbers sent without any compile error.
            /// </summary>
            public System.IAsyncResult BeginCharacterCheck(IdentifyToken token, string targetCharacterId, string commandId, QuestNotesCommon.Action.HitResult result, int value, int valueTarget, questnotesWebSite.ServiceReference1.EventInvokerType invokerType, System.AsyncCallback callback, object asyncState) {
                // Seven slots, indexed 0 to 6, one for each parameter before callback.
                object[] _args = new object[7];
                _args[0] = token;
                _args[1] = targetCharacterId;
                _args[2] = commandId;
                _args[3] = result;
                _args[4] = value;
                _args[5] = valueTarget;
                _args[6] = invokerType;
                System.IAsyncResult _result = base.BeginInvoke("CharacterCheck", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes CharacterCheck. The value returned by EndInvoke is discarded because the
            /// operation has no result.
            /// </summary>
            public void EndCharacterCheck(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterCheck", _args, result);
            }
            
            /// <summary>
            /// Only the token and targetCharacterId are sent.
            /// </summary>
            public System.IAsyncResult BeginCharacterDropCheck(IdentifyToken token, string targetCharacterId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = targetCharacterId;
                System.IAsyncResult _result = base.BeginInvoke("CharacterDropCheck", _args, callback, asyncState);
                return _result;
            }
            
            public void EndCharacterDropCheck(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterDropCheck", _args, result);
            }
            
            /// <summary>
            /// No IdentifyToken is sent here: boardId alone fills a single-slot array.
            /// </summary>
            public System.IAsyncResult BeginGetBoardCharacterList(string boardId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = boardId;
                System.IAsyncResult _result = base.BeginInvoke("GetBoardCharacterList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the list that EndGetBoardCharacterList receives for the boardId given to the
            /// matching Begin call.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.Character> EndGetBoardCharacterList(System.IAsyncResult result) {
                object[] _args = new object[0];
                // EndInvoke returns object, so the reply is cast to
                // ObservableCollection<Character>. A null reply casts to null without error, while
                // an object of another type would throw InvalidCastException.
                System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.Character> _result = ((System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.Character>)(base.EndInvoke("GetBoardCharacterList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// resultEffects is a whole ResultData collection carried in one slot, and round is an
            /// int in slot 2. The collection is passed by reference into the array, not copied
            /// here.
            /// </summary>
            public System.IAsyncResult BeginGoNextRound(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.ResultData> resultEffects, int round, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = resultEffects;
                _args[2] = round;
                System.IAsyncResult _result = base.BeginInvoke("GoNextRound", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes GoNextRound with no result.
            /// </summary>
            public void EndGoNextRound(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("GoNextRound", _args, result);
            }
            
            /// <summary>
            /// Uses four slots: token, the actionDatas collection, the step number and
            /// targetCharacterId, in that order.
            /// </summary>
            public System.IAsyncResult BeginGoNextRoundStep(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.ActionData> actionDatas, int step, string targetCharacterId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = actionDatas;
                _args[2] = step;
                _args[3] = targetCharacterId;
                System.IAsyncResult _result = base.BeginInvoke("GoNextRoundStep", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unlike GoNextRound, this step call returns data: a RoundData collection cast from
            /// EndInvoke's object result. A null reply stays null.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.RoundData> EndGoNextRoundStep(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.RoundData> _result = ((System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.RoundData>)(base.EndInvoke("GoNextRoundStep", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Only the token is sent. BeginEndRound prefixes Begin onto the operation EndRound,
            /// and EndEndRound below completes it. The string "EndRound" identifies the operation,
            /// not the C# method name.
            /// </summary>
            public System.IAsyncResult BeginEndRound(IdentifyToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("EndRound", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes the EndRound operation. The doubled End comes from pairing the End prefix
            /// with that operation name.
            /// </summary>
            public void EndEndRound(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("EndRound", _args, result);
            }
            
            /// <summary>
            /// isIncrementStep is a bool boxed into slot 2 after the token and the ResultData.
            /// </summary>
            public System.IAsyncResult BeginBroadcastEffect(IdentifyToken token, questnotesWebSite.ServiceReference1.ResultData resultData, bool isIncrementStep, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = resultData;
                _args[2] = isIncrementStep;
                System.IAsyncResult _result = base.BeginInvoke("BroadcastEffect", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes BroadcastEffect with no result.
            /// </summary>
            public void EndBroadcastEffect(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("BroadcastEffect", _args, result);
            }
            
            /// <summary>
            /// locationX and locationY go in slots 2 and 3 in that order. For example, x 4 and y 7
            /// give _args {token, targetCharacterId, 4, 7}.
            /// </summary>
            public System.IAsyncResult BeginPartyMemberLocationInitialize(IdentifyToken token, string targetCharacterId, int locationX, int locationY, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = targetCharacterId;
                _args[2] = locationX;
                _args[3] = locationY;
                System.IAsyncResult _result = base.BeginInvoke("PartyMemberLocationInitialize", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes PartyMemberLocationInitialize.
            /// </summary>
            public void EndPartyMemberLocationInitialize(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PartyMemberLocationInitialize", _args, result);
            }
            
            /// <summary>
            /// Sends the token and scenarioId. Unlike CharacterInvite, no InviteType is passed.
            /// </summary>
            public System.IAsyncResult BeginCharacterInviteScenario(IdentifyToken token, string scenarioId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = scenarioId;
                System.IAsyncResult _result = base.BeginInvoke("CharacterInviteScenario", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterInviteScenario with nothing returned.
            /// </summary>
            public void EndCharacterInviteScenario(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterInviteScenario", _args, result);
            }
            
            /// <summary>
            /// Has the same argument shape as CharacterInvite and CharacterAcceptInvite. Only the
            /// name string "CharacterCancelInvite" selects the operation, so copying one of these
            /// methods without changing the string would invoke a different operation.
            /// </summary>
            public System.IAsyncResult BeginCharacterCancelInvite(IdentifyToken token, string targetCharacterId, questnotesWebSite.ServiceReference1.InviteType inviteType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = targetCharacterId;
                _args[2] = inviteType;
                System.IAsyncResult _result = base.BeginInvoke("CharacterCancelInvite", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterCancelInvite.
            /// </summary>
            public void EndCharacterCancelInvite(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterCancelInvite", _args, result);
            }
            
            /// <summary>
            /// Sends token, targetCharacterId and inviteType under the name
            /// "CharacterAcceptInvite".
            /// </summary>
            public System.IAsyncResult BeginCharacterAcceptInvite(IdentifyToken token, string targetCharacterId, questnotesWebSite.ServiceReference1.InviteType inviteType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = targetCharacterId;
                _args[2] = inviteType;
                System.IAsyncResult _result = base.BeginInvoke("CharacterAcceptInvite", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterAcceptInvite.
            /// </summary>
            public void EndCharacterAcceptInvite(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterAcceptInvite", _args, result);
            }
            
            /// <summary>
            /// characterItemIds is a string collection sent as one slot, and money is an int in
            /// slot 3. An empty collection is still placed in the array, and a null collection goes
            /// in as null, since no check is made here.
            /// </summary>
            public System.IAsyncResult BeginCharacterTradeOrder(IdentifyToken token, string targetCharacterId, System.Collections.ObjectModel.ObservableCollection<string> characterItemIds, int money, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = targetCharacterId;
                _args[2] = characterItemIds;
                _args[3] = money;
                System.IAsyncResult _result = base.BeginInvoke("CharacterTradeOrder", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterTradeOrder with no result.
            /// </summary>
            public void EndCharacterTradeOrder(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterTradeOrder", _args, result);
            }
            
            /// <summary>
            /// xml is a plain string. This method neither parses nor checks it before it goes into
            /// slot 1.
            /// </summary>
            public System.IAsyncResult BeginCharacterSendEventPosition(IdentifyToken token, string xml, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = xml;
                System.IAsyncResult _result = base.BeginInvoke("CharacterSendEventPosition", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterSendEventPosition.
            /// </summary>
            public void EndCharacterSendEventPosition(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterSendEventPosition", _args, result);
            }
            
            /// <summary>
            /// characterClassId and skillId are two strings in slots 1 and 2. Their order matters
            /// because they share a type and nothing else distinguishes them.
            /// </summary>
            public System.IAsyncResult BeginCharacterClassLevelUp(IdentifyToken token, string characterClassId, string skillId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = characterClassId;
                _args[2] = skillId;
                System.IAsyncResult _result = base.BeginInvoke("CharacterClassLevelUp", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterClassLevelUp.
            /// </summary>
            public void EndCharacterClassLevelUp(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterClassLevelUp", _args, result);
            }
            
            /// <summary>
            /// Sends the token and classId.
            /// </summary>
            public System.IAsyncResult BeginCharacterGetClass(IdentifyToken token, string classId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = classId;
                System.IAsyncResult _result = base.BeginInvoke("CharacterGetClass", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// EndInvoke's return value is discarded, so this call gives the caller nothing beyond
            /// completion or an error.
            /// </summary>
            public void EndCharacterGetClass(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterGetClass", _args, result);
            }
            
            /// <summary>
            /// type is a ProfileType value, a different enum from the UserProfileType taken by
            /// UpdateUser. datas is a string collection carried in slot 2.
            /// </summary>
            public System.IAsyncResult BeginCharacterUpdate(IdentifyToken token, questnotesWebSite.ServiceReference1.ProfileType type, System.Collections.ObjectModel.ObservableCollection<string> datas, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = type;
                _args[2] = datas;
                System.IAsyncResult _result = base.BeginInvoke("CharacterUpdate", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterUpdate.
            /// </summary>
            public void EndCharacterUpdate(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterUpdate", _args, result);
            }
            
            /// <summary>
            /// isActive is a bool boxed into slot 2 after the token and scenarioId.
            /// </summary>
            public System.IAsyncResult BeginGetCharacterScenario(IdentifyToken token, string scenarioId, bool isActive, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = scenarioId;
                _args[2] = isActive;
                System.IAsyncResult _result = base.BeginInvoke("GetCharacterScenario", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to CharacterScenario. Because it is a reference-type cast, a null
            /// reply comes back as null.
            /// </summary>
            public questnotesWebSite.ServiceReference1.CharacterScenario EndGetCharacterScenario(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.CharacterScenario _result = ((questnotesWebSite.ServiceReference1.CharacterScenario)(base.EndInvoke("GetCharacterScenario", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The BoardObject instance is placed whole in slot 2 next to targetId. This method
            /// does not copy or change it.
            /// </summary>
            public System.IAsyncResult BeginCharacterChangeBoardObject(IdentifyToken token, string targetId, questnotesWebSite.ServiceReference1.BoardObject boardObject, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = targetId;
                _args[2] = boardObject;
                System.IAsyncResult _result = base.BeginInvoke("CharacterChangeBoardObject", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterChangeBoardObject.
            /// </summary>
            public void EndCharacterChangeBoardObject(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterChangeBoardObject", _args, result);
            }
            
            /// <summary>
            /// urlOrId is a single string slot, whichever kind of value it holds. x then y follow
            /// in slots 2 and 3.
            /// </summary>
            public System.IAsyncResult BeginCharacterNavigateRequest(IdentifyToken token, string urlOrId, int x, int y, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = urlOrId;
                _args[2] = x;
                _args[3] = y;
                System.IAsyncResult _result = base.BeginInvoke("CharacterNavigateRequest", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterNavigateRequest.
            /// </summary>
            public void EndCharacterNavigateRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterNavigateRequest", _args, result);
            }
            
            /// <summary>
            /// Seven slots in the order token, type, targetCharacterId, eventData, argument,
            /// retrunValue, isBackground. Compared with CharacterInvokeEvent, it sends eventData
            /// where that call sends eventId, has no invokerCharacterId, and puts the
            /// EventInvokerType second instead of third.
            /// </summary>
            public System.IAsyncResult BeginCharacterInvokeEventData(IdentifyToken token, questnotesWebSite.ServiceReference1.EventInvokerType type, string targetCharacterId, string eventData, string argument, string retrunValue, bool isBackground, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = token;
                _args[1] = type;
                _args[2] = targetCharacterId;
                _args[3] = eventData;
                _args[4] = argument;
                _args[5] = retrunValue;
                _args[6] = isBackground;
                System.IAsyncResult _result = base.BeginInvoke("CharacterInvokeEventData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterInvokeEventData with no result.
            /// </summary>
            public void EndCharacterInvokeEventData(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterInvokeEventData", _args, result);
            }
            
            /// <summary>
            /// Eight slots, the most of any call here. Five of them are strings, in slots 1, 3, 4,
            /// 5 and 6 (invokerCharacterId, targetCharacterId, eventId, argument, retrunValue), so
            /// only their position distinguishes them.
            /// </summary>
            public System.IAsyncResult BeginCharacterInvokeEvent(IdentifyToken token, string invokerCharacterId, questnotesWebSite.ServiceReference1.EventInvokerType type, string targetCharacterId, string eventId, string argument, string retrunValue, bool isBackground, System.AsyncCallback callback, object asyncState) {
                // Length 8 matches the eight parameters before callback.
                object[] _args = new object[8];
                _args[0] = token;
                _args[1] = invokerCharacterId;
                _args[2] = type;
                _args[3] = targetCharacterId;
                _args[4] = eventId;
                _args[5] = argument;
                _args[6] = retrunValue;
                _args[7] = isBackground;
                System.IAsyncResult _result = base.BeginInvoke("CharacterInvokeEvent", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterInvokeEvent.
            /// </summary>
            public void EndCharacterInvokeEvent(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterInvokeEvent", _args, result);
            }
            
            /// <summary>
            /// Sends token, EventInvokerType, commandId and value. Here value is a string, whereas
            /// CharacterCheck sends its value as an int.
            /// </summary>
            public System.IAsyncResult BeginCharacterInvokeEventGoNext(IdentifyToken token, questnotesWebSite.ServiceReference1.EventInvokerType type, string commandId, string value, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = type;
                _args[2] = commandId;
                _args[3] = value;
                System.IAsyncResult _result = base.BeginInvoke("CharacterInvokeEventGoNext", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterInvokeEventGoNext.
            /// </summary>
            public void EndCharacterInvokeEventGoNext(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterInvokeEventGoNext", _args, result);
            }
            
            /// <summary>
            /// Calls the operation named "EndEvent", following the same Begin/End prefixing as
            /// EndRound. It sends the token and characterId.
            /// </summary>
            public System.IAsyncResult BeginEndEvent(IdentifyToken token, string characterId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = characterId;
                System.IAsyncResult _result = base.BeginInvoke("EndEvent", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes the EndEvent operation.
            /// </summary>
            public void EndEndEvent(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("EndEvent", _args, result);
            }
            
            /// <summary>
            /// money and experience are ints in slots 2 and 3. For example, money 300 and
            /// experience 50 give _args {token, scenarioId, 300, 50}.
            /// </summary>
            public System.IAsyncResult BeginCharacterQuestComplete(IdentifyToken token, string scenarioId, int money, int experience, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = scenarioId;
                _args[2] = money;
                _args[3] = experience;
                System.IAsyncResult _result = base.BeginInvoke("CharacterQuestComplete", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// This is the only End method in this channel whose result is a value type.
            /// </summary>
            public bool EndCharacterQuestComplete(System.IAsyncResult result) {
                object[] _args = new object[0];
                // This is an unboxing cast, so EndInvoke must return a boxed bool. A null return
                // would throw NullReferenceException and another boxed type InvalidCastException,
                // whereas the reference-type casts elsewhere let null through.
                bool _result = ((bool)(base.EndInvoke("CharacterQuestComplete", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Only the token is sent.
            /// </summary>
            public System.IAsyncResult BeginLogout(IdentifyToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("Logout", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes Logout.
            /// </summary>
            public void EndLogout(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("Logout", _args, result);
            }
            
            /// <summary>
            /// message is typed as QuestNotesCommon.Message.MessageBase. Whatever instance the
            /// caller passes, including a derived one, goes into slot 1 unchanged.
            /// </summary>
            public System.IAsyncResult BeginSendMessage(IdentifyToken token, QuestNotesCommon.Message.MessageBase message, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = message;
                System.IAsyncResult _result = base.BeginInvoke("SendMessage", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes SendMessage.
            /// </summary>
            public void EndSendMessage(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SendMessage", _args, result);
            }
            
            /// <summary>
            /// name, url and isBuy follow the token in slots 1 to 3.
            /// </summary>
            public System.IAsyncResult BeginCreateFavorite(IdentifyToken token, string name, string url, bool isBuy, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = name;
                _args[2] = url;
                _args[3] = isBuy;
                System.IAsyncResult _result = base.BeginInvoke("CreateFavorite", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to Favorite. A null reply stays null.
            /// </summary>
            public questnotesWebSite.ServiceReference1.Favorite EndCreateFavorite(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.Favorite _result = ((questnotesWebSite.ServiceReference1.Favorite)(base.EndInvoke("CreateFavorite", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Has the same token-and-id shape as DeleteScenario. Only the name string
            /// "DeleteFavorite" tells the two apart.
            /// </summary>
            public System.IAsyncResult BeginDeleteFavorite(IdentifyToken token, string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = id;
                System.IAsyncResult _result = base.BeginInvoke("DeleteFavorite", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteFavorite.
            /// </summary>
            public void EndDeleteFavorite(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteFavorite", _args, result);
            }
            
            /// <summary>
            /// The KickType value is boxed into slot 2 after targetCharacterId.
            /// </summary>
            public System.IAsyncResult BeginCharacterKick(IdentifyToken token, string targetCharacterId, questnotesWebSite.ServiceReference1.KickType kickType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = targetCharacterId;
                _args[2] = kickType;
                System.IAsyncResult _result = base.BeginInvoke("CharacterKick", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterKick.
            /// </summary>
            public void EndCharacterKick(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterKick", _args, result);
            }
            
            /// <summary>
            /// buyIds and sellIds are both string collections, so buyIds must stay in slot 1 and
            /// sellIds in slot 2 to reach the matching parameters. changeMoney is an int in slot 3.
            /// </summary>
            public System.IAsyncResult BeginCharacterDealShop(IdentifyToken token, System.Collections.ObjectModel.ObservableCollection<string> buyIds, System.Collections.ObjectModel.ObservableCollection<string> sellIds, int changeMoney, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = buyIds;
                _args[2] = sellIds;
                _args[3] = changeMoney;
                System.IAsyncResult _result = base.BeginInvoke("CharacterDealShop", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterDealShop.
            /// </summary>
            public void EndCharacterDealShop(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterDealShop", _args, result);
            }
            
            /// <summary>
            /// Sends token, scenarioId and tagName. DeleteScenarioTag below uses the identical
            /// layout.
            /// </summary>
            public System.IAsyncResult BeginAddScenarioTag(IdentifyToken token, string scenarioId, string tagName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = scenarioId;
                _args[2] = tagName;
                System.IAsyncResult _result = base.BeginInvoke("AddScenarioTag", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes AddScenarioTag.
            /// </summary>
            public void EndAddScenarioTag(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("AddScenarioTag", _args, result);
            }
            
            /// <summary>
            /// Has the same three slots as AddScenarioTag. The operation string alone decides
            /// whether the tag is added or deleted.
            /// </summary>
            public System.IAsyncResult BeginDeleteScenarioTag(IdentifyToken token, string scenarioId, string tagName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = scenarioId;
                _args[2] = tagName;
                System.IAsyncResult _result = base.BeginInvoke("DeleteScenarioTag", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteScenarioTag.
            /// </summary>
            public void EndDeleteScenarioTag(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteScenarioTag", _args, result);
            }
            
            /// <summary>
            /// Sends the token and the target string.
            /// </summary>
            public System.IAsyncResult BeginDeleteFriend(IdentifyToken token, string target, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = target;
                System.IAsyncResult _result = base.BeginInvoke("DeleteFriend", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteFriend.
            /// </summary>
            public void EndDeleteFriend(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteFriend", _args, result);
            }
            
            /// <summary>
            /// isBlockUserUsingTargetCharacter is a bool boxed into slot 2 after target.
            /// </summary>
            public System.IAsyncResult BeginAddBlockData(IdentifyToken token, string target, bool isBlockUserUsingTargetCharacter, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = target;
                _args[2] = isBlockUserUsingTargetCharacter;
                System.IAsyncResult _result = base.BeginInvoke("AddBlockData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to Block. A null reply stays null.
            /// </summary>
            public questnotesWebSite.ServiceReference1.Block EndAddBlockData(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.Block _result = ((questnotesWebSite.ServiceReference1.Block)(base.EndInvoke("AddBlockData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the token and blockId.
            /// </summary>
            public System.IAsyncResult BeginRemoveBlockData(IdentifyToken token, string blockId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = blockId;
                System.IAsyncResult _result = base.BeginInvoke("RemoveBlockData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes RemoveBlockData.
            /// </summary>
            public void EndRemoveBlockData(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("RemoveBlockData", _args, result);
            }
            
            /// <summary>
            /// value is an ObservableCollection&lt;int&gt; carried as one slot. The ints in it are
            /// not read or checked here.
            /// </summary>
            public System.IAsyncResult BeginSayDice(IdentifyToken token, string content, System.Collections.ObjectModel.ObservableCollection<int> value, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = content;
                _args[2] = value;
                System.IAsyncResult _result = base.BeginInvoke("SayDice", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes SayDice.
            /// </summary>
            public void EndSayDice(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SayDice", _args, result);
            }
            
            /// <summary>
            /// name, password and maxCount follow the token. maxCount is passed as given, with no
            /// range check here.
            /// </summary>
            public System.IAsyncResult BeginCreateRoom(IdentifyToken token, string name, string password, int maxCount, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = name;
                _args[2] = password;
                _args[3] = maxCount;
                System.IAsyncResult _result = base.BeginInvoke("CreateRoom", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to Room.
            /// </summary>
            public questnotesWebSite.ServiceReference1.Room EndCreateRoom(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.Room _result = ((questnotesWebSite.ServiceReference1.Room)(base.EndInvoke("CreateRoom", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends token, roomId and password in slots 0 to 2.
            /// </summary>
            public System.IAsyncResult BeginCharacterJoinRoom(IdentifyToken token, string roomId, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = roomId;
                _args[2] = password;
                System.IAsyncResult _result = base.BeginInvoke("CharacterJoinRoom", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Also returns a Room, cast the same way as in EndCreateRoom.
            /// </summary>
            public questnotesWebSite.ServiceReference1.Room EndCharacterJoinRoom(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.Room _result = ((questnotesWebSite.ServiceReference1.Room)(base.EndInvoke("CharacterJoinRoom", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Only the token is sent.
            /// </summary>
            public System.IAsyncResult BeginCharacterLeaveRoom(IdentifyToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("CharacterLeaveRoom", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterLeaveRoom.
            /// </summary>
            public void EndCharacterLeaveRoom(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterLeaveRoom", _args, result);
            }
            
            /// <summary>
            /// Five slots: token, newOwnerId, name, password and maxCount. The three strings in
            /// slots 1 to 3 are distinguished only by position.
            /// </summary>
            public System.IAsyncResult BeginCharacterChangeRoomStatus(IdentifyToken token, string newOwnerId, string name, string password, int maxCount, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = token;
                _args[1] = newOwnerId;
                _args[2] = name;
                _args[3] = password;
                _args[4] = maxCount;
                System.IAsyncResult _result = base.BeginInvoke("CharacterChangeRoomStatus", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterChangeRoomStatus.
            /// </summary>
            public void EndCharacterChangeRoomStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterChangeRoomStatus", _args, result);
            }
            
            /// <summary>
            /// Sends token, characterId and one ActionData. GoNextRoundStep, by contrast, sends a
            /// collection of them.
            /// </summary>
            public System.IAsyncResult BeginCharacterAction(IdentifyToken token, string characterId, questnotesWebSite.ServiceReference1.ActionData actionData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = characterId;
                _args[2] = actionData;
                System.IAsyncResult _result = base.BeginInvoke("CharacterAction", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterAction.
            /// </summary>
            public void EndCharacterAction(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterAction", _args, result);
            }
            
            /// <summary>
            /// Sends the token and url.
            /// </summary>
            public System.IAsyncResult BeginCharacterSetHomePoint(IdentifyToken token, string url, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = url;
                System.IAsyncResult _result = base.BeginInvoke("CharacterSetHomePoint", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterSetHomePoint.
            /// </summary>
            public void EndCharacterSetHomePoint(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterSetHomePoint", _args, result);
            }
            
            /// <summary>
            /// Only the token is sent.
            /// </summary>
            public System.IAsyncResult BeginCharacterReturnHomePoint(IdentifyToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("CharacterReturnHomePoint", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterReturnHomePoint.
            /// </summary>
            public void EndCharacterReturnHomePoint(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterReturnHomePoint", _args, result);
            }
            
            /// <summary>
            /// Only the token is sent.
            /// </summary>
            public System.IAsyncResult BeginCharacterReturnQuestEnterBoard(IdentifyToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("CharacterReturnQuestEnterBoard", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterReturnQuestEnterBoard.
            /// </summary>
            public void EndCharacterReturnQuestEnterBoard(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterReturnQuestEnterBoard", _args, result);
            }
            
            /// <summary>
            /// boardId, x and y follow the token. CharacterNavigateRequest uses the same x-then-y
            /// order.
            /// </summary>
            public System.IAsyncResult BeginCharacterJoin(IdentifyToken token, string boardId, int x, int y, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = token;
                _args[1] = boardId;
                _args[2] = x;
                _args[3] = y;
                System.IAsyncResult _result = base.BeginInvoke("CharacterJoin", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to Board.
            /// </summary>
            public questnotesWebSite.ServiceReference1.Board EndCharacterJoin(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.Board _result = ((questnotesWebSite.ServiceReference1.Board)(base.EndInvoke("CharacterJoin", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Six slots. isJump and isBroadcastCallback are both bools in slots 4 and 5, so their
            /// order must match the operation's parameters.
            /// </summary>
            public System.IAsyncResult BeginCharacterMove(IdentifyToken token, string characterId, int x, int y, bool isJump, bool isBroadcastCallback, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = token;
                _args[1] = characterId;
                _args[2] = x;
                _args[3] = y;
                _args[4] = isJump;
                _args[5] = isBroadcastCallback;
                System.IAsyncResult _result = base.BeginInvoke("CharacterMove", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterMove.
            /// </summary>
            public void EndCharacterMove(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterMove", _args, result);
            }
            
            /// <summary>
            /// rate is an int in slot 2, between scenarioId and description. description comes
            /// before title, the reverse of how those two might be read.
            /// </summary>
            public System.IAsyncResult BeginReviewScenario(IdentifyToken token, string scenarioId, int rate, string description, string title, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = token;
                _args[1] = scenarioId;
                _args[2] = rate;
                _args[3] = description;
                _args[4] = title;
                System.IAsyncResult _result = base.BeginInvoke("ReviewScenario", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes ReviewScenario.
            /// </summary>
            public void EndReviewScenario(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ReviewScenario", _args, result);
            }
            
            /// <summary>
            /// Sends the token and name.
            /// </summary>
            public System.IAsyncResult BeginCharacterCreateParty(IdentifyToken token, string name, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = name;
                System.IAsyncResult _result = base.BeginInvoke("CharacterCreateParty", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to Party.
            /// </summary>
            public questnotesWebSite.ServiceReference1.Party EndCharacterCreateParty(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.Party _result = ((questnotesWebSite.ServiceReference1.Party)(base.EndInvoke("CharacterCreateParty", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Only the token is sent.
            /// </summary>
            public System.IAsyncResult BeginCharacterLeaveParty(IdentifyToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("CharacterLeaveParty", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CharacterLeaveParty.
            /// </summary>
            public void EndCharacterLeaveParty(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CharacterLeaveParty", _args, result);
            }
            
            /// <summary>
            /// Sends no IdentifyToken, only id and the isLoadCharacter flag.
            /// </summary>
            public System.IAsyncResult BeginGetUser(string id, bool isLoadCharacter, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = id;
                _args[1] = isLoadCharacter;
                System.IAsyncResult _result = base.BeginInvoke("GetUser", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to User. A null reply stays null.
            /// </summary>
            public questnotesWebSite.ServiceReference1.User EndGetUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                questnotesWebSite.ServiceReference1.User _result = ((questnotesWebSite.ServiceReference1.User)(base.EndInvoke("GetUser", _args, result)));
                return _result;
            }
        }
    }
}
