/*
 * Runs a scenario event's command list one command at a time for the current character. Foreground
 * invokers become UserDataManager.CurrentEventInvoker and disable the board while they run; proxy
 * and background invokers run on the thread pool and are tracked by EventManager. LoadEvent finds
 * the EventData in one of several places: a parent's child events, the scenario or board event
 * lists, or an XML download. Start then drives StartAsync, which advances Index after each command
 * until the list runs out or a command fails. A child invoker linked through ParentInvoker can
 * share its parent's variables, write a return value back and restart the parent. OnEnded
 * completes the task that LoadEvent returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using QuestNotesCommon.Interface;
using QuestNotesCommon.Utility;
using questnotesWebSite.Command;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Data {

    /// <summary>
    /// Manager for Invoke Event。
    /// </summary>
    public class EventInvoker {
        EventProcessMode eventProcessMode;

        /// <summary>
        /// The using character's own id always counts. Otherwise the party must contain a member
        /// whose Id or PrivateId matches and whose IsPartyMember is set. Board and Party invokers
        /// then also need this client to be the party event notifier; Personal invokers accept any
        /// such member. Example: a Board invoker finds the member but IsPartyEventNotifier is
        /// false, so the result is false.
        /// </summary>
        public bool IsOwnOrPartyMember(string characterId) {
            if (UserDataManager.UsingCharacter.Id == characterId) return true;
            if (UserDataManager.UsingCharacter.Party != null) {
                var cha = UserDataManager.UsingCharacter.Party.Character.Where(p => (p.Id == characterId || p.PrivateId == characterId) && p.IsPartyMember).FirstOrDefault();
                if (cha != null) {
                    if (InvokerType == EventInvokerType.Board && UserDataManager.IsPartyEventNotifier) return true;
                    if (InvokerType == EventInvokerType.Party && UserDataManager.IsPartyEventNotifier) return true;
                    if (InvokerType == EventInvokerType.Personal) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With no logged-in user nothing is notified. A command whose
        /// ReplacedServiceNotifierCharacterId is the using character is always notified. Otherwise
        /// the invoker type decides: Board needs the board-notifier role, and Party needs the
        /// party-notifier role or no party at all. Personal is always notified. Example: a Party
        /// invoker for a character without a party returns true.
        /// </summary>
        public bool IsNeedNotify(BaseCommand command) {
            if (UserDataManager.User == null) return false;
            if (command.ReplacedServiceNotifierCharacterId == UserDataManager.UsingCharacter.Id) return true;
            if (InvokerType == EventInvokerType.Board && UserDataManager.IsBoardEventNotifier) return true;
            if (InvokerType == EventInvokerType.Party && UserDataManager.IsPartyEventNotifier) return true;
            if (InvokerType == EventInvokerType.Party && UserDataManager.UsingCharacter.Party == null) return true;
            if (InvokerType == EventInvokerType.Personal) return true;
            return false;
        }

        /// <summary>
        /// Get or set EventProcessMode。
        /// </summary>
        public EventProcessMode EventProcessMode {
            get {
                // Board invokers always run in Auto mode. Every other type reads the mode live
                // from the main view's utility menu on each access, so the getter never returns a
                // value that was stored through the setter.
                if (InvokerType == EventInvokerType.Board) return EventProcessMode.Auto;
                return MainPage.GetMainViewControl().utilityButtonMenu.GetEventProcessMode();
            }
            set {
                // The assignment climbs the whole ParentInvoker chain recursively, so every
                // ancestor is told too. The current command is notified only when this invoker
                // owns the foreground.
                eventProcessMode = value;
                if (ParentInvoker != null) {
                    ParentInvoker.EventProcessMode = value;
                }
                if (this == UserDataManager.CurrentEventInvoker && CurrentCommandData != null) CurrentCommandData.OnChangedProcessMode();
            }
        }

        /// <summary>
        /// Get or set local variables。
        /// </summary>
        public ObservableCollection<LocalVariable> LocalVariables { get; set; }

        /// <summary>
        /// Get variable managers。
        /// </summary>
        [XmlIgnore]
        public VariableManager<LocalVariable> VariableManager {
            get {
                // Child events delegate to the parent, recursively up to the first invoker that is
                // not a child, so the whole chain reads and writes one set of variables. Otherwise
                // the manager is created lazily on first access, over the LocalVariables
                // collection held at that moment.
                if (IsChildEvent) return ParentInvoker.VariableManager;
                if (variableManager == null) {
                    variableManager = new VariableManager<LocalVariable>();
                    variableManager.VariableSource = LocalVariables;
                }
                return variableManager;
            }
        }
        VariableManager<LocalVariable> variableManager;

        /// <summary>
        /// During event calling running。occur when performed event was completed。
        /// </summary>
        public event EventHandler Ended;

        /// <summary>
        /// Occur when event is over and execute。
        /// </summary>
        /// <param name="e">for RoutedEventargs on WPF</param>
        /// <param name="result">Whether successed？</param>
        protected virtual void OnEnded(RoutedEventArgs e, bool result) {
            // The board is re-enabled only by a top-level foreground invoker, because LoadEvent
            // and StartAsync disabled it.
            if (ParentInvoker == null &&  MainPage.GetMainViewControl() != null && !IsBackground && !IsProxy) {
                MainPage.GetMainViewControl().IsEnableBoard = true;
            }

            // Ended is raised only on success. Cancel passes false, so subscribers hear nothing
            // about cancelled runs.
            if ((Ended != null) && (result)) {
                this.Ended(this, e);
            }
            // Releasing the foreground slot lets the next waiting event claim it in StartAsync.
            if (UserDataManager.CurrentEventInvoker == this) UserDataManager.CurrentEventInvoker = null;
            // This branch treats the event as finished overall in two cases: there is no parent,
            // or the parent has a different invoker type and this one is not Personal. Example: a
            // Personal child of a Board parent takes the else branch and hands control back to the
            // parent. A Board child of a Party parent is treated as top-level.
            if (ParentInvoker == null || (ParentInvoker.InvokerType != this.InvokerType && this.InvokerType != EventInvokerType.Personal)) {
                if (!IsBackground && !IsProxy) {
                    // Queued call-next ids belong to the event that just finished, so they are
                    // dropped here.
                    UserDataManager.CallNextCommandIdDictionary.Clear();
                    // On a worker thread, the board flag is checked first, then the party flag.
                    // Whichever is set gets cleared, and the service is told the event ended only
                    // if this client holds the matching notifier role. Personal invokers during a
                    // tactics round report under ActorCharacterId. Otherwise a player character
                    // with an event position reports under its own id.
                    AsyncUtility.InvokeByWorker(() => {
                        if (UserDataManager.UsingCharacter != null) {
                            if (UserDataManager.UsingCharacter.Board != null && UserDataManager.UsingCharacter.Board.IsInvokedEvent) {
                                UserDataManager.UsingCharacter.Board.IsInvokedEvent = false;
                                if (UserDataManager.IsBoardEventNotifier) {
                                    UserDataManager.QuestNotesClient.EndEventAsync(UserDataManager.UserToken, UserDataManager.UsingCharacter.Id);
                                }
                            } else if (UserDataManager.UsingCharacter.Party != null && UserDataManager.UsingCharacter.Party.IsInvokedEvent) { 
                                UserDataManager.UsingCharacter.Party.IsInvokedEvent = false;
                                if (UserDataManager.IsPartyEventNotifier) {
                                    UserDataManager.QuestNotesClient.EndEventAsync(UserDataManager.UserToken, UserDataManager.UsingCharacter.Id);
                                }
                            } else if (MainPage.GetMainViewControl().TacticsWindow.Round != 0 && InvokerType == EventInvokerType.Personal) {
                                UserDataManager.QuestNotesClient.EndEventAsync(UserDataManager.UserToken, ActorCharacterId);
                            }else if(UserDataManager.UsingCharacter.PlayerCharacter.EventPosition != null) {
                                UserDataManager.QuestNotesClient.EndEventAsync(UserDataManager.UserToken, UserDataManager.UsingCharacter.Id);
                            }
                        }
                    }, true);
                } else {
                    // This pairs with AddBackgroundEventInvoker in LoadEventAsync.
                    EventManager.RemoveBackgroundEventInvoker(this);
                }
            } else {
                // The return value is copied into the parent's variable only when both the
                // variable id and the value are non-empty.
                if (!string.IsNullOrEmpty(ReturnValueVariableId) && !string.IsNullOrEmpty(ReturnValue)) {
                    ParentInvoker.VariableManager.SetVariableData(ReturnValueVariableId, ReturnValue, false);
                }
                // The parent is restarted only if it is not waiting on a task source of its
                // current command.
                if(ParentInvoker.CurrentCommandData == null || ParentInvoker.CurrentCommandData.TaskSource == null) ParentInvoker.StartAsync();
            }
            // TrySetResult completes the task that LoadEvent returned. Because it is a Try call, a
            // second OnEnded, such as a Cancel after a normal end, does not throw.
            eventTask.TrySetResult(result);
        }

        /// <summary>
        /// Serialization skip for whether character of own or not。for inheriting event。
        /// </summary>
        [XmlIgnore]
        public bool IsProxy {
            get {
                // ActorCharacterId falls back to the using character's id when empty, so an
                // invoker with no actor set is never a proxy.
                if (UserDataManager.UsingCharacter == null) return true;
                return this.ActorCharacterId != UserDataManager.UsingCharacter.Id;
            }
        }

        /// <summary>
        /// Serialization skip for ProxyCharacterId。
        /// </summary>
        [XmlIgnore]
        public string ActorCharacterId {
            get {
                // An empty actor id means the event acts for the using character.
                if (string.IsNullOrEmpty(this.actorCharacterId)) {
                    return UserDataManager.UsingCharacter.Id;
                }
                else return this.actorCharacterId;
            }
            set {
                this.actorCharacterId = value;
            }
        }

        string actorCharacterId = "";

        /// <summary>
        /// Serialization skip for EventData。
        /// </summary>
        [XmlIgnore]
        public EventData EventData {
            get { return this.eventData; }
            set {
                this.eventData = value ;
                }
        }
        EventData eventData;

        /// <summary>
        /// Serialization skip for current command data。
        /// </summary>
        [XmlIgnore]
        public ICommandData CurrentCommandData {
            get {
                // CurrentCommandData is null whenever Index falls outside the command list, and
                // StartAsync's loop uses that to detect the end. This is why Break and Continue
                // move Index to the list length.
                if (this.EventData != null && this.Index >= 0 && this.EventData.CommandList.Count > this.Index) {
                    return this.EventData.CommandList[this.Index];
                }
                else {
                    return null;
                }
            }
        }

        bool isChildEvent;

        /// <summary>
        ///  Set as child event or not True if it is child event。
        /// </summary>
        public bool IsChildEvent {
            get { return this.isChildEvent; }
            set { this.isChildEvent = value; }
        }

        /// <summary>
        /// Get or Set Argument。
        /// </summary>
        public string Argument { get; set; }

        /// <summary>
        /// Get or set returnValueVariableId。
        /// </summary>
        public string ReturnValueVariableId { get; set; }

        /// <summary>
        /// Get or set ReturnValue。
        /// </summary>
        public string ReturnValue { get; set; }

        /// <summary>
        /// Get or Set ParentInvoker。
        /// </summary>
        public EventInvoker ParentInvoker { get; set; }

        /// <summary>
        /// Get or set Index。
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Get or Set Scenario Id。
        /// </summary>
        public string ScenarioId { get; set; }

        /// <summary>
        /// Get or Set key。
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Get or Set CharacterIdInvoke。
        /// </summary>
        public string CharacterIdInvoke { get; set; }

        /// <summary>
        /// Get or Set EvemtInvokerType。
        /// </summary>
        public EventInvokerType InvokerType { get; set; }

        /// <summary>
        /// Get or Set EventIdOrUrl。
        /// </summary>
        public string EventIdOrUrl { get; set; }

        /// <summary>
        /// Run Event of data set。
        /// </summary>
        /// <param name="eventData">Event of data to occur</param>
        /// <param name="id">ScenarioId of data to occur</param>
        /// <param name="key">ScenarioData of Scenario key to occur</param>
        public EventInvoker(EventData eventData, string id, string key)
            : this("", id, key) {
            // Chains to the (url, id, key) constructor with an empty id. The data is cloned, so
            // running commands do not change the caller's EventData.
            this.EventData = eventData.Clone();
        }

        /// <summary>
        /// Run Event of data set。
        /// </summary>
        /// <param name="eventData">Event of data</param>
        public EventInvoker(EventData eventData)
            : this("") {
            // Chains to the single-string constructor with an empty id, which fills the scenario
            // fields only when scenario data is loaded.
            this.EventData = eventData.Clone();
        }

        /// <summary>
        /// Run of event row declaration of inheritances。
        /// </summary>
        /// <param name=" eventIdOrUrl">Event ID to execute</param>
        /// <param name="baseinvoker">Event Invoker for inheriting of base</param>
        public EventInvoker(string eventIdOrUrl, EventInvoker baseinvoker) : this(eventIdOrUrl, baseinvoker.ScenarioId, baseinvoker.Key) {
            // The base constructor first sets Personal type and the using character. These lines
            // then override those values with the base invoker's. Setting ParentInvoker lets
            // LoadEventAsync look this id up among the parent's child events.
            this.CharacterIdInvoke = baseinvoker.CharacterIdInvoke;
            this.ParentInvoker = baseinvoker;
            this.InvokerType = baseinvoker.InvokerType;
            this.IsBackground = baseinvoker.IsBackground;
            this.ActorCharacterId = baseinvoker.ActorCharacterId;
            this.ReturnValueVariableId = baseinvoker.ReturnValueVariableId;
            this.Argument = baseinvoker.Argument;

        }

        /// <summary>
        /// Run of event row declaration from common event。
        /// </summary>
        /// <param name="eventId">Event ID to execute</param>
        public EventInvoker(string eventId)
            : this() {
            // Without loaded scenario data every field stays at its default. When the character
            // scenario is not cached, ScenarioId and Key are filled later by
            // loadCharacterScenario, after this constructor has returned.
            if (UserDataManager.ScenarioData != null) {
                var cs = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
                this.EventIdOrUrl = eventId;
                this.CharacterIdInvoke = UserDataManager.UsingCharacter.Id;
                this.InvokerType = EventInvokerType.Personal;
                this.Index = 0;
                if (cs == null) {
                    loadCharacterScenario(UserDataManager.ScenarioData.Id);
                } else {
                    this.ScenarioId = cs.Scenario.Id;
                    this.Key = cs.Scenario.Password;
                }
            }
        }

        public void TrySetResultCurrentTask(bool value) {
            // Completing the current command's task source resumes anything awaiting it, such as
            // another invoker's LoadEventAsync. The Try form tolerates a source that has already
            // completed.
            if (CurrentCommandData != null && CurrentCommandData.TaskSource != null) {
                CurrentCommandData.TaskSource.TrySetResult(value);
            }
        }

        /// <summary>
        /// Event Invoker発動は、各ユーザーのイベントデータ作成時に利用します。
        /// </summary>
        /// <param name="url">Event URL ID to invoke</param>
        /// <param name="id">Scenario ID made event ID</param>
        /// <param name="key">Scenario Key made event ID</param>
        public EventInvoker(string url, string id, string key)
            : this() {
            this.EventIdOrUrl = url;
            this.CharacterIdInvoke = UserDataManager.UsingCharacter.Id;
            this.InvokerType = EventInvokerType.Personal;
            this.ScenarioId = id;
            this.Key = key;
            this.Index = 0;
            // ScenarioId and Key come from the arguments. The service is queried only when the
            // character scenario is not cached, and the fetched values then replace the arguments.
            var cs = UserDataManager.GetCharacterScenario(id);
            if (cs == null) {
                loadCharacterScenario(id);
            }
        }

        async void loadCharacterScenario(string id) {
            // Being async void, this cannot be awaited. The fields change only when the response
            // carries a Scenario; otherwise they keep their earlier values.
            CharacterScenario cs = await UserDataManager.QuestNotesClient.GetCharacterScenarioTaskAsync(UserDataManager.UserToken, id);
            if (cs != null && cs.Scenario != null) {
                this.ScenarioId = cs.Scenario.Id;
                this.Key = cs.Scenario.Password;
            }
        }

        /// <summary>
        /// Every other constructor chains down to this one. It creates the variable collection and
        /// the completion source whose task LoadEvent hands out.
        /// </summary>
        public EventInvoker() {
            LocalVariables = new ObservableCollection<LocalVariable>();
            eventTask = new TaskCompletionSource<bool>();
        }

        /// <summary>
        /// Execute Event load。
        /// </summary>
        /// <returns>Whether successed or not</returns>
        public Task<bool> LoadEvent(bool isActive = true) {
            // The load starts without being awaited. The returned task completes only when OnEnded
            // runs for this invoker.
            if (!this.IsProxy && !this.IsBackground) {
                MainPage.GetMainViewControl().IsEnableBoard = false;
            }
            this.LoadEventAsync(isActive);
            return eventTask.Task;
        }

        async void LoadEventAsync(bool isActive) {
            bool ret = false;
            if (!this.IsBackground && !this.IsProxy) {
                // A passive load (isActive false) never takes over a running foreground event; it
                // only goes on to resolve data.
                if (UserDataManager.CurrentEventInvoker != null && isActive == false) {
                } else if (UserDataManager.CurrentEventInvoker != null && UserDataManager.CurrentEventInvoker != this.ParentInvoker
                    && UserDataManager.CurrentEventInvoker.CurrentCommandData != null
                    && !(UserDataManager.CurrentEventInvoker.CurrentCommandData is MoveCommand)
                    && UserDataManager.CurrentEventInvoker.CurrentCommandData.TaskSource != null
                    ) {
                    // Another invoker is in the middle of a command other than MoveCommand. This
                    // one takes the foreground slot but waits for that command's task source.
                    // awaitEventInvoker records the other invoker so Break can reach it. A false
                    // result cancels this event.
                    var task = UserDataManager.CurrentEventInvoker.CurrentCommandData.TaskSource.Task;
                    awaitEventInvoker = UserDataManager.CurrentEventInvoker;
                    UserDataManager.CurrentEventInvoker = this;
                    ret = await task;
                    awaitEventInvoker = null;
                    if (!ret) {
                        this.Cancel();
                        return;
                    }
                } else UserDataManager.CurrentEventInvoker = this;
            }
            else {
                // Proxy and background invokers never touch the foreground slot.
                EventManager.AddBackgroundEventInvoker(this);
            }
            // A parent without data is loaded passively, so its child events exist for the lookup
            // below.
            if (this.ParentInvoker != null && this.ParentInvoker.EventData == null) {
                ParentInvoker.LoadEvent(false);
            }
            // With neither an id nor data, StartAsync finds no current command and ends the event
            // at once with success.
            if (string.IsNullOrEmpty(this.EventIdOrUrl) && this.EventData == null) {
                if (UserDataManager.CurrentEventInvoker == this) {
                    this.Start();
                }
            }
            // Data supplied by a constructor starts immediately.
            if (this.EventData != null) this.Start();

            if (this.ParentInvoker != null && ParentInvoker.EventData != null) {
                // A match among the parent's child events makes this a child invoker, so it shares
                // the parent's variables.
                var ce = ParentInvoker.EventData.ChildEvent.Where(p => p.Id == this.EventIdOrUrl).FirstOrDefault();
                if (ce != null) {
                    this.IsChildEvent = true;
                    this.EventData = ce.Clone();
                    this.Start();
                }
            }

            if (this.EventData == null) {
                // An id beginning with "http" is downloaded. Any other id is searched for only
                // when this invoker belongs to the loaded scenario.
                if (EventIdOrUrl.StartsWith("http")) {
                    this.loadEvenFromWebAsync();
                } else if (UserDataManager.ScenarioData.Id == this.ScenarioId) {
                    this.loadEventFromScenario();
                    // If the lookup found nothing, EventData stays null and Start ends the event
                    // immediately.
                    this.Start();
                }
            }
        }

        private void Start() {
            // Proxy and background runs go to the thread pool. Foreground runs go through
            // AsyncUtility.InvokeHandlingError.
            if (IsProxy || IsBackground) {
                StartAsyncBackground();
            }
            else AsyncUtility.InvokeHandlingError(StartAsync);
        }

        private void StartAsyncBackground() {
            // StartAsync is async void, so the started task finishes at StartAsync's first await,
            // not when the event ends.
            Task.Factory.StartNew(() => {
                StartAsync();
            });
        }

        async void StartAsync() {
            // The outer loop always breaks after one pass, so it acts as a single guarded step. A
            // foreground invoker that is not current returns without running anything.
            while (true) {
                if (this.IsProxy || this.IsBackground || UserDataManager.CurrentEventInvoker == this) {
                    bool result = true;
                    while (this.CurrentCommandData != null) {
                        if (!this.IsBackground) {
                            // Waiting previous event。
                            if (UserDataManager.CurrentEventInvoker != null && UserDataManager.CurrentEventInvoker != this) {
                                // A foreground run first waits for the whole current event to
                                // finish, and cancels itself if that event failed. It then claims
                                // the slot and disables the board before each command.
                                bool ret = await UserDataManager.CurrentEventInvoker.eventTask.Task;
                                if (!ret) {
                                    this.Cancel();
                                    return;
                                }
                            }
                            UserDataManager.CurrentEventInvoker = this;
                            MainPage.GetMainViewControl().IsEnableBoard = false;
                        }
                        // Indexing is safe here because a non-null CurrentCommandData guarantees
                        // Index is in range.
                        var command = this.EventData.CommandList[this.Index];
                        // A disallowed command is skipped. Index still advances, and result keeps
                        // its previous value.
                        if (!isAllowInvoke(command)) {
                        } else {
                            Task<bool> task = null;
                            // && binds tighter than ||, so the test reads: background, or proxy,
                            // or (no user operation required and mode is Skip). Example: in Skip
                            // mode a plain foreground command runs through InvokeAsBackground,
                            // while an ICommandRequireOperation still runs through Invoke.
                            if (this.IsBackground || this.IsProxy || !(command is ICommandRequireOperation) && this.EventProcessMode == EventProcessMode.Skip) {
                                task = AsyncUtility.InvokeHandlingError(() => {
                                    return command.InvokeAsBackground(this);
                                });
                            } else {
                                task = AsyncUtility.InvokeHandlingError(() => {
                                    return command.Invoke(this);
                                });
                                // Any queued call-next id is delivered after the command has
                                // started but before it is awaited.
                                CallNextIfExistQue();
                            }
                            if (task != null) result = await task;
                        }

                        // isReturn is set by Cancel and Overrun, which call OnEnded themselves, so
                        // the method returns here to avoid ending twice. A false result stops the
                        // remaining commands.
                        this.Index = this.Index + 1;
                        if (isReturn) {
                            return;
                        }
                        else if (!result) break;
                    }
                    // Reached when the command list runs out or the loop breaks.
                    this.OnEnded(new RoutedEventArgs(), true);
                }
                break;
            }
        }

        void CallNextIfExistQue() {
            // This runs only for foreground invokers. An id queued for the current command is
            // passed to CallNext and then removed, so each queued id is used once.
            if (CurrentCommandData != null) {
                if (!string.IsNullOrEmpty(CurrentCommandData.Id)) {
                    if (!this.IsBackground && !this.IsProxy) {
                        if (UserDataManager.CallNextCommandIdDictionary.ContainsKey(CurrentCommandData.Id)) {
                            CurrentCommandData.CallNext(UserDataManager.CallNextCommandIdDictionary[CurrentCommandData.Id]);
                            UserDataManager.CallNextCommandIdDictionary.Remove(CurrentCommandData.Id);
                        }
                    }
                }
            }
        }

        void loadEventFromScenario() {
            EventData ed;
            // There are three id forms. "common:X" searches the scenario's event list, and a plain
            // id searches the board's. "a@b@c" is a path: the first segment is a scenario event
            // (with the common: prefix) or a board event, and each later segment is a child of the
            // previous match. Example: "common:A@B" selects child B of scenario event A.
            if (EventIdOrUrl.StartsWith("common:")) {
                ed = UserDataManager.ScenarioData.EventList.Where(p => p.Id == EventIdOrUrl.Replace("common:", "")).FirstOrDefault();
                if (ed != null) {
                    this.EventData = ed.Clone();
                }
            }
            else if (EventIdOrUrl.Contains("@")) {
                var ss = EventIdOrUrl.Split('@');
                EventData cd = null;
                foreach (var item in ss) {
                    if (cd == null) {
                        if (item.StartsWith("common:")) 
                            cd = UserDataManager.ScenarioData.EventList.Where(p => p.Id == item.Replace("common:", "")).FirstOrDefault();
                        else 
                            cd = UserDataManager.BoardData.EventList.Where(p => p.Id == item).FirstOrDefault();
                    }
                    else  
                        cd = cd.ChildEvent.Where(p => p.Id == item).FirstOrDefault();
                }
                if (cd != null) {
                    this.EventData = cd.Clone();
                }
            }
            else {
                ed = UserDataManager.BoardData.EventList.Where(p => p.Id == EventIdOrUrl).FirstOrDefault();
                if (ed != null) {
                    this.EventData = ed.Clone();
                }
            }
        }

        async void loadEvenFromWebAsync() {
            WebClient wc = new WebClient();
            // The XML is deserialized into EventData. Start runs even if deserialization yields
            // null, in which case the event ends at once.
            var res = await wc.DownloadStringTaskAsync(EventIdOrUrl);
            var ed = SerializeUtility.Deserialize<EventData>(res);
            if (ed != null) {
                this.EventData = ed.Clone();
            }
            Start();
        }

        /// <summary>
        /// After branching, forcibly move to the next command。
        /// </summary>
        public void Continue() {
            // Setting Index to the list length makes CurrentCommandData null, so StartAsync stops
            // after the running command and ends the event normally.
            Index = this.EventData.CommandList.Count;
            var data = this.CurrentCommandData;
            if (data != null) {
                data.Break();
            }
        }

        /// <summary>
        /// Cancel process。Using after branching command or something。
        /// </summary>
        public void Cancel() {
            // isReturn keeps StartAsync from ending a second time. Ending with false skips Ended
            // and completes the task with false, so invokers awaiting it cancel in turn.
            isReturn = true;
            this.Break();
            OnEnded(new RoutedEventArgs(), false);
        }

        public async void Overrun(EventInvoker invoker) {
            // This event stops, the other invoker runs in its place, and its result becomes this
            // event's result, so callers awaiting this task get the replacement's outcome.
            this.isReturn = true;
            this.Break();
            bool result = await invoker.LoadEvent();
            this.OnEnded(new RoutedEventArgs(), result);
        }

        /// <summary>
        /// Break off event。
        /// </summary>
        public void Break() {
            // The command is captured before Index moves, because afterwards CurrentCommandData is
            // null. Every ancestor's Index is pushed to its end so their loops stop too. The break
            // then reaches the running command and any invoker this one was waiting on.
            var command = this.CurrentCommandData;
            EventInvoker invoker = this;
            while (invoker != null) {
                if (invoker.EventData != null) {
                    invoker.Index = invoker.EventData.CommandList.Count;
                }
                invoker = invoker.ParentInvoker;
            }
            if (UserDataManager.CurrentEventInvoker == this) {
                UserDataManager.CurrentEventInvoker = null;
            }
            if (command != null) {
                command.Break();
            }
            if (awaitEventInvoker != null) {
                awaitEventInvoker.Break();
            }
        }

        /// <summary>
        /// Set only by Cancel and Overrun.
        /// </summary>
        bool isReturn = false;
        [XmlIgnore]
        public bool IsBackground { get; set; }
        /// <summary>
        /// Created in the base constructor and completed once, in OnEnded.
        /// </summary>
        TaskCompletionSource<bool> eventTask;
        [XmlIgnore]
        EventInvoker awaitEventInvoker;

        /// <summary>
        /// Whether the command may be invoked by this invoker or not。
        /// </summary>
        bool isAllowInvoke(BaseCommand command ) {
            // When the character scenario's MasterId equals the fixed master id, every command is
            // allowed. Otherwise the command's invoke type decides. OwnWithQuest needs this
            // scenario to be the loaded one and the player to have a current scenario. Own needs
            // only the first condition. Compact needs the tactics window mode to be None. None
            // always passes, and any other type is refused.
            var cs = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            if (cs != null && cs.Scenario.MasterId == "questnotes") return true;

            return (command.CommandInvokerType == CommandInvokeType.OwnWithQuest && this.IsOwnScenarioEventInvoker() && !string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId)) ||
                (command.CommandInvokerType == CommandInvokeType.Own && this.IsOwnScenarioEventInvoker()) ||
                (command.CommandInvokerType == CommandInvokeType.Compact && MainPage.GetMainViewControl().TacticsWindow.Mode == questnotesWebSite.Window.TacticsWindowMode.None) ||
                command.CommandInvokerType == CommandInvokeType.None;
        }

        /// <summary>
        /// Whether it is own ScenarioEvent or not。
        /// </summary>
        public bool IsOwnScenarioEventInvoker() {
            // ScenarioId can still be empty while loadCharacterScenario is pending. In that case
            // this returns false unless the loaded scenario's id is also empty.
            if (this.ScenarioId == UserDataManager.ScenarioData.Id)
                return true;
            else
                return false;
        }
    }
}
