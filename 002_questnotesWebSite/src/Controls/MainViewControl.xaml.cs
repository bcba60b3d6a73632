/*
 * Hosts the game's main view: it builds the child windows, hooks the service's join callback and
 * walks the player from choosing a board to playing on it. Navigate resets the view and picks a
 * loader by the shape of the id; SetBoardView then sends the join request, and
 * QuestNotesClient_CharacterJoinCompleted fills the map with characters, items and rooms. After
 * that, initializeBoard, LoadEvent and StartMapEventAsync run in that order, and restoreRound runs
 * last when a battle round is in progress. Most of the shared state lives in the static
 * UserDataManager, and AsyncUtility.TaskLoadMainView is replaced on each Navigate and completed
 * when a board finishes loading or fails to load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;
using System.Threading.Tasks;
using System.Xml.Linq;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Command;
using questnotesWebSite.Interface;
using SystemColors = questnotesWebSite.Enums.SystemColors;

namespace questnotesWebSite.Controls
{
	public partial class MainViewControl : UserControl
	{
        /// <summary>
        /// One popup is reused for every character detail view; the constructor sets its child to a
        /// CharacterTagControl, and ShowDetailPop casts it back to that type.
        /// </summary>
        private Popup detailPop = new Popup();
        /// <summary>
        /// Used only as a timer: ShowDetailPop restarts it, and its Completed handler closes the
        /// detail popup. The constructor replaces this instance before hooking Completed.
        /// </summary>
        private Storyboard storyboardChangeVisible = new Storyboard();

        public SystemMessageControl SystemMessageControl { get; set; }
        /// <summary>
        /// The child windows are created before InitializeComponent, and every use of a named XAML
        /// element comes after it.
        /// </summary>
        public MainViewControl()
        {
            this.SystemMessageControl = new SystemMessageControl();
            ConfigWindow = new ConfigChildWindow();
            SystemWindow = new SystemChildWindow();
            TacticsWindow = new TacticsChildWindow();
            CharacterWindow = new CharacterChildWindow();
            SkillWindow = new SkillChildWindow();
            CommunityWindow = new CommunityChildWindow();
            ItemWindow = new ItemChildWindow();
            // From here on, named elements such as baseGrid, helpTextControl1, textBlockVersion,
            // mapContainer1 and the two behaviors can be used.
            this.InitializeComponent();

            this.NavigationWaitngWindow = new WatingWindow();
            // Cancelling the waiting window drops a pending navigate request; checkNavigateRequest
            // shows this window with the cancel button visible only in some cases.
            this.NavigationWaitngWindow.Cancel += new EventHandler(NavigationWaitngWindow_Cancel);

            // Keeps the map's size in step with the base grid whenever the grid is resized.
            this.baseGrid.SizeChanged += new SizeChangedEventHandler(baseGrid_SizeChanged);

            // The popup's tag is not hit-testable, so the popup never takes mouse input from the
            // board underneath it.
            var detailControl = new CharacterTagControl();
            detailControl.IsHitTestVisible = false;
            detailControl.IsPopup = true;
            this.detailPop.Child = detailControl;

            // The static field points at this instance's help text control, so SetHelpText writes
            // to the most recently constructed MainViewControl.
            helpText = this.helpTextControl1;
            // The rest of the loading waits for Loaded, because MainViewControl_Loaded adds the
            // chat window to the main view's layout root before it calls startLoad.
            this.Loaded += new RoutedEventHandler(MainViewControl_Loaded);

            textBlockVersion.Text = string.Format("version: {0}", ReflectionUtility.GetAssemblyVersion());

            // The service's join result arrives through this event; the handler queues its work
            // through AsyncUtility.DispatcherBeginInvoke.
            UserDataManager.QuestNotesClient.CharacterJoinCompleted += new EventHandler<CharacterJoinCompletedEventArgs>(QuestNotesClient_CharacterJoinCompleted);

            // The map stays hidden until a join completes and ChangeBoardVisible sets its
            // visibility from the board data.
            mapContainer1.Visibility = Visibility.Collapsed;
            this.ChatChildWindow = new ChatChildWindow();

            storyboardChangeVisible = new System.Windows.Media.Animation.Storyboard();
            // Hooked on the instance created on the line above; if another Storyboard were
            // assigned to the field later, it would no longer close the popup.
            storyboardChangeVisible.Completed += new EventHandler(storyboardChangeVisible_Completed);

            // Zooming scales the map's transform and dragging moves the map's base grid;
            // MovableCanvasBehavior_Moving checks this TargetElement.
            scaleBehavior.TargetTransform = mapContainer1.scaleTransform;
            movableCanvasBehavior.TargetElement = mapContainer1.baseGrid;
        }

        /// <summary>
        /// Sends a navigate request with a null target and -1,-1 coordinates on a worker, gives
        /// input back to the board, and stops the using character's board object if there is one.
        /// </summary>
        void NavigationWaitngWindow_Cancel(object sender, EventArgs e)
        {
            Action action = () => UserDataManager.QuestNotesClient.CharacterNavigateRequestAsync(UserDataManager.UserToken, null, -1, -1);
            AsyncUtility.InvokeByWorker(action, false);

            this.IsEnableBoard = true;

            var boardObject = UserDataManager.GetBoardObject(UserDataManager.UsingCharacter.Id);
            if (boardObject != null)
            {
                boardObject.Stop();
            }
        }

        /// <summary>
        /// ShowDetailPop restarts the storyboard on every call, so the popup closes two seconds
        /// after the last hover, not the first.
        /// </summary>
        void storyboardChangeVisible_Completed(object sender, EventArgs e)
        {
            CloseDetailPop();
        }

        /// <summary>
        /// Height is passed before Width. These are the grid's Height and Width properties, not its
        /// actual rendered size.
        /// </summary>
        void baseGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.mapContainer1.SetSize(this.baseGrid.Height, this.baseGrid.Width);
        }

        /// <summary>
        /// The getter reads only controlContainer's hit-test flag, while the setter also enables or
        /// disables the map. The setter applies both inside AsyncUtility.DispatcherBeginInvoke
        /// rather than directly.
        /// </summary>
        public bool IsEnableBoard
        {
            get
            {
                return this.controlContainer.IsHitTestVisible;
            }
            set
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    this.controlContainer.IsHitTestVisible = value;
                    this.mapContainer1.IsEnabled = value;
                });
            }
        }

        /// <summary>
        /// キャラクターの詳細ポップアップ表示
        /// </summary>
        /// <param name="character"></param>
        /// <param name="currentMousePosition"></param>
        public void ShowDetailPop(Character character, Point currentMousePosition)
        {
            // A null character leaves the popup as it was.
            if (character != null)
            {
                var detailControl = this.detailPop.Child as CharacterTagControl;
                // Refresh runs only when a different Character reference is passed, so hovering
                // the same character again just moves and reopens the popup.
                if (detailControl.Character != character)
                {
                    detailControl.Character = character;
                    detailControl.Refresh();
                }

                // The popup opens 15 pixels right of and below the pointer; a pointer at (100, 40)
                // puts it at (115, 55).
                this.detailPop.VerticalOffset = currentMousePosition.Y + 15;
                this.detailPop.HorizontalOffset = currentMousePosition.X + 15;
                this.detailPop.IsOpen = true;

                this.storyboardChangeVisible.Duration = new Duration(TimeSpan.FromSeconds(2));
                // Stopping before Begin restarts the two-second countdown from zero instead of
                // letting an earlier run finish.
                this.storyboardChangeVisible.Stop();
                this.storyboardChangeVisible.Begin();
            }
        }

        public void CloseDetailPop()
        {
            this.detailPop.IsOpen = false;
        }

        /// <summary>
        /// パーティー外のキャラクターの発言タグ表示
        /// </summary>
        /// <param name="character"></param>
        /// <param name="content"></param>
        public void SpeakCharacterTag(Character character, string content)
        {
            // The chat text is stored on every speaking character, including the player's own,
            // even though only guests get a tag below.
            character.ChatContent = content;

            // The using character never gets a guest tag.
            if (character.Id != UserDataManager.UsingCharacter.Id)
            {
                // A null Party counts as not being a party member, so a player with no party shows
                // a tag for every other speaker.
                bool isPartyMember = UserDataManager.UsingCharacter.Party != null
                    && UserDataManager.UsingCharacter.Party.Character.Where(p => p.Id == character.Id).FirstOrDefault() != null;

                if (!isPartyMember)
                {
                    // All children are assumed to be CharacterTagControl. Removing the old tag and
                    // adding a new one moves a repeat speaker to the end of the panel.
                    var oldTag = this.stackPanelGuest.Children.Cast<CharacterTagControl>().Where(p => p.Character.Id == character.Id).FirstOrDefault();
                    if (oldTag != null)
                    {
                        this.stackPanelGuest.Children.Remove(oldTag);
                    }

                    var tag = new CharacterTagControl();
                    tag.IsPartyMemberTag = false;
                    tag.Character = character;
                    this.stackPanelGuest.Children.Add(tag);

                    // At most six guest tags are kept: when a seventh is added, the oldest one at
                    // index 0 is removed.
                    if (this.stackPanelGuest.Children.Count > 6)
                    {
                        this.stackPanelGuest.Children.RemoveAt(0);
                    }
                }
            }
        }

        /// <summary>
        /// パーティー表示
        /// </summary>
        /// <param name="party"></param>
        public void SetParty(Party party)
        {
            // With a party, the list is bound to party.Character only once, while ItemsSource is
            // still null. Later calls just Refresh the passed party and leave the existing binding
            // in place.
            if (party != null)
            {
                party.Refresh();
                if (this.listBoxParty.ItemsSource == null)
                {
                    // Items is cleared first because the no-party branch adds items directly, and
                    // an ItemsControl cannot take an ItemsSource while Items holds entries.
                    this.listBoxParty.Items.Clear();
                    this.listBoxParty.ItemsSource = party.Character;
                }
            }
            else
            {
                // Without a party, the binding is dropped and the list shows only the using
                // character.
                if (this.listBoxParty.ItemsSource != null)
                {
                    this.listBoxParty.ItemsSource = null;
                }
                this.listBoxParty.Items.Clear();
                this.listBoxParty.Items.Add(UserDataManager.UsingCharacter);
            }
        }

        private void openingStart()
        {
            // Goes through the main view control returned by MainPage, not necessarily this
            // instance. The fixed address begins with "http", so Navigate loads it through
            // OpenBoardLoader.
            MainPage.GetMainViewControl().Navigate("http://service.example/clientBin/lean.qns");
        }

        void QuestNotesClient_CharacterJoinCompleted(object sender, CharacterJoinCompletedEventArgs e)
        {
            // The loading window is closed before the error checks, so it closes even when the
            // join failed.
            AsyncUtility.DispatcherBeginInvoke(() =>
             {
                 WindowManager.CloseLoadingWindow(null);

                 // TaskLoadMainView is completed only at the end of the non-null-board path, so an
                 // error, missing BoardData or a null result leaves it pending.
                 if (ServiceErrorChecker.IsError(e))
                 {
                     return;
                 }
                 if (UserDataManager.BoardData == null)
                 {
                     return;
                 }

                 // The quest tutorial is shown only when the character is inside a scenario.
                 if (!string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
                 {
                     TutorialUtility.ShowTutorial(TutorialKeys.Quest);
                 }

                 // The menu gets the board data and the result before the null check, so it also
                 // receives a null board.
                 this.utilityButtonMenu.SetBoard(UserDataManager.BoardData, e.Result);

                 var board = e.Result;

                 // キャラクターの初期化&ボードへ追加
                 if (board != null)
                 {
                     // The using character is registered and shown first, and the map is disabled
                     // until StartMapEventAsync or restoreRound enables it again.
                     ServiceDataManager.AddCharacter(UserDataManager.UsingCharacter);
                     CommunityWindow.SetBoard(board);

                     this.mapContainer1.ShowObject(UserDataManager.UsingCharacter);
                     mapContainer1.IsEnabled = false;

                     this.mapContainer1.FocusCharacter(UserDataManager.UsingCharacter);

                     //ボード表示非表示
                     if (UserDataManager.BoardData.IsVisibleBoard)
                     {
                         ChangeBoardVisible(Visibility.Visible);
                         TutorialUtility.ShowTutorial(TutorialKeys.Board);
                     }
                     else
                     { ChangeBoardVisible(Visibility.Collapsed); }

                     CommunityWindow.SetBoardData(board);
                     UserDataManager.UsingCharacter.Board = board;

                     // Each board item is registered with ServiceDataManager and placed at its
                     // stored location.
                     foreach (BoardItem item in board.BoardItem)
                     {
                         ServiceDataManager.AddCharacterItem(item.CharacterItem);

                         var position = new Point(item.LocationX, item.LocationY);
                         this.mapContainer1.ShowObject(item.CharacterItem, position);
                     }

                     // The scenario's board image is applied here; initializeBoard may set the
                     // background again from the server board's Image.
                     if (!string.IsNullOrEmpty(UserDataManager.BoardData.Image))
                     {
                         this.SetBackgroundImage(UserDataManager.BoardData.Image);
                     }

                     // Minimal entries whose CharacterId has no full Character on the board are
                     // converted and appended. With Character ids {A} and minimal ids {A, B}, only
                     // B is added. This must happen before the display loop below reads
                     // board.Character.
                     if (board.CharacterMinimal != null)
                     {
                         // キャラクターの初期化&ボードへ追加
                         foreach (CharacterMinimal cp in board.CharacterMinimal.Where(p => board.Character.FirstOrDefault(chara => chara.Id == p.CharacterId) == null))
                         {
                             board.Character.Add(CharacterUtility.ConvertToCharacter(cp));
                         }
                     }

                     //パーティー

                     if (UserDataManager.UsingCharacter.Party != null)
                     {
                         // The party's operator takes the party event role that LoadEvent checks;
                         // this code only ever sets the flag to true.
                         if (UserDataManager.UsingCharacter.Id == UserDataManager.UsingCharacter.Party.OperatorId)
                         {
                             UserDataManager.IsPartyEventNotifier = true;
                         }

                         // The other members are registered, and IsLogin is copied from the
                         // board's copy of the same character when one exists.
                         foreach (Character item in UserDataManager.UsingCharacter.Party.Character.Where(p => p.Id != UserDataManager.UsingCharacter.Id))
                         {
                             ServiceDataManager.AddCharacter(item);

                             var boardCharacter = UserDataManager.UsingCharacter.Board.Character.Where(p => p.Id == item.Id).FirstOrDefault();
                             if (boardCharacter != null)
                             {
                                 item.IsLogin = boardCharacter.IsLogin; // ダブりなどで不整合な場合があるため
                             }
                         }
                     }

                     // Binds the party list after the IsLogin values above have been synced.
                     this.SetParty(UserDataManager.UsingCharacter.Party);

                     // 絵を表示するためだけ

                     foreach (Character item in board.Character.Where(p => p.Id != UserDataManager.UsingCharacter.Id))
                     {
                         ActionManager.BoardCharacterLoadTaskList.Add(ServiceDataManager.AddCharacterAsyncTask(item));
                         mapContainer1.ShowObject(item);
                     }

                     foreach (Room item in board.Room)
                     {
                         // A room is shown on the Player object control whose data Id equals the
                         // room's Id; rooms with no such control are skipped.
                         var roomObject = UserDataManager.ObjectDataControlList.Where(p => p.ObjectType == ObjectType.Player && p.ObjectData.Id == item.Id).FirstOrDefault();
                         if (roomObject != null)
                         {
                             roomObject.ShowRoom(item);
                         }
                     }

                     // Stored before initializeBoard and LoadEvent, which branch on
                     // UserDataManager.IsBoardEventNotifier.
                     UserDataManager.BoardEventNotifierId = board.OperatorId;

                     //ユーザーのボードに対してのナビゲートリクエストは、同ボードに存在するプレイヤーに対して行われる。

                     this.checkNavigateRequest();

                     // ゲームオーバーだった場合
                     if (ActionUtility.IsGameOver())
                     {
                         this.GameOver();
                     }

                     // Each tip object command in the board data invokes itself once per join.
                     foreach (var command in UserDataManager.BoardData.TipObjectList)
                     {
                         command.InvokeSelf();
                     }

                     // ラウンド更新
                     if (board.Round != -1)
                     {
                         // 既に戦闘状態に入っていたら
                         this.TacticsWindow.Round = board.Round + 1;
                     }
                     else
                     {
                         // Normal mode: NPC default behavior starts and the tactics window is
                         // reset to round 0 with no mode, which sends StartMapEventAsync down its
                         // non-battle path.
                         this.utilityButtonMenu.buttonActivate.IsEnabled = true;

                         //通常シナリオの場合
                         AIBackgroundWorker.StartNPCDefault();
                         UserDataManager.Mode = ModeType.Normal;
                         this.TacticsWindow.Round = 0;
                         this.TacticsWindow.Mode = TacticsWindowMode.None;
                     }

                     // Must follow the Round setup, because initializeBoard leads to LoadEvent and
                     // StartMapEventAsync, which read TacticsWindow.Round.
                     this.initializeBoard(board);

                     UserDataManager.SoundManager.PlayBGM();

                     this.utilityButtonMenu.buttonFocus.IsChecked = true;

                     this.mapContainer1.map1.RefreshMode();

                     this.ChatChildWindow.IsChatEnabled = true;

                     this.Focus();

                     // Lets anything awaiting the main view load continue; Navigate replaces this
                     // task on each call.
                     AsyncUtility.TaskLoadMainView.TrySetResult(true);
                 }
             });
        }

        /// <summary>
        /// True while the map is being dragged; set by MovableCanvasBehavior_Moving and cleared by
        /// MovableCanvasBehavior_Moved.
        /// </summary>
        private bool isMovedBoard;
        public bool IsMovedBoard
        {
            get { return isMovedBoard; }
            set { isMovedBoard = value; }
        }
        private void MovableCanvasBehavior_Moved(object sender, EventArgs e)
        {
            IsMovedBoard = false;
        }

        private void MovableCanvasBehavior_Moving(object sender, EventArgs e)
        {
            // Dragging the map grid turns off the focus toggle, so the view stops following the
            // character.
            if (movableCanvasBehavior.TargetElement == mapContainer1.baseGrid)
            {
                utilityButtonMenu.buttonFocus.IsChecked = false;
            }
            IsMovedBoard = true;
        }

        /// <summary>
        /// ボードの初期化
        /// </summary>
        /// <param name="boardItem"></param>
        private void initializeBoard(Board boardItem)
        {
            // Ownerがなかったら初期化
            if (string.IsNullOrEmpty(boardItem.OwnerScenarioId))
            {
                boardItem.OwnerScenarioId = UserDataManager.ScenarioData.Id;

                // ボードイベント呼び出しプレイヤー(イベントが読まされるプレイヤー)の場合
                if (UserDataManager.IsBoardEventNotifier)
                {
                    // The event notifier builds the board's objects and calls LoadEvent itself
                    // once that is done; other players just load the background and events.
                    InitializeBoardAsync(boardItem);
                }
                else
                {
                    if (!string.IsNullOrEmpty(boardItem.Image))
                    {
                        this.SetBackgroundImage(boardItem.Image);
                    }
                    LoadEvent();
                }

            }
            else
            {
                // Board名が違っていたら更新する

                if (boardItem.Name != UserDataManager.BoardData.Name)
                {
                    this.CommunityWindow.SetBoardData(boardItem); // うしろでかえてもおいており挙動が変わる。
                    boardItem.Name = UserDataManager.BoardData.Name;
                    UserDataManager.QuestNotesClient.BoardDataUpdateAsync(UserDataManager.UserToken, UserDataManager.BoardData.Name, BoardDataType.Name);
                }
                if (boardItem.IsAllowActivate != UserDataManager.BoardData.IsAllowActivate)
                {
                    UserDataManager.QuestNotesClient.BoardDataUpdateAsync(UserDataManager.UserToken, UserDataManager.BoardData.IsAllowActivate.ToString(), BoardDataType.IsAllowActivate);
                }
                //Boardのイメージがnullでなければイメージを書き換え
                if (!string.IsNullOrEmpty(boardItem.Image))
                {
                    this.SetBackgroundImage(boardItem.Image);
                }
                this.LoadEvent();
            }
        }

        /// <summary>
        /// async void, so callers cannot await it. The board name and IsAllowActivate are copied
        /// into locals first, so the worker lambda sends those values.
        /// </summary>
        private async void InitializeBoardAsync(Board boardItem)
        {
            var currentScenarioData = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            string actualBoardId = UserDataManager.BoardData.GetActualId();

            var name = UserDataManager.BoardData.Name;
            boardItem.Name = name;
            bool canActive = UserDataManager.BoardData.IsAllowActivate;

            Action action = () =>
            {
                UserDataManager.QuestNotesClient.BoardDataUpdateAsync(UserDataManager.UserToken, name, BoardDataType.Name);
                UserDataManager.QuestNotesClient.BoardDataUpdateAsync(UserDataManager.UserToken, canActive.ToString(), BoardDataType.IsAllowActivate);
            };
            AsyncUtility.InvokeByWorker(action, false);


            // The scenario board's object list is copied into a new EventData and run as one event
            // with the scenario id and password.
            EventData eventData = new EventData();
            foreach (var item in UserDataManager.BoardData.ObjectList)
            {
                eventData.CommandList.Add(item);
            }

            EventInvoker invoker = new EventInvoker(eventData, UserDataManager.ScenarioData.Id, currentScenarioData.Scenario.Password);
            // Only CreateObjectCommand entries are marked as initial creation.
            foreach (CreateObjectCommand command in invoker.EventData.CommandList.Where(p => p is CreateObjectCommand))
            {
                command.IsInitialize = true;
            }
            // When the board has a boss, the first create command for a NonPlayer object is
            // flagged as the boss.
            if (UserDataManager.BoardData.HasBoss)
            {
                var boss = invoker.EventData.CommandList.Cast<CreateObjectCommand>().Where(p => p.BoardObject.ObjectType == Data.ObjectType.NonPlayer).FirstOrDefault();
                if (boss != null)
                {
                    boss.IsBoss = true;
                }
            }

            // The object creation event must finish before the board is enabled and the board's
            // own events load.
            await invoker.LoadEvent(true);

            // This UI step is passed along with the OwnerScenarioId update on a worker, so it is
            // bound to that request rather than run here.
            action = () =>
                   {
                       this.IsEnableBoard = true;
                       LoadEvent();
                       CommunityWindow.SetBoardData(boardItem);
                   };

            Action updateOwnerAction = () =>
                   UserDataManager.QuestNotesClient.BoardDataUpdateAsync(UserDataManager.UserToken, UserDataManager.ScenarioData.Id, BoardDataType.OwnerScenarioId, action);

            AsyncUtility.InvokeByWorker(updateOwnerAction, false);
        }


        /// <summary>
        /// シナリオの途中であったら、適用する。
        /// </summary>
        private void checkNavigateRequest()
        {
            // A stored NavigateRequest means the character is partway through a navigation, so the
            // board is locked and the waiting window is shown.
            if (!string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.NavigateRequest))
            {
                MainPage.GetMainViewControl().mapContainer1.IsEnabled = false; ;
                MainPage.GetMainViewControl().controlContainer.IsHitTestVisible = false;

                // The cancel button is visible only when the request starts with "%" and the
                // character is in a party; otherwise the player cannot cancel the wait.
                if (UserDataManager.UsingCharacter.PlayerCharacter.NavigateRequest.StartsWith("%") && UserDataManager.UsingCharacter.Party != null)
                {
                    MainPage.GetMainViewControl().NavigationWaitngWindow.VisibleCancel = Visibility.Visible;
                }
                else
                {
                    MainPage.GetMainViewControl().NavigationWaitngWindow.VisibleCancel = Visibility.Collapsed;
                }

                WindowPositionVertical vposi = WindowPositionVertical.None;

                WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().NavigationWaitngWindow, WindowPositionHorizontal.Center, vposi);
            }
        }
        /// <summary>
        /// Plain holders for the child windows; the constructor assigns most of them, but BarWindow
        /// and RoomWindow are not assigned in this class.
        /// </summary>
        private WatingWindow navigationWaitngWindow;
        public WatingWindow NavigationWaitngWindow
        {
            get { return navigationWaitngWindow; }
            set { navigationWaitngWindow = value; }
        }
        private BarMessageWindow barWindow;
        public BarMessageWindow BarWindow
        {
            get { return barWindow; }
            set { barWindow = value; }
        }
        private ConfigChildWindow configWindow;
        public ConfigChildWindow ConfigWindow
        {
            get { return configWindow; }
            set { configWindow = value; }
        }
        private RoomChildWindow roomWindow;
        public RoomChildWindow RoomWindow
        {
            get { return roomWindow; }
            set { roomWindow = value; }
        }

        private SystemChildWindow systemWindow;
        public SystemChildWindow SystemWindow
        {
            get { return systemWindow; }
            set { systemWindow = value; }
        }

        private TacticsChildWindow tacticsWindow;
        public TacticsChildWindow TacticsWindow
        {
            get { return tacticsWindow; }
            set { tacticsWindow = value; }
        }

        private ChatChildWindow chatChildWindow;
        public ChatChildWindow ChatChildWindow
        {
            get { return chatChildWindow; }
            set { chatChildWindow = value; }
        }

        private CharacterChildWindow characterWindow;
        public CharacterChildWindow CharacterWindow
        {
            get { return characterWindow; }
            set { characterWindow = value; }
        }

        private SkillChildWindow skillWindow;
        public SkillChildWindow SkillWindow
        {
            get { return skillWindow; }
            set { skillWindow = value; }
        }

        private CommunityChildWindow communityWindow;
        public CommunityChildWindow CommunityWindow
        {
            get { return communityWindow; }
            set { communityWindow = value; }
        }

        private ItemChildWindow itemWindow;
        public ItemChildWindow ItemWindow
        {
            get { return itemWindow; }
            set { itemWindow = value; }
        }


        /// <summary>
        /// Resumes a battle round after a reload; StartMapEventAsync queues it once the
        /// round-change event has finished.
        /// </summary>
        private void restoreRound()
        {
            this.mapContainer1.IsEnabled = true;

            var board = UserDataManager.UsingCharacter.Board;
            if (board != null)
            {
                var characterScenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
                // シナリオのオーナーでなければ、終了処理ができない。
                if (characterScenario.Scenario.MasterId != UserDataManager.UserId)
                {
                    utilityButtonMenu.buttonActivate.IsEnabled = false;
                }

                if (board.Step != null)
                {
                    TacticsWindow.Step = board.Step.Value;
                }
                TacticsWindow.IsSurprise = board.IsSurprise;

                // Read before ActionUtility.ModeChange, so SetBeforeAction gets the action from
                // before the mode change.
                string before = UserDataManager.UsingCharacter.CurrentAction;
                ActionUtility.ModeChange(board.Round, false);

                this.TacticsWindow.ChangeEnableAction(true);

                // 奇襲の場合
                if (board.IsSurprise)
                {
                    TacticsWindow.CloseAndWait();
                }
                else
                {
                    if (!string.IsNullOrEmpty(before))
                    {
                        TacticsWindow.SetBeforeAction(before);
                    }
                }

                // The event notifier steps Step back by one and creates a new ReadyTask before
                // asking the server for round data; a Step of 3 becomes 2, and a null Step stays
                // null. Other players mark themselves ready and show the restore timer.
                if (UserDataManager.IsBoardEventNotifier == true)
                {
                    board.Step = board.Step - 1;
                    ActionManager.ReadyTask = new TaskCompletionSource<bool>();

                    Action action = () => UserDataManager.QuestNotesClient.GetRoundDataAsync(UserDataManager.UserToken);

                    AsyncUtility.InvokeByWorker(action, false);
                }
                else
                {
                    ActionManager.Ready(); // 他プレイヤーのデータを受け取った後に読み出す
                    TacticsWindow.ShowRestoreTimer();
                }
            }
        }

        /// <summary>
        /// The map mode is refreshed and the tutorial is shown on every call. The sound change,
        /// chat message and system window appear only the first time, because the flag is set after
        /// that block.
        /// </summary>
        public void GameOver()
        {
            MainPage.GetMainViewControl().mapContainer1.map1.RefreshMode();

            if (!UserDataManager.IsGameOver)
            {
                UserDataManager.SoundManager.StopBGM();
                UserDataManager.SoundManager.Play("http://storage.example/audio/4c242878-6426-4c8c-9585-72d54c128eaf", true, SoundManager.SystemBGMId);

                this.ChatChildWindow.AddContent("", "クエストに失敗しました。", SystemColors.System);
                WindowPositionVertical vposi = WindowPositionVertical.None;
                WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().SystemWindow, WindowPositionHorizontal.Center, vposi);
            }

            UserDataManager.IsGameOver = true;

            TutorialUtility.ShowTutorial(TutorialKeys.GameOver);

        }

        /// <summary>
        /// ボードなどのLoadEvent
        /// </summary>

        public void LoadEvent()
        {
            // The board's LoadEvent script runs in the background and is not awaited, so the quest
            // state checks below run at the same time.
            var boardEvent = UserDataManager.BoardData.LoadEvent;
            if (!string.IsNullOrEmpty(boardEvent))
            {
                var boardInvoker = new EventInvoker(boardEvent) { IsBackground = true };
                boardInvoker.LoadEvent(true);
            }

            // CheckQuestState returns false when it has shown a dialog that sends the player back,
            // and in that case no further events start.
            if (CheckQuestState())
            {
                // Priority order: a pending board event, then a pending party event, then a saved
                // event position, and otherwise the normal map entry.
                if (UserDataManager.UsingCharacter.Board.IsInvokedEvent)
                {
                    //ボードのイベント主導権
                    if (UserDataManager.IsBoardEventNotifier)
                    {
                        // The notifier clears the flag locally, tells the server the event has
                        // ended, and starts the map events; other players only wait for the sync.
                        UserDataManager.UsingCharacter.Board.IsInvokedEvent = false;
                        UserDataManager.QuestNotesClient.EndEventAsync(UserDataManager.UserToken, UserDataManager.UsingCharacter.Id);

                        StartMapEventAsync();
                    }
                    else
                    {
                        UserDataManager.IsWaitingSyncEvent = true;
                        this.ChatChildWindow.AddContent("", "ボードイベント同期中。", SystemColors.System);
                    }
                }
                else if (UserDataManager.UsingCharacter.Party != null && UserDataManager.UsingCharacter.Party.IsInvokedEvent)//PartyEventがオンの場合
                {
                    if (UserDataManager.IsPartyEventNotifier)
                    {
                        UserDataManager.UsingCharacter.Party.IsInvokedEvent = false;
                        UserDataManager.QuestNotesClient.EndEventAsync(UserDataManager.UserToken, UserDataManager.UsingCharacter.Id);

                        StartMapEventAsync();
                    }
                    else
                    {
                        UserDataManager.IsWaitingSyncEvent = true;
                        this.ChatChildWindow.AddContent("", "パーティーイベント同期中。", SystemColors.System);
                    }
                }
                else if (!string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.EventPosition))
                {
                    // A saved position resumes a serialized EventInvoker with its Index stepped
                    // back by one, so a saved Index of 5 resumes at 4. This path does not call
                    // StartMapEventAsync.
                    var eventObj = QuestNotesCommon.Utility.SerializeUtility.Deserialize<EventInvoker>(UserDataManager.UsingCharacter.PlayerCharacter.EventPosition);
                    eventObj.Index -= 1;
                    eventObj.LoadEvent(true);
                }
                else
                {
                    StartMapEventAsync();
                }
            }
        }

        /// <summary>
        /// クエストの状態によって、処理する
        /// </summary>
        private bool CheckQuestState()
        {
            // With no record for the current scenario, the method returns true and events load as
            // usual.
            var characterScenario = UserDataManager.GetCharacterScenario(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId);
            if (characterScenario != null)
            {
                // A cleared quest shows the completion window and chat message but does not send
                // the player anywhere.
                if (characterScenario.QuestState == QuestState.Cleared)
                {
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "クエストをクリアしました。", SystemColors.System);


                    var questCompleteChildWindow = new QuestCompleteChildWindow();

                    WindowManager.ShowFloatbleWindow(questCompleteChildWindow, WindowPositionHorizontal.Center, WindowPositionVertical.None);
                    return false;
                }
                else if (characterScenario.QuestState == QuestState.Failed && characterScenario.Scenario.MasterId != UserDataManager.UserId)
                {
                    //失敗していた場合

                    NotifyChildWindow cancelWindow = new NotifyChildWindow();
                    cancelWindow.ButtonType = NotifyChildWindowButton.OK;
                    cancelWindow.NotifyType = NotifyChildWindowType.Caution;

                    cancelWindow.MessageContent = "このクエストは失敗しています。" + System.Environment.NewLine + "クエストポイントに戻ります。";
                    cancelWindow.Closed += new EventHandler(cancelWindow_Closed);

                    cancelWindow.ShowDialog();
                    return false;
                }
                else if (characterScenario.QuestState == QuestState.Canceled)
                {
                    //キャンセルされていた場合
                    NotifyChildWindow cancelWindow = new NotifyChildWindow();
                    cancelWindow.ButtonType = NotifyChildWindowButton.OK;
                    cancelWindow.NotifyType = NotifyChildWindowType.Caution;

                    cancelWindow.MessageContent = "このクエストはキャンセルされています。" + System.Environment.NewLine + "クエストポイントに戻ります。";
                    cancelWindow.Closed += new EventHandler(cancelWindow_Closed);

                    cancelWindow.ShowDialog();
                    return false;
                }
                else if (characterScenario.Scenario.MasterId != UserDataManager.UserId && characterScenario.IsCompleted && characterScenario.Scenario.NoReplay)
                {
                    //クエストの再挑戦が許されていない場合
                    NotifyChildWindow completedWindow = new NotifyChildWindow();
                    completedWindow.MessageContent = "既にこのクエストはクリアしています。";
                    completedWindow.ButtonType = NotifyChildWindowButton.OK;
                    completedWindow.NotifyType = NotifyChildWindowType.Info;

                    completedWindow.Closed += new EventHandler(cancelWindow_Closed);

                    completedWindow.ShowDialog();
                    return false;

                }

            }
            return true;
        }

        /// <summary>
        /// All three refusal dialogs share this handler, so closing any of them returns the
        /// character to the enter board.
        /// </summary>
        void cancelWindow_Closed(object sender, EventArgs e)
        {
            //ホームポイントに戻る。
            UserDataManager.QuestNotesClient.CharacterReturnEnterBoardAsyncExtend();
        }


        /// <summary>
        /// A false result from the enter event or the round-change event stops the chain there, so
        /// the later steps do not run.
        /// </summary>
        private async void StartMapEventAsync()
        {
            bool next = true;

            // The enter event is skipped once the game is over.
            if (!string.IsNullOrEmpty(UserDataManager.BoardData.EnterEvent) && !UserDataManager.IsGameOver)
            {
                var invoker = new EventInvoker(UserDataManager.BoardData.EnterEvent);
                next = await invoker.LoadEvent(true);
            }

            if (next)
            {
                // Any Round other than 0 means a battle is in progress; the join handler sets
                // Round to 0 for normal play.
                if (MainPage.GetMainViewControl().TacticsWindow.Round != 0 && !UserDataManager.IsGameOver)
                {
                    var invoker = ActionUtility.GetRoundChangeEventInvoker();

                    if (invoker != null)
                    {
                        next = await invoker.LoadEvent(true);
                    }

                    if (next)
                    {
                        // restoreRound runs only after the round-change event, if there is one,
                        // has finished.
                        AsyncUtility.DispatcherBeginInvokeAsync(this.restoreRound);
                    }
                }
                else
                {
                    // Without a battle, the player is marked ready and the map is enabled for
                    // input.
                    ActionManager.Ready(); // 他プレイヤーのデータを受け取った後に読み出す
                    this.mapContainer1.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// ボードの表示非表示切り替え
        /// </summary>
        /// <param name="visiblity"></param>
        public void ChangeBoardVisible(Visibility visiblity)
        {
            mapContainer1.Visibility = visiblity;
            foreach (BoardObjectControl control in UserDataManager.ObjectDataControlList)
            {
                control.Visibility = visiblity;
            }

            utilityButtonMenu.ChangeBoardVisible(visiblity);
        }

        /// <summary>
        /// Looks up the character twice and assumes it exists; the same message goes to the guest
        /// tag, the chat log as "Name : message", and a speech display on the map.
        /// </summary>
        public void SpeakCharacter(string characterId, string message, IDetailData detailData = null)
        {
            SpeakCharacterTag(ServiceDataManager.GetCharacter(characterId), message);
            this.ChatChildWindow.AddContent(characterId, ServiceDataManager.GetCharacter(characterId).Name + " : " + message, SystemColors.Normal, detailData);
            this.mapContainer1.Speak(message, characterId, MessageType.Normal);
        }

        /// <summary>
        /// Like SpeakCharacter, but the map shows the action's icon, and the chat detail is the
        /// action's EffectableData when that is an IDetailData, otherwise null.
        /// </summary>
        public void SpeakAction(string characterId, string message, IActionData action)
        {
            SpeakCharacterTag(ServiceDataManager.GetCharacter(characterId), message);

            this.ChatChildWindow.AddContent(characterId, ServiceDataManager.GetCharacter(characterId).Name + " : " + message, SystemColors.Normal, action.EffectableData as IDetailData);
            this.mapContainer1.map1.ShowActionIcon(characterId, action);
        }

        private void loadBoardData(string boardId)
        {
            // ScenarioDataの内容を反映するボードを見つける
            UserDataManager.BoardData = UserDataManager.ScenarioData.BoardDataList.Where(p => p.Id.ToLower() == boardId.ToLower()).FirstOrDefault();

            if (UserDataManager.BoardData != null)
            {
                this.mapContainer1.map1.ClearMap();
                this.mapContainer1.map1.LoadMap();
            }
            else
            {
                // When the board is missing, closing the error dialog completes TaskLoadMainView
                // so waiters are not stuck, then returns the character to the home point.
                NotifyChildWindow.ShowDialog("ボードが読み込めません。ホームポイントに戻ります。",
                    NotifyChildWindowButton.OK,
                    NotifyChildWindowType.Error,
                    new Action<object, EventArgs>((s, e1) =>
                    {
                        AsyncUtility.TaskLoadMainView.TrySetResult(true);

                        // クエストホームポイントに戻る
                        UserDataManager.QuestNotesClient.CharacterReturnHomePointAsyncExtend();
                    }));
            }
        }

        private void MainViewControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The chat window is placed at left 15, top 440 and added to the main view's layout
            // root, not to this control.
            Canvas.SetTop(ChatChildWindow, 440);
            Canvas.SetLeft(ChatChildWindow, 15);
            ChatChildWindow.GotFocus += new RoutedEventHandler(window_GotFocus);
            ChatChildWindow.ParentLayoutRoot = MainPage.GetMainViewControl().LayoutRoot;
            MainPage.GetMainViewControl().LayoutRoot.Children.Add(ChatChildWindow);

            // Loading starts only after the chat window is in place.
            this.startLoad();
        }

        /// <summary>
        /// 必要シナリオの読み込み
        /// </summary>
        private void startLoad()
        {
            //読み込み自動開始
            if (!string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
            {
                // 現在のシナリオが登録済みの場合

                ScenarioLoader loader = new ScenarioLoader();
                loader.Load(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId);
                return;
            }

            if (UserDataManager.UsingCharacter.Board != null && UserDataManager.UsingCharacter.Board.Id.StartsWith("http"))
            {
                MainPage.GetMainViewControl().Navigate(BoardUtility.GetOriginalBoardId(UserDataManager.UsingCharacter.Board.Id));
                return;
            }

            openingStart();
        }

        /// <summary>
        /// Each call replaces TaskLoadMainView with a new pending task. An empty boardId does
        /// nothing beyond that.
        /// </summary>
        public void Navigate(string boardId, NavigateCommand command = null)
        {
            AsyncUtility.TaskLoadMainView = new TaskCompletionSource<bool>();

            if (!string.IsNullOrEmpty(boardId))
            {
                // 置換演出等を未実行だった場合はキャンセル
                if (UserDataManager.CurrentEventInvoker != null)
                {
                    // Cancels any running event invoker so it does not keep acting on the board
                    // being left.
                    UserDataManager.CurrentEventInvoker.Cancel();
                }

                // リクエストアクションを消す
                ActionUtility.RequestTarget = null;

                // ロード中
                this.mapContainer1.Visibility = Visibility.Collapsed;

                // ナビゲート命令をリセット
                UserDataManager.CurrentNavigateCommand = null;

                // バトルウィンドウをリセット
                this.TacticsWindow.Visibility = Visibility.Collapsed;

                // ボードIDリセットの場合
                if (string.IsNullOrEmpty(boardId))
                {
                    this.openingStart();
                    return;
                }
                else if (boardId.StartsWith("http"))
                {
                    var loader = new OpenBoardLoader() { IsLoadingAsOpenBoard = true };
                    loader.Load(boardId);
                }
                else if (boardId.StartsWith("board") && UserDataManager.ScenarioData != null)
                {
                    loadBoardData(boardId);

                    if (UserDataManager.BoardData != null)
                    {
                        this.SetBoardView(command);
                    }
                }
                else
                {
                    WindowManager.CloseAllWindow();
                    ChatChildWindow.AddContent("", "クエストを開始します。", SystemColors.System);

                    ScenarioLoader loader = new ScenarioLoader();
                    loader.Load(boardId);
                }
            }
        }


        /// <summary>
        /// A null command resets everything: windows, background, sounds and controls. Otherwise
        /// each Resets flag controls one part, and with ResetsWindow false only windows other than
        /// "event" are closed.
        /// </summary>
        public void SetBoardView(NavigateCommand command = null)
        {
            if (UserDataManager.BoardData != null)
            {
                ConfigWindow.Refresh();


                if (command == null || command.ResetsWindow)
                {
                    WindowManager.CloseAllWindow();
                }
                else
                {
                    // イベント以外のすべてのウィンドウを閉じる
                    WindowManager.CloseAllWindow("event");
                }

                // 背景変更が命令にない場合
                if (command == null || command.ResetsBackground)
                {
                    this.SetBackgroundImage(null);
                }

                // 音変更が命令にない場合
                if (command == null || command.ResetsSound)
                {
                    UserDataManager.SoundManager.ClearAll();
                }

                if (command == null || command.ResetsControl)
                {
                    // Clearing the control container also clears ControlDictionary, so the two
                    // stay in step.
                    this.controlContainer.Children.Clear();
                    UserDataManager.ControlDictionary.Clear();

                    this.listBoxParty.Visibility = Visibility.Visible;
                    this.stackPanelGuest.Visibility = Visibility.Visible;
                    this.ChatChildWindow.Visibility = Visibility.Visible;
                }

                // A LocationX of -1 means no stored position, so the board's enter point is used,
                // truncated to int; an enter point of (3.7, 5) gives (3, 5). Otherwise the stored
                // location wins.
                int x = (int)UserDataManager.BoardData.EnterPoint.X;
                int y = (int)UserDataManager.BoardData.EnterPoint.Y;

                if (UserDataManager.UsingCharacter.LocationX == -1)
                {
                    UserDataManager.UsingCharacter.LocationX = x;
                    UserDataManager.UsingCharacter.LocationY = y;
                }
                else
                {
                    x = UserDataManager.UsingCharacter.LocationX;
                    y = UserDataManager.UsingCharacter.LocationY;
                }

                var targetPoint = new Point(x, y);

                // Only a command with Stacks off moves the character to the nearest available
                // point; the new point is stored back on the character.
                if (command != null && !command.Stacks)
                {
                    var canEnter = BoardUtility.GetNearestAvailablePoint(targetPoint, false);
                    if (canEnter != null)
                    {
                        targetPoint = (Point)canEnter;
                        UserDataManager.UsingCharacter.LocationX = (int)targetPoint.X;
                        UserDataManager.UsingCharacter.LocationY = (int)targetPoint.Y;
                    }
                }

                if (UserDataManager.User != null)
                {
                    // For scenario ids beginning with "http", the board id is added as an "id"
                    // query value, joined with "&" when the id already has a "?" and with "?"
                    // otherwise. The join result arrives in
                    // QuestNotesClient_CharacterJoinCompleted.
                    if (UserDataManager.ScenarioData.Id.StartsWith("http"))
                    {
                        if (UserDataManager.ScenarioData.Id.Contains("?"))
                        {
                            string id = WindowManager.ShowLoadingWindow("Character Join...");
                            Action action = () => UserDataManager.QuestNotesClient.CharacterJoinAsync(UserDataManager.UserToken, UserDataManager.ScenarioData.Id + "&id=" + UserDataManager.BoardData.GetActualId(), (int)targetPoint.X, (int)targetPoint.Y, id);
                            AsyncUtility.InvokeByWorker(action, false);
                        }
                        else
                        {
                            string id = WindowManager.ShowLoadingWindow("Character Join...");
                            Action action = () => UserDataManager.QuestNotesClient.CharacterJoinAsync(UserDataManager.UserToken, UserDataManager.ScenarioData.Id + "?id=" + UserDataManager.BoardData.GetActualId(), (int)targetPoint.X, (int)targetPoint.Y, id);
                            AsyncUtility.InvokeByWorker(action, false);
                        }
                    }
                    else
                    {
                        string id = WindowManager.ShowLoadingWindow("Character Join...");
                        Action action = () => UserDataManager.QuestNotesClient.CharacterJoinAsync(UserDataManager.UserToken, UserDataManager.BoardData.GetActualId(), (int)targetPoint.X, (int)targetPoint.Y, id);
                        AsyncUtility.InvokeByWorker(action, false);
                    }
                }
                else
                {
                    // Without a User, there is no join request, so the board's events load
                    // directly.
                    LoadEvent();
                }
                if (masterMenu.EventManagerWindow != null)
                {
                    masterMenu.EventManagerWindow.Refresh();
                }

                // オートコンプリートの設定
                if (!masterMenu.IsReadOnlyScneario)
                {
                    CommandControl.AutoCompleteManager.LoadSourcesBoard(
                        UserDataManager.BoardData,
                        CommandControl.AutoCompleteType.Board);
                }
            }
        }

        private void showLoadingWindow()
        {
        }

        /// <summary>
        /// ボード下部のテキスト表示処理
        /// </summary>
        /// <param name="text"></param>
        public static void SetHelpText(string text)
        {
            if (helpText != null)
            {
                helpText.SetText(text);
            }
        }

        private static HelpTextControl helpText;

        private void window_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 背景画像の設定
        /// </summary>
        /// <param name="filePath"></param>
        public void SetBackgroundImage(string filePath, EventInvoker invoker = null)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                // An empty path clears the background.
                this.imageBackground.Source = null;

                if (invoker != null)
                {
                    invoker.TrySetResultCurrentTask(true);
                }
            }
            else if (IsolatedStorageUtility.IsLocalResource(filePath))
            {
                BitmapImage image = new BitmapImage();
                IsolatedStorageUtility.SetLocalStream(image, filePath);
                image.ImageOpened += (s, e) =>
                {
                    if (invoker != null)
                    {
                        invoker.TrySetResultCurrentTask(true);
                    }
                };
                this.imageBackground.Source = image;
            }
            else
            {
                var uri = UriExtend.CreateOrDefault(filePath);
                // An unparsable path is ignored, but the invoker is still completed in that case.
                if (uri != default(Uri))
                {
                    var image = new BitmapImage(uri);
                    image.ImageOpened += (s, e) =>
                  {
                      if (invoker != null)
                      {
                          invoker.TrySetResultCurrentTask(true);
                      }
                  };
                    image.ImageFailed += (s, e) =>
                    {
                        // A failed remote load shows the exception message in an error dialog
                        // before completing the invoker.
                        new NotifyChildWindow() { NotifyType = NotifyChildWindowType.Error, MessageContent = "Error:" + e.ErrorException.Message }.ShowDialog();
                        if (invoker != null)
                        {
                            invoker.TrySetResultCurrentTask(true);
                        }
                    };
                    this.imageBackground.Source = image;
                }
                else if (invoker != null)
                {
                    invoker.TrySetResultCurrentTask(true);
                }
            }
        }


        /// <summary>
        /// Puts the board back into pointer mode and resets the menu's mode buttons to match.
        /// </summary>
        public void ResetEditMode()
        {
            UserDataManager.BoardEditMode = BoardEditModeType.Pointer;
            this.utilityButtonMenu.ResetBoardMode();
        }

        #region ShortCut

        public event KeyEventHandler KeyDownRoot;

        /// <summary>
        /// Subscribers get the key first; the keyboard shortcut then runs whether or not they set
        /// Handled.
        /// </summary>
        private void LayoutRoot_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyDownRoot != null)
            {
                KeyDownRoot(sender, e);
            }
            KeyboradShortcutUtility.RunShortcut(e.Key);
        }

        #endregion
    }
}
