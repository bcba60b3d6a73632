/*
 * Creates WCF duplex clients for the quest service and binds one shared set of static handlers to
 * their request completions and to the callbacks the server pushes. Create builds a client from
 * CurrentBindingConfigurationName and, when asked, wires the channel fault and close events and
 * then every handler through BindCallback. Most handlers check the result with
 * ServiceErrorChecker, move to the UI dispatcher, and then update the shared state in
 * UserDataManager and ServiceDataManager, the board, or the windows reached through mainView. A
 * caller passes its continuation as the async call's UserState, as an Action, Action<T>,
 * IServiceAsync<T>, TaskCompletionSourceExtend<T> or a plain string or id. InvokeGetCallback
 * delivers most fetched data through those routes after caching it. Event sync between party or
 * board members runs through shared flags such as IsWaitingSyncEvent, HasWaitingSyncCharacter and
 * the notifier flags, which several handlers set and read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using questnotesWebSite.Command;
using System.Threading;
using QuestNotesCommon;
using QuestNotesCommon.Message;
using QuestNotesCommon.Utility;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.Message;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using questnotesWebSite.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using questnotesWebSite.Extend;
using System.Windows.Media.Imaging;
using System.Threading.Tasks;
using System.Windows.Controls.Primitives;
using System.Collections.Generic;
using System.Windows.Browser;
using questnotesWebSite.Interface;
using System.ServiceModel;
using SystemColors = questnotesWebSite.Enums.SystemColors;
using QuestState = questnotesWebSite.ServiceReference1.QuestState;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// The factory and all of its handlers are static, so every client built by Create shares one
    /// set of handlers, one current binding name and the same global state in UserDataManager and
    /// ServiceDataManager.
    /// </summary>
    public class QuestNotesClientFactory
    {
        /// <summary>
        /// Passed as the endpoint configuration name to the generated client constructor in Create,
        /// so it must match an endpoint entry in the client configuration.
        /// </summary>
        public const string HttpBindingConfigurationName = "CustomHttpBinding_IQuestNotesService";

        /// <summary>
        /// The default endpoint configuration name, chosen in the static constructor; it must also
        /// match a configured endpoint.
        /// </summary>
        public const string TcpBindingConfigurationName = "CustomTcpBinding_IQuestNotesService";

        #region Properties

        /// <summary>
        /// Calls MainPage.GetMainViewControl() on every read and caches nothing, so handlers that
        /// run later always reach the view that is current at that moment.
        /// </summary>
        static MainViewControl mainView
        {
            get
            {
                return MainPage.GetMainViewControl();
            }
        }

        /// <summary>
        /// Create reads this on each call, so a change here affects only clients created
        /// afterwards. Clients that already exist keep the binding they were built with.
        /// </summary>
        public static string CurrentBindingConfigurationName { get; set; }

        #endregion
        /// <summary>
        /// Runs before the first use of the class, so a Create call that comes before any
        /// assignment already gets the TCP configuration.
        /// </summary>
        static QuestNotesClientFactory()
        {
            CurrentBindingConfigurationName = TcpBindingConfigurationName;
        }
        /// <summary>
        /// With isBind left true, the client gets the fault dialog and all completion and callback
        /// handlers. With false it gets only the close handler, so UserState continuations passed
        /// to its async calls are not delivered through this class and no error window appears when
        /// its channel faults.
        /// </summary>
        public static QuestNotesServiceClient Create(bool isBind = true)
        {
            var client = new QuestNotesServiceClient(CurrentBindingConfigurationName);
            // Hooked for every client, bound or not, so each completed close is followed by Abort
            // in client_CloseCompleted.
            client.CloseCompleted += client_CloseCompleted;
            if (isBind)
            {
                // Closed and Faulted are raised by the inner channel itself, not by one request,
                // so they cover the whole lifetime of the connection.
                client.InnerChannel.Closed += InnerChannel_Closed;
                client.InnerChannel.Faulted += InnerChannel_Faulted;
                // Subscribes each handler once per client. Calling BindCallback again on the same
                // client would make every handler run twice per event.
                BindCallback(client);
            }
            return client;
        }

        #region SetCallback

        /// <summary>
        /// The sender is cast to IClientChannel, but a normal close triggers no dialog or state
        /// change here; only a fault reaches the user.
        /// </summary>
        static void InnerChannel_Closed(object sender, EventArgs e)
        {
            var client = sender as IClientChannel;
        }

        /// <summary>
        /// Channel events can arrive off the UI thread, so the NetworkException error window is
        /// queued on the dispatcher rather than built directly.
        /// </summary>
        static void InnerChannel_Faulted(object sender, EventArgs e)
        {
            AsyncUtility.DispatcherBeginInvoke(() =>
            {
                questnotesWebSite.Window.ErrorWindow.ShowErrorWindow(new Window.NetworkException());
            });
        }

        /// <summary>
        /// Events ending in Completed answer this client's own async requests. Events ending in
        /// Received are server-initiated duplex callbacks, which can arrive at any time once the
        /// client is connected.
        /// </summary>
        static void BindCallback(QuestNotesServiceClient client)
        {
            client.LogoutCompleted += client_LogoutCompleted;
            client.BoardCreateCharacterCompleted += client_BoardCreateCharacterCompleted;
            client.BoardCreateCharacterByBaseCharacterIdCompleted += client_BoardCreateCharacterByBaseCharacterIdCompleted;
            client.NotifyCharacterActionReceived +=client_NotifyCharacterActionReceived;
            client.CharacterInviteCompleted += client_CharacterInviteCompleted;
            client.CharacterQuestCompleteCompleted += client_CharacterQuestCompleteCompleted;
            client.CharacterQuestStateChangeCompleted += client_CharacterQuestStateChangeCompleted;
            client.LoginCompleted += client_LoginCompleted;
            client.BroadcastEffectCompleted += client_BroadcastEffectCompleted;
            client.CharacterJoinRoomCompleted += client_CharacterJoinRoomCompleted;
            client.ChangeRoomStatusReceived += client_ChangeRoomStatusReceived;
            client.CreateRoomCompleted += client_CreateRoomCompleted;
            client.CharacterKickCompleted += client_CharacterKickCompleted;
            client.CharacterGotMoneyReceived += client_CharacterGotMoneyReceived;
            client.ReceiveCallbackMessageReceived += client_ReceiveCallbackMessageReceived;
            client.CharacterChangedBoardObjectReceived += client_CharacterChangedBoardObjectReceived;
            client.CharacterReturnHomePointCompleted += client_CharacterReturnHomePointCompleted;
            client.CharacterDropCheckCompleted += client_CharacterDropCheckCompleted;
            client.AddBlockDataCompleted += client_AddBlockDataCompleted;
            client.RemoveBlockDataCompleted += client_RemoveBlockDataCompleted;
            client.SetBoardVariableCompleted += client_SetBoardVariableCompleted;
            client.SetGlobalVariableCompleted += client_SetGlobalVariableCompleted;
            client.SetCharacterVariableCompleted += client_SetCharacterVariableCompleted;
            client.GetItemsFromCreatorCompleted += client_GetItemsFromCreatorCompleted;
            client.GetCharactersFromCreatorCompleted += client_GetCharactersFromCreatorCompleted;
            client.GetSkillsFromCreatorCompleted += client_GetSkillsFromCreatorCompleted;
            client.GetCharacterItemsCompleted += client_GetCharacterItemsCompleted;
            client.QuestStateChangedReceived += client_QuestStateChangedReceived;
            client.GetCharacterSkillsCompleted += client_GetCharacterSkillsCompleted;
            client.GetCharacterBaseCompleted += client_GetCharacterBaseCompleted;
            client.GoNextRoundStepCompleted += client_GoNextRoundStepCompleted;
            client.DeleteFriendCompleted += client_DeleteFriendCompleted;
            client.CharacterLeaveRoomCompleted += client_CharacterLeaveRoomCompleted;
            client.GetRoomCharacterCompleted += client_GetRoomCharacterCompleted;
            client.CharacterClassLevelUpCompleted += client_CharacterClassLevelUpCompleted;
            client.CharacterCheckedReceived += client_CharacterCheckedReceived;
            client.GetCharacterFromNameCompleted += client_GetCharacterFromNameCompleted;
            client.CharacterSetHomePointCompleted += client_CharacterSetHomePointCompleted;
            client.CharacterNavigateRequestCompleted += client_CharacterNavigateRequestCompleted;
            client.GetScenarioCompleted += client_GetScenarioCompleted;
            client.GetScenarioFromUserIdCompleted += client_GetScenarioFromUserIdCompleted;
            client.GetBoardVariableCompleted += client_GetBoardVariableCompleted;
            client.GetGlobalVariableCompleted += client_GetGlobalVariableCompleted;
            client.GetCharacterScenarioCompleted += client_GetCharacterScenarioCompleted;
            client.GetUserIdFromNameCompleted += client_GetUserIdFromNameCompleted;
            client.BoardDataUpdateCompleted += client_BoardDataUpdateCompleted;
            client.GetPartyCompleted += client_GetPartyCompleted;
            client.CharacterMoveCompleted += client_CharacterMoveCompleted;
            client.GetCharacterSkillCompleted += client_GetCharacterSkillCompleted;
            client.GetCharacterItemCompleted += client_GetCharacterItemCompleted;
            client.GetCharacterCompleted += client_GetCharacterCompleted;
            client.GetSkillCompleted += client_GetSkillCompleted;
            client.CharacterDealShopCompleted +=client_CharacterDealShopCompleted;
            client.GetItemCompleted +=client_GetItemCompleted;
            client.GetCharacterWithFlagCompleted +=client_GetCharacterWithFlagCompleted;
            client.GetItemsCompleted += client_GetItemsCompleted;
            client.CharacterUpdateCompleted += client_CharacterUpdateCompleted;
            client.CharacterCheckCompleted += client_CharacterCheckCompleted;
            client.InvokeEventDataReceived += client_InvokeEventDataReceived;
            client.GetRoundDataCompleted += client_GetRoundDataCompleted;
            client.GetSkillsCompleted +=client_GetSkillsCompleted;
            client.CreateFavoriteCompleted +=client_CreateFavoriteCompleted;
            client.InvokeEventReceived += client_InvokeEventReceived;
            client.KickedReceived += client_KickedReceived;
            client.InviteReceived += client_InviteReceived;
            client.InvokeEventGoNextReceived += client_InvokeEventGoNextReceived;
            client.UpdateBoardDataReceived+=client_UpdateBoardDataReceived;
            client.CharacterGotClassReceived += client_CharacterGotClassReceived;
            client.CharacterSkillChangeReceived += client_CharacterSkillChangeReceived;
            client.DeleteBoardCharacterReceived += client_DeleteBoardCharacterReceived;
            client.ShowBoardCharacterReceived += client_ShowBoardCharacterReceived;
            client.NavigateReceived += client_NavigateReceived;
            client.ResultNotifyReceived += client_ResultNotifyReceived;
            client.DemandReactionReceived += client_DemandReactionReceived;
            client.CharacterGetClassCompleted += client_CharacterGetClassCompleted;
            client.CharacterReturnQuestEnterBoardCompleted += client_CharacterReturnQuestEnterBoardCompleted;
            client.DeleteFavoriteCompleted += client_DeleteFavoriteCompleted;
            client.DropItemReceived += client_DropItemReceived;
            client.LogoutCharacterReceived += client_LogoutCharacterReceived;
            client.LoginCharacterReceived += client_LoginCharacterReceived;
            client.BoardOjbectMoveReceived += client_BoardOjbectMoveReceived;
            client.TradeOrderReceived += client_TradeOrderReceived;
            client.CancelReceived += client_CancelReceived;
            client.AcceptInviteReceived += client_AcceptInviteReceived;
            client.LeavePartyReceived+=client_LeavePartyReceived;
            client.LogoutPartyCharacterReceived += client_LogoutPartyCharacterReceived;
            client.LoadEventPositionReceived +=client_LoadEventPositionReceived;
            client.CharacterChangedProfileReceived += client_CharacterChangedProfileReceived;
            client.ReceiveMessageDiceReceived += client_ReceiveMessageDiceReceived;
            client.EndedEventReceived += client_EndedEventReceived;
            client.CreatedRoomReceived += client_CreatedRoomReceived;
            client.LogoutFriendCharacterReceived +=client_LogoutFriendCharacterReceived;
            client.LoginFriendCharacterReceived += client_LoginFriendCharacterReceived;
            client.JoinRoomReceived += client_JoinRoomReceived;
            client.LeaveRoomReceived += client_LeaveRoomReceived;
            client.DestroyRoomReceived += client_DestroyRoomReceived;
            client.SendMessageCompleted +=client_SendMessageCompleted;
        }

        /// <summary>
        /// Closes the connection once logout finishes, even when the logout result is an error,
        /// because ServiceErrorChecker is not consulted here. The close then completes into
        /// client_CloseCompleted.
        /// </summary>
        static void client_LogoutCompleted(object sender, AsyncCompletedEventArgs e)
        {
            var client = sender as QuestNotesServiceClient;
            client.CloseConnection();
        }

        /// <summary>
        /// Aborts after the asynchronous close has completed, so the channel is torn down even when
        /// the graceful close did not end cleanly.
        /// </summary>
        static void client_CloseCompleted(object sender, AsyncCompletedEventArgs e)
        {
            var client = sender as QuestNotesServiceClient;
            client.Abort();
        }

        /// <summary>
        /// The optional parameterless Action in UserState is called directly in the completion
        /// handler, with no dispatcher hop. If it touches UI, it relies on the thread that raised
        /// the completion.
        /// </summary>
        static void client_SendMessageCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if(!ServiceErrorChecker.IsError(e))
            {
                var callback = e.UserState as Action;
                if (callback != null){
                    callback();
                }
            }
        }

        /// <summary>
        /// ConsumerUtility picks a consumer for the received message object. When it finds none,
        /// the message is dropped without notice. When it finds one, Invoke runs on the UI
        /// dispatcher.
        /// </summary>
        static void client_ReceiveCallbackMessageReceived(object sender, ReceiveCallbackMessageReceivedEventArgs e)
        {
            // Both type arguments are base types, so the lookup is decided by the runtime type of
            // e.message.
            var consumer = QuestNotesCommon.Utility.ConsumerUtility.GetConsumer<MessageConsumerBase, MessageBase>(e.message);

            if (consumer != null)
            {
                AsyncUtility.DispatcherBeginInvokeAsync(
                    () =>
                    {
                        consumer.Invoke();
                    });
            }
        }

        /// <summary>
        /// The caller's Action&lt;string&gt; receives the server's string result on the UI thread.
        /// Nothing is cached, and an error result skips the callback entirely.
        /// </summary>
        static void client_SetGlobalVariableCompleted(object sender, SetGlobalVariableCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    var callback = e.UserState as Action<string>;
                    if (callback != null)
                    {
                        callback(e.Result);
                    }
                });
            }
        }

        /// <summary>
        /// Copies each returned RoundData initiative onto the cached character with the same id.
        /// Entries whose character is not in ServiceDataManager are skipped. This runs without a
        /// dispatcher hop, and no UserState callback is invoked.
        /// </summary>
        static void client_GoNextRoundStepCompleted(object sender, GoNextRoundStepCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                if (e.Result != null)
                {
                    // For example, two entries for ids A and B where only A is cached change A's
                    // Initiative and leave B's data unused.
                    foreach (RoundData item in e.Result)
                    {
                        var character = ServiceDataManager.GetCharacter(item.CharacterId);
                        if (character != null)
                        {
                            character.Initiative = item.Initiative;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same delivery as the global variable handler: the caller's Action&lt;string&gt; gets the
        /// result string on the UI thread, and an error result skips it.
        /// </summary>
        static void client_SetBoardVariableCompleted(object sender, SetBoardVariableCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    var callback = e.UserState as Action<string>;
                    if (callback != null)
                    {
                        callback(e.Result);
                    }        
                });
            }
        }

        /// <summary>
        /// T is inferred from the static type of e.Result, so the UserState delegate, IServiceAsync
        /// or task source must be typed with exactly that result type to be found by the casts in
        /// InvokeGetCallback.
        /// </summary>
        static void client_GetCharacterSkillsCompleted(object sender, GetCharacterSkillsCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback(e.Result, e.UserState);
            }
        }

        static void client_GetCharacterItemsCompleted(object sender, GetCharacterItemsCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback(e.Result, e.UserState);
            }
        }

        static void client_GetCharacterBaseCompleted(object sender, GetCharacterBaseCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback(e.Result, e.UserState);
            }
        }


        /// <summary>
        /// T is given explicitly as IEnumerable&lt;Skill&gt;, so callers of this request must pass
        /// Action&lt;IEnumerable&lt;Skill&gt;&gt;, IServiceAsync&lt;IEnumerable&lt;Skill&gt;&gt; or
        /// a matching task source as UserState.
        /// </summary>
        static void client_GetSkillsFromCreatorCompleted(object sender, GetSkillsFromCreatorCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback<IEnumerable<Skill>>(e.Result, e.UserState);
            }
        }
        /// <summary>
        /// Explicit T of IEnumerable&lt;CharacterBase&gt;: the UserState must be typed against that
        /// interface, and each element is cached in ServiceDataManager.
        /// </summary>
        static void client_GetCharactersFromCreatorCompleted(object sender, GetCharactersFromCreatorCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback<IEnumerable<CharacterBase>>(e.Result, e.UserState);
            }
        }

        /// <summary>
        /// Explicit T of IEnumerable&lt;Item&gt;, with the same matching rule for UserState and the
        /// same per-element caching.
        /// </summary>
        static void client_GetItemsFromCreatorCompleted(object sender, GetItemsFromCreatorCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback<IEnumerable<Item>>(e.Result, e.UserState);
            }
        }

        static void client_BoardCreateCharacterCompleted(object sender, AsyncCompletedEventArgs e)
        {
      }

        static void client_BoardCreateCharacterByBaseCharacterIdCompleted(object sender, AsyncCompletedEventArgs e)
        {
          }

        /// <summary>
        /// Acts only while UserDataManager.BoardData is set. For the local character, a Canceled
        /// state shows a dialog whose closing returns the character to the board entry point, and a
        /// Cleared state marks the current scenario as cleared. Any other state for the local
        /// character only hides it. In every case the affected character, local or not, is hidden
        /// on the board.
        /// </summary>
        static void client_QuestStateChangedReceived(object sender, QuestStateChangedReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvoke(() => 
            {
                if (UserDataManager.BoardData != null)
                {
                    //自分の状態
                    if (e.characterId == UserDataManager.UsingCharacter.Id)
                    {
                        // Canceled takes the path that leaves the quest. The chat line is written
                        // right away, but the board change waits until the modal notice is
                        // dismissed.
                        if (e.questState == QuestState.Canceled)
                        {
                            MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "クエストをキャンセルしました。", SystemColors.System);

                            var window = new NotifyChildWindow();

                            // window_Closed sends CharacterReturnEnterBoardAsyncExtend, so the
                            // return happens however the dialog is closed.
                            window.Closed += window_Closed;

                            window.MessageContent = "クエストをキャンセルします。";
                            window.ButtonType = NotifyChildWindowButton.OK;
                            window.NotifyType = NotifyChildWindowType.Info;
                            window.ShowDialog();
                        }
                        else if (e.questState == QuestState.Cleared)
                        {
                            // Uses ScenarioData.Id, so ScenarioData must be loaded while a board
                            // is active for the Cleared branch to find its CharacterScenario.
                            var characterScenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);

                            MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "クエストをクリアしました。", SystemColors.System);

                            var window = new QuestCompleteChildWindow();

                            WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.None);
                            // Updates only the client-side copy of the quest state, after the
                            // completion window has been queued.
                            characterScenario.QuestState = QuestState.Cleared;
                        }
                    }

                    //対象キャラクター非表示
                    var character = ServiceDataManager.GetCharacter(e.characterId);
                    if (character != null)
                    {
                        character.IsVisible = false;
                        var boardObject = UserDataManager.GetBoardObject(character.Id);

                        if (boardObject != null)
                        {
                            // Refresh(true) redraws the board object so the IsVisible change
                            // shows.
                            boardObject.Refresh(true);
                        }
                    }
                }
            });
        }
        static void client_SetCharacterVariableCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
            }
        }

        /// <summary>
        /// Reacts only to notices from other characters whose command id equals
        /// EventUtility.EventSkipId. It mirrors their choice into the skip toggle and then rebuilds
        /// CurrentEventInvoker.EventProcessMode from that toggle.
        /// </summary>
        static void CheckIsChangeProcessModeSkip(InvokeEventGoNextReceivedEventArgs e)
        {
            if (e.characterIdInvoke != UserDataManager.UsingCharacter.Id)
            {
                if (e.commandId == EventUtility.EventSkipId)
                {
                    // true.ToString() gives "True", so only that exact text checks the box. Any
                    // other value, including "true" in lower case, clears it.
                    if (e.value == true.ToString())
                    {
                        mainView.utilityButtonMenu.buttonSkip.IsChecked = true;
                    }
                    else
                    {
                        mainView.utilityButtonMenu.buttonSkip.IsChecked = false;
                    }
                    // CurrentEventInvoker must be non-null here, because the mode is written
                    // straight onto it.
                    UserDataManager.CurrentEventInvoker.EventProcessMode = mainView.utilityButtonMenu.GetEventProcessMode();
                }

            }
        }
        /// <summary>
        /// The server reports that an event command advanced. Unimportant windows are closed first.
        /// A sync command goes to syncEventCheck, a command matching the one now running resumes it
        /// with e.value, and anything else is buffered by command id.
        /// </summary>
        static void client_InvokeEventGoNextReceived(object sender, InvokeEventGoNextReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(
                () =>
                {
                    WindowManager.CloseAllWindow(WindowManager.Unimportant);
                    if (UserDataManager.CurrentEventInvoker != null)
                    {
                        // EventSyncCommand.ServiceNotifyId marks a sync notice, whose e.value
                        // carries the sync id rather than a command result.
                        if (e.commandId == EventSyncCommand.ServiceNotifyId)
                        {
                            syncEventCheck(e);
                        }
                        else if (UserDataManager.CurrentEventInvoker.CurrentCommandData != null && UserDataManager.CurrentEventInvoker.CurrentCommandData.Id == e.commandId)
                        {
                            // The command now waiting gets the value at once, and nothing is
                            // buffered.
                            UserDataManager.CurrentEventInvoker.CurrentCommandData.CallNext(e.value);
                        }
                        else
                        {
                            // Buffers the value for a command that has not been reached yet. While
                            // a key is present, later values for the same id are ignored, so the
                            // first value received wins.
                            if (!UserDataManager.CallNextCommandIdDictionary.ContainsKey(e.commandId))
                            {
                                UserDataManager.CallNextCommandIdDictionary.Add(e.commandId, e.value);
                            }
                        }
                    }
                    else
                    {
                        // With no event running at all, every notice is buffered the same way, so
                        // an invoker started later can find it.
                        if (!UserDataManager.CallNextCommandIdDictionary.ContainsKey(e.commandId))
                        {
                            UserDataManager.CallNextCommandIdDictionary.Add(e.commandId, e.value);
                        }
                    }
                });
        }

        /// <summary>
        /// Marks the character that sent the notice as waiting for sync. If the running command is
        /// the EventSyncCommand for this sync id, it advances. Otherwise it counts arrivals per
        /// sync id in SyncWaitDictionary. For example, two notices for sync id "s1" that arrive
        /// before that command is reached leave SyncWaitDictionary["s1"] at 2.
        /// </summary>
        static void syncEventCheck(InvokeEventGoNextReceivedEventArgs e)
        {
            var targetCharacter = ServiceDataManager.GetCharacter(e.characterIdInvoke);
            if (targetCharacter != null)
            {
                targetCharacter.IsWaitSync = true;
            }

            var command = UserDataManager.CurrentEventInvoker.CurrentCommandData as EventSyncCommand;
            // The as-cast yields null unless the running command is a sync command, so every other
            // command falls through to the counting branch.
            if(command != null && command.SyncId == e.value)
            {
                UserDataManager.CurrentEventInvoker.CurrentCommandData.CallNext(e.value);
            }
            else
            {
                int syncCount;
                if (!UserDataManager.SyncWaitDictionary.ContainsKey(e.value))
                {
                    syncCount = 1;
                    UserDataManager.SyncWaitDictionary.Add(e.value, syncCount);
                }
                else
                {
                    syncCount = UserDataManager.SyncWaitDictionary[e.value];
                    syncCount++;
                    UserDataManager.SyncWaitDictionary[e.value] = syncCount;
                }
            }

        }

        static void client_CharacterInviteCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
            }
        }
        /// <summary>
        /// Adds the created favorite returned by the service to UserDataManager.User.Favorite and
        /// posts a chat line naming it. Both steps run on the UI thread.
        /// </summary>
        static void client_CreateFavoriteCompleted(object sender, CreateFavoriteCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(()=>{
              MainPage.GetMainViewControl().ChatChildWindow.AddContent("", string.Format("{0}をブックマークに追加しました。",e.Result.Name), SystemColors.System);

              UserDataManager.User.Favorite.Add(e.Result);
                });

            }
        }
   
        /// <summary>
        /// Only posts a system chat line on success. Nothing is passed back through UserState.
        /// </summary>
        static void client_DeleteFavoriteCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {             
                AsyncUtility.DispatcherBeginInvoke(()=>{
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "ブックマークを削除しました。", SystemColors.System);
                });
            }
        }

        /// <summary>
        /// The caller's Action&lt;bool&gt; receives the service's boolean result on the UI thread.
        /// An error result skips the callback.
        /// </summary>
        static void client_CharacterQuestCompleteCompleted(object sender, CharacterQuestCompleteCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                  var callback=  e.UserState as Action<bool>;
                  if (callback != null)
                  {
                      callback(e.Result);
                  } 
                });
            }
        }

        /// <summary>
        /// The caller's parameterless Action runs on the UI thread once the state change succeeds.
        /// </summary>
        static void client_CharacterQuestStateChangeCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {

                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    var callback = e.UserState as Action;
                    if (callback != null)
                    {
                        callback();
                    }

                });
            }
        }

        static void client_GetSkillsCompleted(object sender, GetSkillsCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback(e.Result, e.UserState);
            }
        }


        /// <summary>
        /// The caller's Action&lt;IdentifyToken&gt; receives the login token directly in the
        /// completion handler, with no dispatcher hop. A null or differently typed UserState is
        /// ignored.
        /// </summary>
        static void client_LoginCompleted(object sender, LoginCompletedEventArgs e)
        {
            if (e.UserState != null)
            {
                var consumer = e.UserState as Action<IdentifyToken>;
                if (consumer != null)
                {

                    consumer(e.Result);
                }
            }
        }

        /// <summary>
        /// Hands the round data to ActionManager.RestoreRoundAsync on the UI thread.
        /// client_LogoutCharacterReceived requests this data when this client becomes the board
        /// event notifier.
        /// </summary>
        static void client_GetRoundDataCompleted(object sender, GetRoundDataCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(()=>{
                ActionManager.RestoreRoundAsync(e.Result);
                });
            }
        }

        static void client_CharacterGetClassCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
            }
        }

        static void client_BroadcastEffectCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
              }
        }

        /// <summary>
        /// UserState carries the id of the loading window opened for the request. That window is
        /// closed, and the character is reloaded with a new loading window. A null UserState skips
        /// both the close and the reload.
        /// </summary>
        static void client_CharacterReturnQuestEnterBoardCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    if (e.UserState != null)
                    {
                        var windowId = e.UserState.ToString();
                        WindowManager.CloseLoadingWindow(windowId);

                        RefreshCharacter();
                    }
                });
            }
        }

        static void client_CharacterDropCheckCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
            }
        }

        /// <summary>
        /// Reloads the local character in full and swaps it into UserDataManager.UsingCharacter.
        /// The request goes out on a worker thread with an Action&lt;Character&gt; as UserState.
        /// client_GetCharacterWithFlagCompleted then routes the result through InvokeGetCallback,
        /// which runs the action on the UI thread after caching the character. This works only when
        /// UserDataManager.QuestNotesClient was created with isBind true.
        /// </summary>
        public static void RefreshCharacter(bool showsLoadingWindow=true)
        {
            // Captures the current object before the request so its board position can be copied
            // onto the fresh one.
            var character = UserDataManager.UsingCharacter;
            // Stays empty when no loading window is shown, and CloseLoadingWindow is only called
            // when one was.
            string loadingId = "";
            if (showsLoadingWindow)
            {
                loadingId = WindowManager.ShowLoadingWindow("Loading Character...");
            }

            Action<Character> action = (result) =>
            {
                    UserDataManager.UsingCharacter = result;
                    UserDataManager.UsingCharacter.IsVisible = true;
                    // The position comes from the captured object, so the swap keeps the board
                    // coordinates the client already had rather than those in the fetched data.
                    UserDataManager.UsingCharacter.LocationX = character.LocationX;
                    UserDataManager.UsingCharacter.LocationY = character.LocationY;

                    // Clears the pending navigation request and the current scenario id on the
                    // fresh object.
                    UserDataManager.UsingCharacter.PlayerCharacter.NavigateRequest = null;
                    UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId=null;

                    if (showsLoadingWindow)
                    {
                        WindowManager.CloseLoadingWindow(loadingId);

                    }

                    // TrySetResult does not throw if TaskLoadMainView is already completed, so a
                    // second refresh is harmless here.
                    AsyncUtility.TaskLoadMainView.TrySetResult(true);                  
                    
            };
            
            AsyncUtility.InvokeByWorker(() =>
            {
                // The flags combine bitwise into one request for skills, items, classes, party and
                // friends, each loaded in depth where the flag name says Deep.
                UserDataManager.QuestNotesClient.GetCharacterWithFlagAsync(UserDataManager.UsingCharacter.Id, GetCharacterDataFlag.SkillDeep | GetCharacterDataFlag.ItemDeep | GetCharacterDataFlag.ClassDeep | GetCharacterDataFlag.PartyDeep
                    |GetCharacterDataFlag.Friend, action);
            });
        }

        /// <summary>
        /// Same pattern as the quest board return: UserState holds the loading window id, the
        /// window is closed, and the character is reloaded. A null UserState does neither.
        /// </summary>
        static void client_CharacterReturnHomePointCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
              AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    if (e.UserState != null)
                    {
                        var windowId = e.UserState.ToString();
                        WindowManager.CloseLoadingWindow(windowId);

                        RefreshCharacter();
                    }
                });
            }
        }

        static void client_CharacterKickCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
            }
        }

        static void client_CharacterCheckCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
            }
        }

        static void client_CharacterDealShopCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
            }
        }

        static void client_CharacterClassLevelUpCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
            }
        }

        /// <summary>
        /// Passes the joined room and UserState.ToString() to the room manager on the UI thread, so
        /// callers must supply a non-null UserState.
        /// </summary>
        static void client_CharacterJoinRoomCompleted(object sender, CharacterJoinRoomCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    mainView.CommunityWindow.roomManagerControl1.JoinRoom(e.Result, e.UserState.ToString());
                });
            }
        }

        /// <summary>
        /// Copies the result into a List&lt;string&gt; for an
        /// IServiceAsync&lt;List&lt;string&gt;&gt; continuation. This bypasses InvokeGetCallback,
        /// so nothing is cached.
        /// </summary>
        static void client_GetRoomCharacterCompleted(object sender, GetRoomCharacterCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    var callback = e.UserState as IServiceAsync<List<string>>;
                    if (callback != null)
                    {
                        callback.SetServiceData(e.Result.ToList());
                    }
                });
            }
        }
        static void client_GetItemsCompleted(object sender, GetItemsCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback(e.Result, e.UserState);
            }
        }

        static void client_CharacterLeaveRoomCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(()=>{
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "ルームから離脱しました。", SystemColors.System);
            });

            }
        }

        /// <summary>
        /// Posts the creation notice and then hands the new Room to an IServiceAsync&lt;Room&gt;
        /// UserState, if one was supplied.
        /// </summary>
        static void client_CreateRoomCompleted(object sender, CreateRoomCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "ルームを作成しました。", SystemColors.System);
                    var callback = e.UserState as IServiceAsync<Room>;
                    if (callback != null)
                    {
                        callback.SetServiceData(e.Result);
                    }
                });
            }
        }

        /// <summary>
        /// UserState carries the removed friend's character id. The first matching entry in the
        /// local friend list is removed, and a notice is posted.
        /// </summary>
        static void client_DeleteFriendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    var characterId = e.UserState.ToString();
                    
                    var friend = UserDataManager.UsingCharacter.PlayerCharacter.CharacterFriend.Where(p => p.Character == characterId).FirstOrDefault();
                           
                    UserDataManager.UsingCharacter.PlayerCharacter.CharacterFriend.Remove(friend);
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "フレンドを解除しました。", SystemColors.System);
                });
            }
        }

        static void client_RemoveBlockDataCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "ブロックを削除しました。", SystemColors.System);
                });
            }
        }

        /// <summary>
        /// Adds the returned Block to UserDataManager.User.Block before the
        /// IServiceAsync&lt;Block&gt; continuation runs, so that continuation already sees it in
        /// the list.
        /// </summary>
        static void client_AddBlockDataCompleted(object sender, AddBlockDataCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", string.Format("{0}をブロックに追加しました。", e.Result.Target), SystemColors.System);

                    UserDataManager.User.Block.Add(e.Result);

                    var callback = e.UserState as IServiceAsync<Block>;
                    if (callback != null)
                    {
                        callback.SetServiceData(e.Result);
                    }
                });
            }
        }

        static void client_GetCharacterFromNameCompleted(object sender, GetCharacterFromNameCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback(e.Result, e.UserState);
            }
        }

        static void client_CharacterSetHomePointCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(()=>{
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "ホームポイントを設定しました。", SystemColors.System);
                });
            }
        }

        static void client_CharacterNavigateRequestCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
            }
        }

        static void client_GetScenarioFromUserIdCompleted(object sender, GetScenarioFromUserIdCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback<IEnumerable<Scenario>>(e.Result, e.UserState);
            }
        }
        static void client_GetScenarioCompleted(object sender, GetScenarioCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback(e.Result, e.UserState);
            }
        }

        static void client_CharacterMoveCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
            }
        }

        /// <summary>
        /// UserState, when present, is the text to post in chat. The null speaker marks the line as
        /// a system message.
        /// </summary>
        static void client_CharacterUpdateCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                if (e.UserState != null)
                {
                    var message = e.UserState.ToString();
                    mainView.ChatChildWindow.AddContent(null, message, SystemColors.System);
                }
                });
            }
        }

        static void client_GetItemCompleted(object sender, GetItemCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
               InvokeGetCallback(e.Result, e.UserState);
            }
        }
        static void client_GetSkillCompleted(object sender, GetSkillCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {                
                InvokeGetCallback(e.Result, e.UserState);
            }
        }

        static void client_GetCharacterCompleted(object sender, GetCharacterCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback(e.Result, e.UserState);
            }
        }

        /// <summary>
        /// Central delivery for fetched data. A TaskCompletionSourceExtend&lt;T&gt; in userState is
        /// completed at once, on the calling thread. The rest runs on the UI dispatcher: the result
        /// is cached in ServiceDataManager, then passed to an IServiceAsync&lt;T&gt;, and then to
        /// an Action&lt;T&gt;. Caching comes first so the callbacks can look up the items. For
        /// example, a list of three skills produces three ServiceDataManager.Add calls and then one
        /// callback with the whole list.
        /// </summary>
        static void InvokeGetCallback<T>(T result, object userState)
        {
            // The task source is handled before and outside the dispatcher hop, so it does not
            // wait for the caching below.
            var taskSource = userState as TaskCompletionSourceExtend<T>;
            if (taskSource != null)
            {
                taskSource.SetServiceData(result);
            }

            AsyncUtility.DispatcherBeginInvoke(() =>
            {
                // A null result is not cached but is still passed to both callback kinds.
                if (result != null)
                {
                    //ServiceDataManagerにキャッシュ
                    if (result is IEnumerable)
                    {
                        foreach (var item in (IEnumerable)result)
                        {
                            ServiceDataManager.Add(item);
                        }
                    }
                    else
                    {
                        ServiceDataManager.Add(result);
                    }
                }
                {
                    // The braces give each callback variable its own scope, so both casts can use
                    // the same name. A UserState implementing both types would receive the result
                    // twice.
                    var callback = userState as IServiceAsync<T>;
                    if (callback != null)
                    {
                        callback.SetServiceData(result);
                    }
                }


                {
                    var callback = userState as Action<T>;
                    if (callback != null)
                    {
                        callback(result);
                    }

                }
            });
        }


        static void client_GetCharacterWithFlagCompleted(object sender, GetCharacterWithFlagCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback(e.Result, e.UserState);
            }
        }

        static void client_GetCharacterItemCompleted(object sender, GetCharacterItemCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback(e.Result, e.UserState);
            }
        }

        static void client_GetCharacterSkillCompleted(object sender, GetCharacterSkillCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback(e.Result, e.UserState);
            }
        }

        static void client_BoardDataUpdateCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                    {
                        if (e.UserState != null)
                        {
                            var callback = e.UserState as Action;
                            if (callback != null)
                            {
                                callback();
                            }
                        }

                    });
            }
        }

        /// <summary>
        /// UserState must be a VariableCommandUserState that carries the variable id and the event
        /// invoker waiting for it. A non-null result writes both the value and its locker into the
        /// board's VariableManager. The invoker's current task is completed afterwards whether or
        /// not a result came back, so the event script continues either way.
        /// </summary>
        static void client_GetBoardVariableCompleted(object sender, GetBoardVariableCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    var variableState = e.UserState as VariableCommandUserState;
                    
                    if (e.Result != null)
                    {
                        if(variableState != null)
                        {
                            UserDataManager.UsingCharacter.Board.VariableManager.SetVariableData(variableState.VariableId, e.Result.Value);
                            UserDataManager.UsingCharacter.Board.VariableManager.SetLocker(variableState.VariableId, e.Result.Locker);
                        }
                    }

                    // Completed outside the result check, so a missing variable still lets the
                    // waiting command move on.
                    variableState.Invoker.TrySetResultCurrentTask(true);
                });
            }
        }

        /// <summary>
        /// Runs without the shared error check. It stores the party on the local character,
        /// refreshes the party display and the community party control, and caches each member.
        /// client_AcceptInviteReceived triggers it when the local character joins a party while
        /// having none.
        /// </summary>
        static void client_GetPartyCompleted(object sender, GetPartyCompletedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvoke(() =>
            {
              UserDataManager.UsingCharacter.Party = e.Result;
              mainView.SetParty(e.Result);
              mainView.CommunityWindow.partyControl.JoinParty(e.Result);
              foreach (var character in UserDataManager.UsingCharacter.Party.Character)
              {
                  ServiceDataManager.AddCharacter(character, null);
              }
            });
        }

        /// <summary>
        /// Climbs from the running invoker through Personal ancestors to the first invoker that is
        /// not Personal, or to the root. For a Party event whose party includes the character just
        /// logged in, or for any Board event, it records that a character waits for sync. If this
        /// client is the matching notifier, it also sends the serialized invoker position to the
        /// server. For example, a Personal invoker nested in a Party invoker resolves to the Party
        /// one after one step.
        /// </summary>
        static void SendPartySyncEventPosition(string characterId)
        {
            if (UserDataManager.CurrentEventInvoker != null)
            {
                var invoker = UserDataManager.CurrentEventInvoker;
                // The loop stops at a root invoker even when it is Personal. Neither branch below
                // then applies, and nothing is sent.
                while (invoker.ParentInvoker != null && invoker.InvokerType == EventInvokerType.Personal)
                {
                    invoker = invoker.ParentInvoker;
                }
                if (invoker.InvokerType == EventInvokerType.Party)
                {
                    // The party membership check is made against the party list of the local
                    // character.
                    if (UserDataManager.UsingCharacter.Party != null && UserDataManager.UsingCharacter.Party.Character.Where(p => p.Id == characterId).FirstOrDefault() != null)
                    {
                        UserDataManager.HasWaitingSyncCharacter = true;
                        if (UserDataManager.IsPartyEventNotifier)
                        {
                            var xml = SerializeUtility.Serialize(invoker);
                            UserDataManager.QuestNotesClient.CharacterSendEventPositionAsync(UserDataManager.UserToken, xml);
                        }
                    }
                }
                else if (invoker.InvokerType == EventInvokerType.Board)
                {
                    UserDataManager.HasWaitingSyncCharacter = true;
                    if (UserDataManager.IsBoardEventNotifier)
                    {
                        var xml = SerializeUtility.Serialize(invoker);
                        UserDataManager.QuestNotesClient.CharacterSendEventPositionAsync(UserDataManager.UserToken, xml);
                    }
                }             
            }
        }


        static void client_GetUserIdFromNameCompleted(object sender, GetUserIdFromNameCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
            }
        }

        /// <summary>
        /// Opens the trade window first and then accepts on a worker thread with
        /// InviteType.TradeStart, so the window exists before any trade callbacks arrive.
        /// </summary>
        static void acceptInviteTrade(Character character)
        {
            WindowManager.ShowFloatbleWindow(new TradeChildWindow() { TargetId = character.Id, TargetName = character.Name }, WindowPositionHorizontal.None, WindowPositionVertical.None);
            AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.CharacterAcceptInviteAsync(UserDataManager.UserToken, character.Id,InviteType.TradeStart);

                });
        }

        static void client_GetCharacterScenarioCompleted(object sender, GetCharacterScenarioCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                InvokeGetCallback(e.Result, e.UserState);
            }
        }

        /// <summary>
        /// The quest cancel notice closing sends the return to the board entry point.
        /// </summary>
        static void window_Closed(object sender, EventArgs e)
        {
            UserDataManager.QuestNotesClient.CharacterReturnEnterBoardAsyncExtend();
        }

        /// <summary>
        /// Like the board variable handler, but it writes into the scenario's VariableManager. That
        /// manager is found through the invoker's ScenarioId and the matching CharacterScenario.
        /// The invoker's task is again completed whether or not a result came back.
        /// </summary>
        static void client_GetGlobalVariableCompleted(object sender, GetGlobalVariableCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
                AsyncUtility.DispatcherBeginInvoke(() => 
                {
                    var variableState = e.UserState as VariableCommandUserState;

                    if (e.Result != null)
                    {
                        if (variableState != null)
                        {
                            var scenarioId = variableState.Invoker.ScenarioId;
                            var characterScenario = UserDataManager.GetCharacterScenario(scenarioId);
                            characterScenario.Scenario.VariableManager.SetVariableData(variableState.VariableId, e.Result.Value);
                            characterScenario.Scenario.VariableManager.SetLocker(variableState.VariableId, e.Result.Locker);
                        }
                    }

                    variableState.Invoker.TrySetResultCurrentTask(true);
                });
            }
        }

        static void client_CharacterDropItemCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!ServiceErrorChecker.IsError(e))
            {
            }

        }

        /// <summary>
        /// If this client was still waiting for an event to sync, that wait is first treated as
        /// failed. Then EventManager ends the event for the character in the notice.
        /// </summary>
        static void client_EndedEventReceived(object sender, EndedEventReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
        if (UserDataManager.IsWaitingSyncEvent)
            {
                FailedSync();
            }

            EventManager.EndEvent(e.characterId);
                }
            );
           
        }

        /// <summary>
        /// Adds the signed amount to the local character's money. A positive amount posts a gain
        /// line. Zero or a negative amount posts a loss line with the absolute value. For example,
        /// -30 lowers Money by 30 and reports 30 lost.
        /// </summary>
        static void client_CharacterGotMoneyReceived(object sender, CharacterGotMoneyReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(() =>
            {
                UserDataManager.UsingCharacter.PlayerCharacter.Money += e.value;
                if (e.value > 0)
                {
                    mainView.ChatChildWindow.AddContent(null, string.Format("{0}ルド手に入れた。", e.value), SystemColors.Normal);
                }
                else
                {
                    int value = System.Math.Abs(e.value);
                    mainView.ChatChildWindow.AddContent(null, string.Format("{0}ルド失った。", value), SystemColors.Normal);
                }
            });
        }

        /// <summary>
        /// Plays the dice sound, then shows the roll in chat. It uses an image row when
        /// getDiceContent accepts the message, and otherwise a text line. e.value needs at least
        /// one element, because the text path reads e.value[0].
        /// </summary>
        static void client_ReceiveMessageDiceReceived(object sender, ReceiveMessageDiceReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(
                () =>
                {
                    var character = ServiceDataManager.GetCharacter(e.characterId);

                    UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/dice.mp3", false, 3);

                    FrameworkElement content = getDiceContent(character,e.value, e.message);
                    if (content != null)
                    {
                        mainView.ChatChildWindow.AddContent(content);
                    }
                    else
                    {
                        // Joins the values with commas. For example, values 3 and 5 with message
                        // "2d10" give "3,5" after the total 8 and "(2d10)".
                        string diceValue = e.value[0].ToString();
                        foreach (var v in e.value.Skip(1))
                        {
                            diceValue += "," + v.ToString();
                        }
                        mainView.ChatChildWindow.AddContent(null, string.Format("({0}のダイスロール){1}({2}){3}", character.Name,e.value.Sum(), e.message, diceValue), SystemColors.Normal, character);
           }
                });
        }

        /// <summary>
        /// Builds a horizontal row for dice messages: a text block with the roller's name, the
        /// total and the message, then one 16x16 image for each value. It accepts a message that
        /// parses as an integer or that ends in "d" or "d6". Any other message returns null so the
        /// caller falls back to plain text.
        /// </summary>
        static FrameworkElement getDiceContent(Character character,IEnumerable<int> value, string message)
        {
            int diceCount = 0;
            // The first test parses plain numbers such as "3". "2d6" passes the suffix test, while
            // "2d10" fails all three tests.
            if (int.TryParse(message, out diceCount) || message.EndsWith("d") || message.EndsWith("d6"))
            {
                StackPanel panel = new StackPanel();
                panel.Orientation = System.Windows.Controls.Orientation.Horizontal;
                var text = new TextBlock();
                text.Text = string.Format("({0}のダイスロール){1}({2})", character.Name,value.Sum(), message);
                text.Foreground = new SolidColorBrush(SystemColors.Normal);
                panel.Children.Add(text);

                foreach (var v in value)
                {
                    Image image = new Image();
                    // The resource path is built from each value, so every value that can appear
                    // needs a matching image under Image/Dice.
                    image.Source = new BitmapImage(new Uri(string.Format("/questnotesWebSite;component/Image/Dice/{0}.png", v), UriKind.Relative));
                    image.Width = 16;
                    image.Height = 16;
                    image.Margin = new Thickness(3, 0, 0, 0);
                    panel.Children.Add(image);
                }
                return panel;
            }
            return null;
        }

        /// <summary>
        /// Foreground events go through InvokeEvent. Background events, when a scenario is loaded,
        /// start their own EventInvoker marked IsBackground. That invoker is not linked to the
        /// current invoker, and no windows are closed for it.
        /// </summary>
        static void client_InvokeEventReceived(object sender, InvokeEventReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(() =>
            {
                if (!e.isBackground)
                {
                    InvokeEvent(e);
                }
                else
                {
                        if (UserDataManager.ScenarioData!=null)
                        {
                            var characterScenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);

                            var eventInvoker = new EventInvoker(e.eventId)
                            {
                                InvokerType = e.type,
                                CharacterIdInvoke = e.characterIdInvoke,
                                ReturnValueVariableId = e.returnValue,
                                Argument = e.argument,
                                IsBackground = true
                            };
                            eventInvoker.LoadEvent(true);
                        }
                }
            });
        }

        /// <summary>
        /// Closes unimportant windows and flags the party or board as running an event. Personal
        /// events register a task for their target character. The event is then started locally
        /// unless it is Personal and aimed at another character. A locally started event becomes a
        /// child through Overrun when another event is running, and otherwise loads on its own.
        /// </summary>
        static void InvokeEvent(InvokeEventReceivedEventArgs e)
        {
            WindowManager.CloseAllWindow(WindowManager.Unimportant);

            if (e.type == EventInvokerType.Party)
            {
                UserDataManager.UsingCharacter.Party.IsInvokedEvent = true;
            }
            else if (e.type == EventInvokerType.Board)
            {
                UserDataManager.UsingCharacter.Board.IsInvokedEvent = true;
            }


            if (e.type == EventInvokerType.Personal)
            {
                EventManager.CreateOtherEventTask(e.targetCharacterId, e.eventId);
            }

            // Only Party and Board events, or a Personal event that targets the local character,
            // run here.
            if ((e.type != EventInvokerType.Personal || e.targetCharacterId == UserDataManager.UsingCharacter.Id))
            {
                if (UserDataManager.ScenarioData!=null)
                {
                    var parent = UserDataManager.CurrentEventInvoker;
                    var characterScenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
                    var eventInvoker = new EventInvoker(e.eventId);

                    // A top-level Personal event reports its end to the server, unless this client
                    // is the board event notifier.
                    if (parent == null && e.type == EventInvokerType.Personal)
                    {
                        eventInvoker.Ended += (s, e2) =>
                        {
                            if (!UserDataManager.IsBoardEventNotifier)
                            {
                                UserDataManager.QuestNotesClient.EndEventAsync(UserDataManager.UserToken, UserDataManager.UsingCharacter.Id);
                            }

                        };
                    }

                    eventInvoker.InvokerType = e.type;
                    eventInvoker.CharacterIdInvoke = e.characterIdInvoke;
                    eventInvoker.ReturnValueVariableId = e.returnValue;
                    eventInvoker.Argument = e.argument;

                    // With a running parent, the new invoker is handed to parent.Overrun rather
                    // than loaded directly.
                    if (parent != null)
                    {
                        parent.Overrun(eventInvoker);
                    }
                    else
                    {
                        eventInvoker.LoadEvent(true);
                    }
                }
            }
            else
            {
                EventManager.CreateOtherEventTask(e.targetCharacterId, e.eventId);
            }
        }

        /// <summary>
        /// Applies a profile change to the cached character, chosen by e.type. For Images, the
        /// changes are applied in RunWorkerCompleted, which BackgroundWorker raises on the thread
        /// that started it, here the UI thread. An empty face or body image path keeps the old one,
        /// while the illustrator is always replaced.
        /// </summary>
        static void client_CharacterChangedProfileReceived(object sender, CharacterChangedProfileReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(() =>
           {
               var character = ServiceDataManager.GetCharacter(e.characterId);
               if (character != null)
               {
                   if (e.type == ProfileType.Images)
                   {
                       //引き継ぎ時、Imageのリロードに時間がかかる場合があるため、一時間止め
                       BackgroundWorker worker = new BackgroundWorker();
                       worker.DoWork += (s, e2) => { Thread.Sleep(5000); };
                       worker.RunWorkerCompleted += (s, e2) =>
                       {
                           if (!string.IsNullOrEmpty(e.datas[0]))
                           {
                               // GetNoCacheUrl is applied to the new path so the image is loaded
                               // fresh rather than from cache.
                               character.CharacterBase.FaceImage = WebClientExtend.GetNoCacheUrl(e.datas[0]);
                           }
                           if (!string.IsNullOrEmpty(e.datas[1]))
                           {
                               character.CharacterBase.Image = WebClientExtend.GetNoCacheUrl(e.datas[1]);
                           }
                           character.CharacterBase.Illustrator = e.datas[2];
                       };
                       worker.RunWorkerAsync(e);
                   }
                   else if (e.type == ProfileType.Descriptions)
                   {
                       // Descriptions carry the description text in datas[0] and the message in
                       // datas[1].
                       character.CharacterBase.Description = e.datas[0];
                       character.CharacterBase.Message = e.datas[1];
                   }
                   else if (e.type == ProfileType.AIAction)
                   {
                       character.CharacterBase.AI = e.datas[0];
                       // AIItems is set to null together with the new AI text. The reaction and
                       // default branches below do the same with their own item fields.
                       character.CharacterBase.AIItems = null;
                   }
                   else if (e.type == ProfileType.AIReactions)
                   {
                       character.CharacterBase.AIReaction = e.datas[0];
                       character.CharacterBase.AIItemsReaction = null;
                   }
                   else if (e.type == ProfileType.AIDefault)
                   {
                       // A "follow:" prefix is seven characters long, and the rest is the id of
                       // the object to follow. For example, "follow:abc" makes this character's
                       // board object follow the object "abc". The AIDefault text is left
                       // unchanged in that case.
                       if (e.datas[0].StartsWith("follow:"))
                       {
                           var followTarget = e.datas[0].Remove(0, 7);
                           var tControl = UserDataManager.GetBoardObject(followTarget);
                           var fControl = UserDataManager.GetBoardObject(character.Id);
                           fControl.AddFollowedObject(tControl);
                       }
                       else
                       {
                           character.CharacterBase.AIDefault = e.datas[0];
                           character.CharacterBase.AIItemsDefault = null;
                       }
                   }
               }
           });
        }

        /// <summary>
        /// The kick type decides the response. Room closes the room window. Party leaves the party
        /// control. Board shows a modal notice whose closing sends the character back to its home
        /// point.
        /// </summary>
        static void client_KickedReceived(object sender, KickedReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
                if (e.kickType == KickType.Room)
                {
                    MainPage.GetMainViewControl().RoomWindow.Close();
                    mainView.ChatChildWindow.AddContent("", "ルームからキックされました。", SystemColors.System);
                }
                else if (e.kickType == KickType.Party)
                {
                    mainView.CommunityWindow.partyControl.LeaveParty();
                    mainView.ChatChildWindow.AddContent("", "パーティーからキックされました。", SystemColors.System);

                }
                else if (e.kickType == KickType.Board)
                {
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "ボードからキックされました。", SystemColors.System);

                    var window = new NotifyChildWindow();
                    window.MessageContent = "ボードからキックされました。" + System.Environment.NewLine + "ホームポイントに戻ります。";
                    window.NotifyType = NotifyChildWindowType.Info;
                    window.ButtonType = NotifyChildWindowButton.OK;

                    window.Closed += windowKick_Closed;
                    window.ShowDialog();
                }
            }
            );
        }

        /// <summary>
        /// The board kick notice closing sends the return to the home point.
        /// </summary>
        static void windowKick_Closed(object sender, EventArgs e)
        {
            UserDataManager.QuestNotesClient.CharacterReturnHomePointAsyncExtend();
        }

        /// <summary>
        /// Routes a check result to the check window open for e.commandId. A party check appends
        /// the result and recomputes the party outcome. Other checks react only to other
        /// characters: a value of -1 hands the target count to CheckResultBattle while the OK
        /// button is disabled, and any other value is shown with ShowResult.
        /// </summary>
        static void client_CharacterCheckedReceived(object sender, CharacterCheckedReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(
                () =>
                {
                    var window = WindowManager.FindCheckWindow(e.commandId);

                    if (window != null)
                    {
                        if (window.CheckCommand.IsPartyCheck)
                        {
                            var result = new CheckResult();
                            result.CharacterId = e.characterId;
                            result.HitResult = e.hitResult;
                            result.Value = e.value;

                            window.CheckCommand.CheckResultList.Add(result);

                            window.CheckCommand.CheckResultParty();
                        }
                        else
                        {
                            if (e.characterId != UserDataManager.UsingCharacter.Id)
                            {
                                if (e.value == -1)
                                {
                                    if (!window.OKButton.IsEnabled)
                                    {
                                        window.WillCountTarget = e.valueTarget;
                                        window.CheckResultBattle();
                                    }
                                }
                                else
                                {
                                    window.ShowResult(e.hitResult, e.value, e.valueTarget, true);
                                }
                            }
                        }
                    }
                });
        }

        /// <summary>
        /// Removes the room from UserDataManager.Rooms and clears the room marker from the first
        /// board object whose Room has this id.
        /// </summary>
        static void client_DestroyRoomReceived(object sender, DestroyRoomReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(
               () =>
               {

                    var room = UserDataManager.Rooms.Where(p => p.Id == e.roomId).FirstOrDefault();
                    if (room != null)
                    {
                        UserDataManager.Rooms.Remove(room);
                    }

                    var boardCharacter = UserDataManager.ObjectDataControlList.Where(p => p.Room != null && p.Room.Id == e.roomId).FirstOrDefault();
                    if (boardCharacter != null)
                    {
                        boardCharacter.DeleteRoom();
                    }
           });
        }

        /// <summary>
        /// The room marker is drawn on the owner's player object, when the board shows it.
        /// </summary>
        static void client_CreatedRoomReceived(object sender, CreatedRoomReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(
                () =>
                {
                    UserDataManager.Rooms.Add(e.room);
                    // Rooms gains the new room whether or not the owner is on the board. Player
                    // objects are matched by the id of their detail data against OwnerId.
                    var boardCharacter = UserDataManager.ObjectDataControlList.Where(p => p.ObjectType == Data.ObjectType.Player && p.ObjectData.DetailData.Id == e.room.OwnerId).FirstOrDefault();
                    if (boardCharacter != null)
                    {
                        boardCharacter.ShowRoom(e.room);
                    }
                });
        }

        /// <summary>
        /// An existing Room object is updated in place, field by field, so anything holding a
        /// reference to it sees the change. An unknown room is added. The board marker then moves
        /// from the old owner's object to the new owner's object, and when the owner is unchanged
        /// it is removed and redrawn on the same object.
        /// </summary>
        static void client_ChangeRoomStatusReceived(object sender, ChangeRoomStatusReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(
                () =>
                {
                    var room = UserDataManager.Rooms.Where(p => p.Id == e.newRoom.Id).FirstOrDefault();
                    if (room != null)
                    {
                        room.HasPassword = e.newRoom.HasPassword;
                        room.Name = e.newRoom.Name;
                        room.OwnerId = e.newRoom.OwnerId;
                        room.MaxCount = e.newRoom.MaxCount;
                    }
                    else
                    {
                        UserDataManager.Rooms.Add(e.newRoom);
                    }

                    // Only a client that is currently in this room gets the chat notice and the
                    // updated room in its room manager.
                    if (UserDataManager.UsingCharacter.PlayerCharacter.Room != null && UserDataManager.UsingCharacter.PlayerCharacter.Room.Id == e.newRoom.Id)
                    {
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "ルームの設定が変更されました。", SystemColors.System);
                        mainView.CommunityWindow.roomManagerControl1.SetServiceData(e.newRoom);
                    }
                    //ボード上の表示

                    var boardCharacter = UserDataManager.ObjectDataControlList.Where(p => p.ObjectType == Data.ObjectType.Player && p.ObjectData.DetailData.Id == e.oldOwnerId).FirstOrDefault();
                    if (boardCharacter != null)
                    {
                        boardCharacter.DeleteRoom();
                    }
                    boardCharacter = UserDataManager.ObjectDataControlList.Where(p => p.ObjectType == Data.ObjectType.Player && p.ObjectData.DetailData.Id == e.newRoom.OwnerId).FirstOrDefault();
                    if (boardCharacter != null)
                    {
                        boardCharacter.ShowRoom(e.newRoom);
                    }
                });
        }

        /// <summary>
        /// Acts only while a room window exists. It removes the leaver's PlayerCharacter from the
        /// local room's list and posts the name in the room chat.
        /// </summary>
        static void client_LeaveRoomReceived(object sender, LeaveRoomReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
                if (mainView.RoomWindow != null)
                    {
                        var character = ServiceDataManager.GetCharacter(e.characterId);
                        UserDataManager.UsingCharacter.PlayerCharacter.Room.PlayerCharacter.Remove(character.PlayerCharacter);
                        mainView.RoomWindow.AddContent("", character.Name + "が離脱しました。", SystemColors.System);
                    }
            }
            );
        }

        /// <summary>
        /// Mirror of the leave handler: with a room window open, the joiner's PlayerCharacter is
        /// added to the local room and announced.
        /// </summary>
        static void client_JoinRoomReceived(object sender, JoinRoomReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
                if (mainView.RoomWindow != null)
                    {
                        var character = ServiceDataManager.GetCharacter(e.characterId);
                        UserDataManager.UsingCharacter.PlayerCharacter.Room.PlayerCharacter.Add(character.PlayerCharacter);
                        mainView.RoomWindow.AddContent("", character.Name + "が参加しました。", SystemColors.System);
                    }
            }
            );
        }

        /// <summary>
        /// Filtering by the friend list first means only friends are marked offline. A friend id
        /// missing from ServiceDataManager resolves to null and is skipped.
        /// </summary>
        static void client_LogoutFriendCharacterReceived(object sender, LogoutFriendCharacterReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(
                () =>
                {
                    var character = UserDataManager.UsingCharacter.PlayerCharacter.CharacterFriend.Where(p => p.Character == e.characterId).Select(p => ServiceDataManager.GetCharacter(p.Character)).FirstOrDefault();

                    if (character != null)
                    {
                        character.IsLogin = false;
                    }
                });
        }

        /// <summary>
        /// Same friend lookup as logout; it sets IsLogin to true.
        /// </summary>
        static void client_LoginFriendCharacterReceived(object sender, LoginFriendCharacterReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
                var character = UserDataManager.UsingCharacter.PlayerCharacter.CharacterFriend.Where(p => p.Character == e.characterId).Select(p => ServiceDataManager.GetCharacter(p.Character)).FirstOrDefault();

                if (character != null)
                {
                    character.IsLogin = true;
                }
            });
        }

        /// <summary>
        /// Removes the character from the board list and from the action items, then deletes its
        /// map object.
        /// </summary>
        static void client_DeleteBoardCharacterReceived(object sender, DeleteBoardCharacterReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
              var character=UserDataManager.UsingCharacter.Board.Character.Where(p=>p.Id==e.objectDataId).FirstOrDefault();
              if(character!=null){
                  UserDataManager.UsingCharacter.Board.Character.Remove(character);
              }
                ActionManager.RemoveActionItemListByCharacterId(e.objectDataId, true);

              mainView.mapContainer1.map1.DeleteObject(e.objectDataId);
              });
        }

        /// <summary>
        /// The null check runs before the dispatcher hop. The character is cached, added to the
        /// board and shown only while the local character is on a board, and given an action item
        /// in every case.
        /// </summary>
        static void client_ShowBoardCharacterReceived(object sender, ShowBoardCharacterReceivedEventArgs e)
        {
            if (e.character != null)
            {
                AsyncUtility.DispatcherBeginInvokeAsync(
                    () =>
                    {
                        ServiceDataManager.AddCharacter(e.character, null);

                        if (UserDataManager.UsingCharacter.Board != null)
                        {
                            UserDataManager.UsingCharacter.Board.Character.Add(e.character);
                            mainView.mapContainer1.ShowObject(e.character);
                        }

                        ActionManager.AddActionItemAsync(e.character.Id, true);
                    });
            }
        }

        /// <summary>
        /// e.level selects the change. A level of 1 adds the skill. A level of -1 removes the entry
        /// whose id equals e.skillId. Any other value replaces the entry with e.skill. Chat lines
        /// and skill window updates happen only when the cached character is the local
        /// UsingCharacter. RefreshRevision runs after every change.
        /// </summary>
        static void client_CharacterSkillChangeReceived(object sender, CharacterSkillChangeReceivedEventArgs e)
        {
            if (e.skill != null)
            {
                AsyncUtility.DispatcherBeginInvokeAsync(
                    () =>
                    {
                        // The skill is cached before the character's own list is changed.
                        ServiceDataManager.AddCharacterSkill(e.skill);
                        var character = ServiceDataManager.GetCharacter(e.characterId);

                        if (character != null)
                        {
                            if (e.level == 1)
                            {
                                character.CharacterBase.CharacterSkill.Add(e.skill);
                                if (character == UserDataManager.UsingCharacter)
                                {
                                    mainView.ChatChildWindow.AddContent("", string.Format("[{0}]を覚えました。", e.skill.Name), SystemColors.System, e.skill);

                                    mainView.SkillWindow.AddSkill(e.skill);
                                }
                            }
                            else if (e.level == -1)
                            {
                                var skill = character.CharacterBase.CharacterSkill.Where(p => p.Id == e.skillId).FirstOrDefault();
                                if (skill != null)
                                {
                                    character.CharacterBase.CharacterSkill.Remove(skill);
                                }
                                if (character == UserDataManager.UsingCharacter)
                                {
                                    mainView.ChatChildWindow.AddContent("", string.Format("[{0}]を忘れました。", e.skill.Name), SystemColors.System, e.skill);
                                    mainView.SkillWindow.DeleteSkill(skill.Id);
                                }
                            }
                            else
                            {
                                var skill = character.CharacterBase.CharacterSkill.Where(p => p.Id == e.skill.Id).FirstOrDefault();
                                if (skill != null)
                                {
                                    character.CharacterBase.CharacterSkill.Remove(skill);
                                    // Removing and re-adding moves the updated skill to the end of
                                    // the list. A level change for a skill that is not in the list
                                    // adds nothing to it.
                                    character.CharacterBase.CharacterSkill.Add(e.skill);
                                }
                                if (character == UserDataManager.UsingCharacter)
                                {
                                    mainView.ChatChildWindow.AddContent("", string.Format("[{0}]のスキルLVが{1}になりました。", e.skill.Name, e.level.ToString()), SystemColors.System, e.skill);
                                    mainView.SkillWindow.LevelUpSkill(e.skill);
                                }
                            }
                            character.RefreshRevision();
                        }
                    });
            }
        }

        /// <summary>
        /// Sets the board step and clears StepCount, then waits until every action in the demand
        /// has loaded and ActionManager.ReadyTask has completed. Only then is demandeReaction run
        /// inside AsyncUtility's error handling.
        /// </summary>
        static void client_DemandReactionReceived(object sender, DemandReactionReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(async () =>
            {
                UserDataManager.UsingCharacter.Board.Step = e.step;
                UserDataManager.UsingCharacter.Board.StepCount = null;
                var loadTasks = ActionUtility.GetLoadTaskActionData(e.actionDatas);
                await TaskEx.WhenAll(loadTasks);
                // ReadyTask is read when this line runs, so a replacement made in
                // client_LogoutCharacterReceived before then is the one awaited.
                await ActionManager.ReadyTask.Task;
                AsyncUtility.InvokeHandlingError(() =>
                {
                    demandeReaction(e.step, e.actionDatas, e.isSurprise);
                });
            });
        }

        /// <summary>
        /// Starts a round if the tactics window is idle, then switches it to Reaction mode for the
        /// demanded actions. In a surprise, each action becomes the only action of its character's
        /// item and is added to the step list. The window is closed again and shows the restore
        /// timer when the local character has already set a reaction.
        /// </summary>
        static void demandeReaction(int step, IEnumerable<ActionData> actionDatas, bool isSurprise)
        {
            mainView.TacticsWindow.IsSurprise = isSurprise;
            if (mainView.TacticsWindow.Mode == TacticsWindowMode.None)
            {
                ActionManager.RoundStart(null);
            }
            if (actionDatas != null)
            {
                if (isSurprise)
                {
                    foreach (var item in actionDatas)
                    {
                        // Requires every surprise action's character to have an item in
                        // ActionManager.ActionItemList, because the match is written to without a
                        // null check.
                        var actionItem = ActionManager.ActionItemList.Where(p => p.CharacterId == item.CharacterId).FirstOrDefault();
                        actionItem.ActionDatas = new List<ActionData>() { item };
                    }
                    ActionManager.ActionDataStepList.AddRange(actionDatas);
                }
                mainView.TacticsWindow.Step = step;
                mainView.TacticsWindow.Mode = TacticsWindowMode.Reaction;
                mainView.TacticsWindow.DemandReaction(actionDatas, isSurprise);
                ShowTacticsWindowIfAvailableAsync();
                if (UserDataManager.UsingCharacter.IsSetReaction)
                {
                    mainView.TacticsWindow.CloseAndWait();
                    mainView.TacticsWindow.ShowRestoreTimer();
                }

                foreach (var character in UserDataManager.GetBoardActiveCharacterList())
                {
                    character.RefreshNotify();
                }

                // As board notifier, while a player is alive, this client submits NPC reactions
                // only when every demanded action has non-null EffectableData.
                if (UserDataManager.IsBoardEventNotifier && ActionUtility.IsAlivePlayer())
                {
                    if (mainView.TacticsWindow.ActionDatas.Where(p => p.EffectableData == null).Count() == 0)
                    {
                        AIBackgroundWorker.SendNPCReaction(mainView.TacticsWindow.ActionDatas);
                    }
                }
            }
        }

        /// <summary>
        /// Returns early for a knocked-out or hidden character. Without the Reaction condition it
        /// waits for all pending result displays and then shows the tactics window on the right.
        /// With that condition it posts a notice and closes the window to wait.
        /// </summary>
        static async void ShowTacticsWindowIfAvailableAsync()
        {
                if (UserDataManager.UsingCharacter.IsKnockedOut() || !UserDataManager.UsingCharacter.IsVisible)
                {
                    return;
                }
                if (!UserDataManager.UsingCharacter.HasCondition(ConditionType.Reaction))
                {
                    mainView.TacticsWindow.WaitWindow.VisibleCancel = Visibility.Visible;
                    mainView.TacticsWindow.WaitWindow.Visibility = Visibility.Collapsed;
                    // The Select runs when WhenAll enumerates it, so only result tasks listed at
                    // that moment are awaited.
                    await TaskEx.WhenAll(ResultUtility.ResultTaskSouceList.Select(p => p.Task));
                    WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().TacticsWindow,WindowPositionHorizontal.Right, WindowPositionVertical.Center);
                }
                else
                {
                    mainView.TacticsWindow.WaitWindow.VisibleCancel = Visibility.Collapsed;
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "行動できません。", SystemColors.System);
                    mainView.TacticsWindow.CloseAndWait();
                }
        }

        /// <summary>
        /// Notices from the same user id are ignored before any dispatch. For other users, action
        /// effects first notify ActionManager, and then the result display starts.
        /// </summary>
        static void client_ResultNotifyReceived(object sender, ResultNotifyReceivedEventArgs e)
        {
            if (UserDataManager.UserId != e.userId)
            {
                AsyncUtility.DispatcherBeginInvokeAsync(
                    () =>
                    {
                        if (e.isActionEffect)
                        {
                            ActionManager.ResultNotify();
                        }
                        // A result with ActionType.None gets new ActionData built from its
                        // effects, target and coordinates before display.
                        if (e.resultData.ActionData.ActionType == ActionType.None)
                        {
                            e.resultData.ActionData = ActionUtility.CreateActionDataFromEffect(e.resultData.ActionData.TargetCharacterId, e.resultData.ActionData.LocationX, e.resultData.ActionData.LocationY, e.resultData.ActionData.ResultEffects);
                        }
                        mainView.TacticsWindow.WaitWindow.Visibility = Visibility.Collapsed;
                        ResultUtility.StartShowResultAsync(e.resultData, e.isActionEffect);
                    });
            }
        }

        /// <summary>
        /// Resets state that belongs to the board being left. Party members lose their positions,
        /// set to -1, and their navigation requests. The local character's damage, current action
        /// and reaction, temporary board data and period conditions are cleared. It then takes the
        /// new coordinates and navigates to e.url, with the current navigate command when one is
        /// set.
        /// </summary>
        static void client_NavigateReceived(object sender, NavigateReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(() =>
            {
                if (UserDataManager.UsingCharacter.Party != null)
                {
                    UserDataManager.UsingCharacter.Party.IsInvokedEvent = false;

                    foreach (var item in UserDataManager.UsingCharacter.Party.Character)
                    {
                        item.LocationX = -1;
                        item.LocationY = -1;
                        item.PlayerCharacter.NavigateRequest = null;
                    }
                }
                UserDataManager.UsingCharacter.DamageAP=0;
                UserDataManager.UsingCharacter.CurrentReaction = null;
                UserDataManager.UsingCharacter.CurrentAction = null;
               

                mainView.NavigationWaitngWindow.Visibility = Visibility.Collapsed;

                UserDataManager.ClearBoardTempData();
                MainPage.GetMainViewControl().IsEnableBoard = true;
                UserDataManager.UsingCharacter.LocationX =e.locationX;
                UserDataManager.UsingCharacter.LocationY = e.locationY;
                UserDataManager.UsingCharacter.ClearPeriodConditon();
                string url = e.url;
                // A leading "%" is stripped once. For example, "%abc" becomes "abc".
                if (url.StartsWith("%"))
                {
                    url = url.Remove(0,"%".Length);
                }

                if(UserDataManager.CurrentNavigateCommand!=null)
                {
                    var command = UserDataManager.CurrentNavigateCommand;
                    mainView.Navigate(url,command);
                }
                else
                {
                    mainView.Navigate(url);
                }
            });
        }

        /// <summary>
        /// Moves made by the local character are skipped, checked before the dispatcher hop, so the
        /// local object is not moved a second time. isJump chooses JumpObject over MoveObject.
        /// </summary>
        static void client_BoardOjbectMoveReceived(object sender, BoardOjbectMoveReceivedEventArgs e)
        {
            if (UserDataManager.UsingCharacter != null)
            {
                if (e.nofityierId != UserDataManager.UsingCharacter.Id)
                {
                        AsyncUtility.DispatcherBeginInvokeAsync(()=>{
                        if (e.isJump)
                        {
                            mainView.mapContainer1.map1.JumpObject(e.objectId, new Point(e.x, e.y));
                        }
                        else
                        {
                            mainView.mapContainer1.map1.MoveObject(e.objectId, new Point(e.x, e.y));
                        }
                        });
                }
            }
        }

        /// <summary>
        /// Sound data plays e.value with the given SoundManager arguments, and image data becomes
        /// the main view background. Other data types are ignored.
        /// </summary>
        static void client_UpdateBoardDataReceived(object sender, UpdateBoardDataReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(() =>
            {
                if (e.dataType == BoardDataType.Sound)
                {
                    var sound = UserDataManager.SoundManager;
                    sound.Play(e.value,true, 0, 0.5, false);
                }
                else if (e.dataType == BoardDataType.Image)
                {
                    mainView.SetBackgroundImage(e.value);
                }
            });
        }

        /// <summary>
        /// Clears HasWaitingSyncCharacter in every case. While waiting for sync with no event
        /// running, it deserializes the invoker sent by the notifier and resumes it. If that fails,
        /// it ends the event on the server and runs FailedSync. When an invoker is already running,
        /// the XML is ignored but the wait still ends.
        /// </summary>
        static void client_LoadEventPositionReceived(object sender, LoadEventPositionReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
                UserDataManager.HasWaitingSyncCharacter = false;
                if (UserDataManager.IsWaitingSyncEvent)
                {
                    UserDataManager.IsWaitingSyncEvent = false;
                    if (UserDataManager.CurrentEventInvoker == null)
                    {
                        var invoker = SerializeUtility.Deserialize<EventInvoker>(e.eventInvokerXml);
                        if (invoker != null)
                        {
                            mainView.ChatChildWindow.AddContent("", "イベント同期が完了しました。", SystemColors.System);
                            invoker.LoadEvent(true);
                        }
                        else
                        {
                            AsyncUtility.InvokeByWorker(
                            () =>
                            {
                                UserDataManager.QuestNotesClient.EndEventAsync(UserDataManager.UserToken, UserDataManager.UsingCharacter.Id);
                            }, false);
                            FailedSync();
                        }

                    }
                }
            });
        }
        /// <summary>
        /// Forwards the partner's offered items and money to the open trade window for that
        /// character. With no such window, the order is dropped.
        /// </summary>
        static void client_TradeOrderReceived(object sender, TradeOrderReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
            var tradeWindow = WindowManager.Windows.Where(p => p is TradeChildWindow).Cast<TradeChildWindow>().Where(p => p.TargetId == e.characterId).FirstOrDefault();

                if (tradeWindow != null)
            {
                tradeWindow.SetOrder(e.characterItems.ToArray(),e.money);
            }
            });

        }

        /// <summary>
        /// Posts a cancel notice, then handles the invite type. Party closes the pending invite
        /// notices from that character. Trade closes those notices and the trade window, setting
        /// IsCancelByTarget before Close. Scenario shows a modal notice only when another character
        /// cancelled while the local one is in a scenario.
        /// </summary>
        static void client_CancelReceived(object sender, CancelReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(
                () =>
                {
                    mainView.ChatChildWindow.AddContent("", "キャンセルされました。", SystemColors.System);
                    if (e.inviteType == InviteType.Party)
                    {

                        var window = WindowManager.Windows.Where(p => p is NotifyChildWindow).Cast<NotifyChildWindow>().Where(p => p.CharacterData.Id == e.characterId);
                        foreach (var item in window)
                        {
                            item.Close();
                        }
                    }
                    else if (e.inviteType == InviteType.Trade)
                    {
                        var window = WindowManager.Windows.Where(p => p is NotifyChildWindow).Cast<NotifyChildWindow>().Where(p => p.CharacterData.Id == e.characterId);
                        foreach (var item in window)
                        {
                            item.Close();
                        }

                        var tradeWindow = WindowManager.Windows.Where(p => p is TradeChildWindow).Cast<TradeChildWindow>().Where(p => p.TargetId == e.characterId);
                        foreach (var item in tradeWindow)
                        {
                            // Set before Close so the closing trade window can tell the partner
                            // cancelled.
                            item.IsCancelByTarget = true;
                            item.Close();
                        }
                    }
                    else if (e.inviteType == InviteType.Scenario)
                    {
                        if (e.characterId != UserDataManager.UsingCharacter.Id && !string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
                        {
                            var window = new NotifyChildWindow();

                            window.ButtonType = NotifyChildWindowButton.OK;
                            window.NotifyType = NotifyChildWindowType.Caution;

                            window.MessageContent = "クエストはキャンセルされました。" + Environment.NewLine + "クエストポイントに戻ります。";
                            window.Closed += cancelWindow_Closed;
                            window.ShowDialog();
                        }
                    }
                }
            );
        }

        /// <summary>
        /// Returns the character to the board entry point once the cancel notice closes.
        /// </summary>
        static void cancelWindow_Closed(object sender, EventArgs e)
        {
            UserDataManager.QuestNotesClient.CharacterReturnEnterBoardAsyncExtend();
        }
        /// <summary>
        /// A partner accepted an invite, handled by type. Party clears IsInvitingParty and either
        /// fetches the whole party when the local character has none, or appends the new member
        /// fetched with only its PlayerCharacter data. Friend adds a CharacterFriend entry. Trade
        /// sets DialogResult to true on the trade windows with that partner. TradeStart opens a
        /// trade window.
        /// </summary>
        static void client_AcceptInviteReceived(object sender, AcceptInviteReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(() =>
            {
                var character = ServiceDataManager.GetCharacter(e.characterId);

                if (e.inviteType == InviteType.Party)
                {
                    UserDataManager.IsInvitingParty = false;
                    if (UserDataManager.UsingCharacter.Party == null)
                    {
                        AsyncUtility.InvokeByWorker(
                            () =>
                            {
                                // The fetched party is applied by client_GetPartyCompleted.
                                UserDataManager.QuestNotesClient.GetPartyAsync(e.id);
                            }
                        );
                    }
                    else
                    {
                        Action<Character> action = (c) =>
                        {
                            UserDataManager.UsingCharacter.Party.Character.Add(c);
                        };

                        // The Action<Character> is delivered through InvokeGetCallback, so the new
                        // member is cached before it is added to the party list.
                        UserDataManager.QuestNotesClient.GetCharacterWithFlagAsync(character.Id,GetCharacterDataFlag.PlayerCharacter, action);
                    }
                }
                else if (e.inviteType == InviteType.Scenario)
                {
                }
                else if (e.inviteType == InviteType.Friend)
                {
                    UserDataManager.IsInvitingFriend = false;
                    mainView.ChatChildWindow.AddContent("", string.Format("{0}とフレンドになりました。", character.Name), SystemColors.System);

                    UserDataManager.UsingCharacter.PlayerCharacter.CharacterFriend.Add(new CharacterFriend() { Character = character.Id });
                }
                else if (e.inviteType == InviteType.Trade)
                {
                    mainView.ChatChildWindow.AddContent("", "トレードが成立しました。", SystemColors.System);
                    var tradeWindow = WindowManager.Windows.Where(p => p is TradeChildWindow).Cast<TradeChildWindow>().Where(p => p.TargetId == character.Id);
                    foreach (var item in tradeWindow)
                    {
                        item.DialogResult = true;
                    }
                }
                else if (e.inviteType == InviteType.TradeStart)
                {
                    WindowManager.ShowFloatbleWindow(new TradeChildWindow() { TargetId = character.Id, TargetName = character.Name }, WindowPositionHorizontal.None, WindowPositionVertical.None);
                }
            }
            );
        }
        /// <summary>
        /// The notifier id in the notice decides whether this client becomes the party event
        /// notifier, and the owner is updated. The party display is refreshed before the leaver is
        /// removed from the list. A player character leaving during a quest triggers the quest
        /// cancel notice, and the leaver's board object stops following.
        /// </summary>
        static void client_LeavePartyReceived(object sender, LeavePartyReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(
                () =>
                {
                    if (e.notifierId == UserDataManager.UsingCharacter.Id)
                    {
                        UserDataManager.IsPartyEventNotifier = true;
                    }
                    else
                    {
                        UserDataManager.IsPartyEventNotifier = false;
                    }
                    UserDataManager.UsingCharacter.Party.OwnerId = e.ownerId;

                    MainPage.GetMainViewControl().SetParty(UserDataManager.UsingCharacter.Party);
                    var character = ServiceDataManager.GetCharacter(e.characterId);
                    UserDataManager.UsingCharacter.Party.Character.Remove(character);
                    character.IsPartyMember = false;

                    if (!string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
                    {
                        if (character.IsPlayerCharacter)
                        {
                            var window = new NotifyChildWindow();
                            window.ButtonType = NotifyChildWindowButton.OK;
                            window.NotifyType = NotifyChildWindowType.Caution;

                            window.MessageContent = "クエスト中に、パーティーのプレイヤーが変更されたので、クエストをキャンセルします。" + Environment.NewLine + "クエストポイントに戻ります。";
                            window.Closed += cancelWindow_Closed;
                            window.ShowDialog();
                        }
                    }
                    var control = UserDataManager.GetBoardObject(e.characterId);
                    if (control != null)
                    {
                        control.ResetFollowing();
                    }
                });
        }

        /// <summary>
        /// Ends the wait for an event sync, posts a failure notice, clears the IsInvokedEvent flags
        /// on the party (if any) and the board, and reloads the event through mainView.LoadEvent.
        /// client_EndedEventReceived, client_LoadEventPositionReceived and both logout handlers
        /// call it.
        /// </summary>
        static void FailedSync()
        {
            UserDataManager.IsWaitingSyncEvent = false;
            mainView.ChatChildWindow.AddContent("", "イベント同期に失敗しました。", SystemColors.System);
            if (UserDataManager.UsingCharacter.Party != null)
            {
                UserDataManager.UsingCharacter.Party.IsInvokedEvent = false;
            }
            UserDataManager.UsingCharacter.Board.IsInvokedEvent = false;

            mainView.LoadEvent();
        }


        /// <summary>
        /// Marks a party member who logged out as offline and posts a notice. The notifier id then
        /// decides whether this client takes over as party event notifier. A new notifier with a
        /// party event underway fails a sync that never started, then sends the current event
        /// position if a character waits for it.
        /// </summary>
        static void client_LogoutPartyCharacterReceived(object sender, LogoutPartyCharacterReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
            if (UserDataManager.UsingCharacter != null)
            {
                        var character = UserDataManager.UsingCharacter.Party.Character.Where(p => p.Id == e.characterId).FirstOrDefault();

                if (character != null)
                {
                            if (mainView != null)
                            {
                                if (character.Id != UserDataManager.UsingCharacter.Id)
                                {
                                    character.IsLogin = false;
                                    mainView.ChatChildWindow.AddContent("", character.Name + " がログアウトしました。", SystemColors.System);
                                }
                            }

                            if (UserDataManager.UsingCharacter.Id == e.notifierId)
                            {
                                UserDataManager.IsPartyEventNotifier = true;


                                if (UserDataManager.UsingCharacter.Party.IsInvokedEvent)
                                {
                                    if (UserDataManager.IsWaitingSyncEvent)
                                    {
                                        if (UserDataManager.CurrentEventInvoker == null)
                                        {
                                            AsyncUtility.InvokeByWorker(
                                                () =>
                                                {
                                                    UserDataManager.QuestNotesClient.EndEventAsync(UserDataManager.UserToken, UserDataManager.UsingCharacter.Id);
                                                }, false);

                                            FailedSync();
                                        }
                                    }
                                    if (UserDataManager.HasWaitingSyncCharacter)
                                    {
                                        var xml = SerializeUtility.Serialize(UserDataManager.CurrentEventInvoker);
                                        UserDataManager.QuestNotesClient.CharacterSendEventPositionAsync(UserDataManager.UserToken, xml);

                                    }
                                }

                            }
                            else
                            {
                                UserDataManager.IsPartyEventNotifier = false;
                            }
                }
            }
            });

        }

        static void client_InviteReceived(object sender, InviteReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(
                () =>
                {
                    // The invite goes ahead only when BlockChecker.CheckFrom returns true for the
                    // sender.
                    if (BlockChecker.CheckFrom(e.characterId))
                    {
                        var character = ServiceDataManager.GetCharacter(e.characterId);

                        UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/bell.mp3", false, 501, 1);


                        NotifyChildWindow notify = new NotifyChildWindow();

                        notify.CharacterData = character;

                        // The notify window is placed at left 300, top 200 on its canvas.
                        Canvas.SetTop(notify, 200);
                        Canvas.SetLeft(notify, 300);

                        notify.ButtonType = NotifyChildWindowButton.OKCancel;
                        notify.NotifyType = NotifyChildWindowType.CharacterInvite;

                        // Storing the event args in Tag lets notifyWindow_Closed read the invite
                        // type later.
                        notify.Tag = e;

                        notify.Closed += notifyWindow_Closed;

                        // A scenario invite does not use the notify window. For another character
                        // it records a "Scenario" navigation request, posts a notice and opens an
                        // invited QuestWindow. The window is passed as UserState, so the scenario
                        // data reaches it through InvokeGetCallback.
                        if (e.inviteType == InviteType.Scenario)
                        {
                            if (character.Id != UserDataManager.UsingCharacter.Id)
                            {
                                character.PlayerCharacter.NavigateRequest = "Scenario";

                                mainView.ChatChildWindow.AddContent(null, character.CharacterBase.Name + "がクエストの参加を募集しています。", SystemColors.System);
                                var window = new QuestWindow();
                                window.IsInvited = true;
                                AsyncUtility.InvokeByWorker(() =>
                                {
                                    UserDataManager.QuestNotesClient.GetCharacterScenarioAsync(UserDataManager.UserToken, e.content, false, window);
                                });
                                WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.None);
                            }
                        }

                        if (e.inviteType == InviteType.Party)
                        {
                            // A party invite while already in a party posts a notice and leaves
                            // the dialog unshown.
                            if (UserDataManager.UsingCharacter.Party != null)
                            {
                                MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, string.Format("{0}からパーティー申請されましたが、既にパーティーに参加しています。", character.Name), SystemColors.System);

                            }
                            else
                            {
                                notify.MessageContent = string.Format("{0}からパーティー申請されました。" + Environment.NewLine + "承諾しますか？", character.Name);
                                WindowManager.ShowFloatbleWindow(notify, WindowPositionHorizontal.None, WindowPositionVertical.None);
                            }
                        }
                        else if (e.inviteType == InviteType.Friend)
                        {
                            notify.MessageContent = string.Format("{0}からフレンド申請されました。" + Environment.NewLine + "承諾しますか？", character.Name);
                            WindowManager.ShowFloatbleWindow(notify, WindowPositionHorizontal.None, WindowPositionVertical.None);
                        }
                        else if (e.inviteType == InviteType.Trade)
                        {
                            notify.MessageContent = string.Format("{0}からトレードを要望されました。" + Environment.NewLine + "承諾しますか？", character.Name);
                            WindowManager.ShowFloatbleWindow(notify, WindowPositionHorizontal.None, WindowPositionVertical.None);
                        }

                    }
                }
            );
        }


        /// <summary>
        /// Acts only when the dialog was confirmed. Party and friend invites are accepted on a
        /// worker thread. A trade invite asks for one more confirmation while the character is in a
        /// scenario, and then opens the trade through acceptInviteTrade.
        /// </summary>
        static void notifyWindow_Closed(object sender, EventArgs e)
        {
            var window = sender as NotifyChildWindow;

            if (window.DialogResult != null)
            {
                if ((bool)window.DialogResult)
                {
                    var tag = window.Tag as InviteReceivedEventArgs;

                    AsyncUtility.InvokeByWorker(() =>
                        {
                            if (tag.inviteType == InviteType.Party)
                            {
                                UserDataManager.QuestNotesClient.CharacterAcceptInviteAsync(UserDataManager.UserToken, window.CharacterData.Id, InviteType.Party);
                            }
                            else if (tag.inviteType == InviteType.Friend)
                            {
                                UserDataManager.QuestNotesClient.CharacterAcceptInviteAsync(UserDataManager.UserToken, window.CharacterData.Id,InviteType.Friend);
                            }
                        });

                    if (tag.inviteType == InviteType.Trade)
                    {
                        if (!string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
                        {
                            var messageWindow = new NotifyChildWindow();
                            messageWindow.NotifyType = NotifyChildWindowType.Info;
                            messageWindow.ButtonType = NotifyChildWindowButton.OKCancel;
                            messageWindow.MessageContent = "トレードしたデータはクエストをキャンセルしても復元しません。トレードを申請しますか？";

                            messageWindow.Closed += (s, e2) =>
                            {
                                if (messageWindow.DialogResult == true)
                                {
                                    acceptInviteTrade(window.CharacterData);
                                }
                            };
                            messageWindow.ShowDialog();
                        }
                        else
                        {
                            acceptInviteTrade(window.CharacterData);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Caches the dropped item and shows it on the map at the given coordinates. When the local
        /// character dropped it, the item is also removed from its inventory and from the item
        /// window.
        /// </summary>
        static void client_DropItemReceived(object sender, DropItemReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
            ServiceDataManager.AddCharacterItem(e.item);
            var location = new Point(e.x, e.y);
            mainView.mapContainer1.ShowObject(e.item, location);
           
            if (e.characterId == UserDataManager.UsingCharacter.Id)
            {
                    var item=UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Where(p => p != null && p.Id == e.item.Id).FirstOrDefault();

                    if (item != null)
                    {
                        UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Remove(item);
                        mainView.ItemWindow.DeleteItem(e.item.Id);
                    }
                }
            });
        }

        /// <summary>
        /// Another character left the board or went offline. The board event notifier first removes
        /// its action items. The new notifier id is then stored. During tactics, a client that just
        /// became notifier resets ReadyTask, requests round data, and either fails a pending sync
        /// or sends the current event position. Outside tactics, NPC default AI is started. Finally
        /// the character is deleted from the board when leaving, or kept and marked offline.
        /// </summary>
        static void client_LogoutCharacterReceived(object sender, LogoutCharacterReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
            if (e.characterId != UserDataManager.UsingCharacter.Id)
            {
                    // IsBoardEventNotifier is read before BoardEventNotifierId is replaced below,
                    // so it reflects the notifier as it was before this notice.
                    if (UserDataManager.IsBoardEventNotifier)
                    {
                        ActionManager.RemoveActionItemListByCharacterId(e.characterId, e.isLeaving);
                    }
                    var notifierChange = UserDataManager.BoardEventNotifierId != e.notifierId;
                    UserDataManager.BoardEventNotifierId = e.notifierId;

                if (mainView.TacticsWindow.Mode != TacticsWindowMode.None)
                {
                    if (ActionUtility.IsAlivePlayer())
                    {
                        if (notifierChange)
                        {
                            if (UserDataManager.IsBoardEventNotifier)
                            {
                                // Gives DemandReaction a new ReadyTask to await while round data
                                // is restored from the request below.
                                ActionManager.ReadyTask = new TaskCompletionSource<bool>();
                                AsyncUtility.InvokeByWorker(
                                    () =>
                                    {
                                        UserDataManager.QuestNotesClient.GetRoundDataAsync(UserDataManager.UserToken);
                                    }, false);

                                if (UserDataManager.IsWaitingSyncEvent && UserDataManager.UsingCharacter.Board.IsInvokedEvent)
                                {
                                    if (UserDataManager.CurrentEventInvoker == null)
                                    {
                                        AsyncUtility.InvokeByWorker(() =>
                                        {
                                            UserDataManager.QuestNotesClient.EndEventAsync(UserDataManager.UserToken, UserDataManager.UsingCharacter.Id);
                                        }, false);

                                        FailedSync();
                                    }
                                    else
                                    {
                                        var xml = SerializeUtility.Serialize(UserDataManager.CurrentEventInvoker);
                                        UserDataManager.QuestNotesClient.CharacterSendEventPositionAsync(UserDataManager.UserToken, xml);

                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    AIBackgroundWorker.StartNPCDefault();
                }


              
                    if (UserDataManager.UsingCharacter.Id != e.characterId)
                    {
                        var character = UserDataManager.UsingCharacter.Board.Character.Where(p => p.Id == e.characterId).FirstOrDefault();
                        if (e.isLeaving)
                        {
                            UserDataManager.UsingCharacter.Board.Character.Remove(character);
                            mainView.mapContainer1.map1.DeleteObject(e.characterId);
                        }
                        else
                        {
                            // Removing and re-adding the same object keeps it on the board, now
                            // offline, and moves it to the end of Board.Character.
                            UserDataManager.UsingCharacter.Board.Character.Remove(character);
                            character.IsLogin = false;
                            UserDataManager.UsingCharacter.Board.Character.Add(character);

                            mainView.mapContainer1.map1.LogoutCharacter(e.characterId);
                        }
                    }

                }
            });
        }

        static void client_LoginCharacterReceived(object sender, LoginCharacterReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
                // Equipped items and passive skills are cached first, so later lookups for the new
                // character resolve them.
                if (e.character.EquippedItemsForLoading != null)
                {
                    foreach (var item in e.character.EquippedItemsForLoading)
                    {
                        ServiceDataManager.AddCharacterItem(item);
                    }
                }
                if (e.character.PassiveSkillsForLoading != null)
                {
                    foreach (var item in e.character.PassiveSkillsForLoading)
                    {
                        ServiceDataManager.AddCharacterSkill(item);
            }
                }

                if (e.character.Id != UserDataManager.UsingCharacter.Id)
                {
                    // A returning party member is marked online and announced. The skip toggle is
                    // cleared, and SendPartySyncEventPosition may send it the running event's
                    // position.
                    if (UserDataManager.UsingCharacter.Party != null && UserDataManager.UsingCharacter.Party.Character.Where(p => p.Id == e.character.Id).FirstOrDefault() != null)
                        {
                            var tempCharacter = UserDataManager.UsingCharacter.Party.Character.Where(p => p.Id == e.character.Id).FirstOrDefault();
                            if (tempCharacter != null)
                            {
                                tempCharacter.IsLogin = true;

                            }

                            if (mainView != null)
                            {
                                mainView.ChatChildWindow.AddContent("", e.character.Name + " がログインしました。", SystemColors.System);
                        mainView.utilityButtonMenu.buttonSkip.IsChecked = false;

                            }
                            SendPartySyncEventPosition(e.character.Id);
                        }

                    // Any older entry for this id is replaced, so the board list holds one copy
                    // per character.
                    if (UserDataManager.UsingCharacter.Board != null)
                    {
                        var tempCharacter = UserDataManager.UsingCharacter.Board.Character.Where(p => p.Id == e.character.Id).FirstOrDefault();
                        if (tempCharacter != null)
                        {
                            UserDataManager.UsingCharacter.Board.Character.Remove(tempCharacter);

                        }
                        UserDataManager.UsingCharacter.Board.Character.Add(e.character);
                    }
                    ServiceDataManager.AddCharacter(e.character, null);

                    if (!e.character.IsPartyMember)
                    {
                        var control = UserDataManager.GetBoardObject(e.character.Id);
                        if (control != null)
                        {
                            control.ResetFollowing();
                        }
                    }
                    // Shows the cached instance from ServiceDataManager on the map and gives the
                    // character an action item.
                    mainView.mapContainer1.ShowObject(ServiceDataManager.GetCharacter(e.character.Id));
                    ActionManager.AddActionItemAsync(e.character.Id, true);
                }
            }
            );
        }

        /// <summary>
        /// Adds the new class to the local character and appends a ClassStatusControl for it to the
        /// character window. The control takes its level-up visibility from the window's
        /// VisibleChangeStatus.
        /// </summary>
        static void client_CharacterGotClassReceived(object sender, CharacterGotClassReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(
                () =>
                {
                    if (e.characterClass != null)
                    {
                        mainView.ChatChildWindow.AddContent("", e.characterClass.Class.Name + "になりました。", SystemColors.System);
                        UserDataManager.UsingCharacter.CharacterBase.CharacterClass.Add(e.characterClass);

                        var classStatus = new ClassStatusControl();
                        classStatus.CharacterClass = e.characterClass;
                        classStatus.VisiblityLevelUp = mainView.CharacterWindow.VisibleChangeStatus;

                        mainView.CharacterWindow.stackPanelClass.Children.Add(classStatus);
                    }
                });
        }

        /// <summary>
        /// Swaps in the new board object. It gets the character's id and keeps the old object's
        /// ObjectType, and the board control is pointed at it.
        /// </summary>
        static void client_CharacterChangedBoardObjectReceived(object sender, CharacterChangedBoardObjectReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
                    var tempCharacter=ServiceDataManager.GetCharacter(e.characterId);

            if (tempCharacter != null)
            {
                        var oldBoardObject = tempCharacter.BoardObject;
                        tempCharacter.BoardObject = e.boardObject;
                        tempCharacter.BoardObject.Id = tempCharacter.Id;
                        e.boardObject.ObjectType = oldBoardObject.ObjectType;
                        
                        var control = UserDataManager.GetBoardObject(tempCharacter.Id);
                        control.ObjectData = e.boardObject;
                    }
            });
        }
        /// <summary>
        /// The event definition arrives as XML and is deserialized into EventData. The new invoker
        /// is linked to the running invoker as ParentInvoker and either runs through Overrun or,
        /// with no parent, loads on its own.
        /// </summary>
        static void client_InvokeEventDataReceived(object sender, InvokeEventDataReceivedEventArgs e)
        {
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
                WindowManager.CloseAllWindow(WindowManager.Unimportant);
                var parent = UserDataManager.CurrentEventInvoker;
                var eventData= SerializeUtility.Deserialize<EventData>(e.eventData);
            
               var eventInvoker = new EventInvoker(eventData);
               eventInvoker.ParentInvoker = parent;
               eventInvoker.CharacterIdInvoke = e.characterIdInvoke;
               eventInvoker.Argument = e.argument;
               eventInvoker.ReturnValueVariableId = e.returnValue;

               if (parent != null)
               {
                   parent.Overrun(eventInvoker);
               }
               else
               {
                    eventInvoker.LoadEvent(true);
               }
            }
            );
        }

        void OverrideEvent(EventInvoker eventInvoker)
        {
          

        }

        /// <summary>
        /// Action and Reaction notices mark that the character has chosen one. Any other type
        /// carries a navigation request: an empty value clears it, and otherwise a leading "%" is
        /// removed and the target coordinates are stored. Only this last branch refreshes the board
        /// object.
        /// </summary>
        static void client_NotifyCharacterActionReceived(object sender, NotifyCharacterActionReceivedEventArgs e)
        {
           
            AsyncUtility.DispatcherBeginInvokeAsync(()=>{
            var character = ServiceDataManager.GetCharacter(e.characterId);
            if (character != null)
            {
                if (e.type== questnotesWebSite.ServiceReference1.BoardActionType.Action)
                {
                    character.IsSetAction = true;
                }
                else if (e.type == questnotesWebSite.ServiceReference1.BoardActionType.Reaction)
                {
                    character.IsSetReaction = true;
                }
                else
                {
                    if (string.IsNullOrEmpty(e.value))
                    {
                        character.PlayerCharacter.NavigateRequest = null;
                    }
                    else
                    {
                        if (e.value.StartsWith("%"))
                        {
                            character.PlayerCharacter.NavigateRequest = e.value.Remove(0,1);
                        }
                        else
                        {
                            character.PlayerCharacter.NavigateRequest = e.value;
                        }
                        character.PlayerCharacter.NavigateRequestLocationX = e.x;
                        character.PlayerCharacter.NavigateRequestLocationY = e.y;
                    }
                    var control = UserDataManager.GetBoardObject(character.Id);
                    if (control != null)
                    {
                        control.Refresh(true);
                                             
                    }
                }
            }
            });
        }

        #endregion
    }
}
