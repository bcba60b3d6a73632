/*
 * Keeps the client's shared session state in static members: the signed-in user, the active
 * character, board and scenario data, the service client, the board object controls and the sync
 * and event bookkeeping. The setters for the notifier flags update indicators on the main view
 * when that view exists, and setting the using character subscribes to its CP changes.
 * ClearScenarioTempData resets the edit mode and closes every window, then calls
 * ClearBoardTempData. ClearBoardTempData stops background work, cancels the running event invoker,
 * empties the per-board collections and stops each active character's control. The static
 * constructor creates the control lists and loads ConfigData before any member is first read.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using System;

namespace questnotesWebSite.Manager
{
    /// <summary>
    /// Every member is static, so the whole program shares one copy of this state, and the static
    /// constructor runs before the first member access.
    /// </summary>
    static class UserDataManager
    {
        #region 静的フィールド

        /// <summary>
        /// One shared Random instance, created once when the class is first used.
        /// </summary>
        static public Random Random = new Random();

        #endregion

        #region フィールド

        static public bool IsGameOver { get; set; }
        static public bool IsInvitingFriend { get; set; }
        static public bool IsInvitingParty { get; set; }
        static public long TotalResourceSize { get; set; }

        /// <summary>
        /// The field starts as Pointer, and the static constructor assigns Pointer again.
        /// </summary>
        static BoardEditModeType _BoardEditMode = BoardEditModeType.Pointer;
        static public BoardEditModeType BoardEditMode
        {
            set { UserDataManager._BoardEditMode = value; }
            get { return UserDataManager._BoardEditMode; }
        }

        /// <summary>
        /// Typed as object, so readers must cast whatever was stored here.
        /// </summary>
        static object _EditClipboard;
        static public object EditClipboard
        {
            set { UserDataManager._EditClipboard = value; }
            get { return UserDataManager._EditClipboard; }
        }

        static ConfigData _ConfigData;
        static public ConfigData ConfigData
        {
            set { UserDataManager._ConfigData = value; }
            get { return UserDataManager._ConfigData; }
        }

        static NavigateCommand _CurrentNavigateCommand;
        static public NavigateCommand CurrentNavigateCommand
        {
            set { UserDataManager._CurrentNavigateCommand = value; }
            get { return UserDataManager._CurrentNavigateCommand; }
        }

        static ModeType _Mode;
        static public ModeType Mode
        {
            set { UserDataManager._Mode = value; }
            get { return UserDataManager._Mode; }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// Compares with string equality, so while both UserId and BoardEventNotifierId are null
        /// this also returns true.
        /// </summary>
        static public bool IsBoardEventNotifier
        {
            get { return UserId == BoardEventNotifierId; }
        }

        static string _BoardEventNotifierId;
        static public string BoardEventNotifierId
        {
            // The field is stored before the check because IsBoardEventNotifier reads the new
            // value. If the main view does not exist yet, only the field changes and textBlockIsBn
            // is not refreshed here.
            set
            {
                _BoardEventNotifierId = value;
                var mainView = MainPage.GetMainViewControl();
                if (mainView != null)
                {
                    if (IsBoardEventNotifier)
                    {
                        mainView.textBlockIsBn.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        mainView.textBlockIsBn.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
            get { return UserDataManager._BoardEventNotifierId; }
        }

        static bool _IsPartyEventNotifier;
        static public bool IsPartyEventNotifier
        {
            // Like BoardEventNotifierId, but the flag is given directly, so textBlockIsPn shows
            // exactly this value whenever the main view exists.
            set
            {
                _IsPartyEventNotifier = value;
                var mainView = MainPage.GetMainViewControl();
                if (mainView != null)
                {
                    if (_IsPartyEventNotifier)
                    {
                        mainView.textBlockIsPn.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        mainView.textBlockIsPn.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
            get { return UserDataManager._IsPartyEventNotifier; }
        }

        static Character usingCharacter;

        /// <summary>
        /// The setter subscribes only when the reference changes, so assigning the same character
        /// again adds no second handler. A null value is stored without subscribing. A non-null
        /// character must have a non-null PlayerCharacter.
        /// </summary>
        static public Character UsingCharacter
        {
            set {
                if (usingCharacter != value)
                {
                    usingCharacter = value;
                    if (usingCharacter != null)
                    {
                        usingCharacter.PlayerCharacter.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(PlayerCharacter_PropertyChanged);
                    }
                }
            }
            get { return UserDataManager.usingCharacter; }
        }

        /// <summary>
        /// Reacts only to the "CP" property. It rechecks how CP is used in the character window and
        /// whether a skill can level up; other property names are ignored.
        /// </summary>
        private static void PlayerCharacter_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CP")
            {
                var mainView = MainPage.GetMainViewControl();
                if(mainView != null){
                    mainView.CharacterWindow.CheckUsingCP();
                    mainView.SkillWindow.CheckLevelUp();
                }
            }
        }

        static User _user;

        static public User User
        {
            // On each new, non-null user, Favorite is replaced by its items in reverse order, e.g.
            // [a, b, c] becomes [c, b, a]. Assigning the same instance again skips the reversal,
            // so the order is not flipped back. Favorite must be non-null.
            set {
                if (_user != value)
                {
                    _user = value;
                    if (_user != null)
                    {
                        _user.Favorite = _user.Favorite.Reverse().ToObservableCollection(); 
                    }
                }
            }
            get { return UserDataManager._user; }
        }

        static QuestNotesServiceClient _QuestNotesClient;
        static public QuestNotesServiceClient QuestNotesClient
        {
            set { UserDataManager._QuestNotesClient = value; }
            get { return UserDataManager._QuestNotesClient; }
        }

        #endregion

        #region フィールド
        /// <summary>
        /// Reset to false by ClearBoardTempData together with HasWaitingSyncCharacter.
        /// </summary>
        static bool _IsWaitingSyncEvent;
        static public bool IsWaitingSyncEvent
        {
            set { UserDataManager._IsWaitingSyncEvent = value; }
            get { return UserDataManager._IsWaitingSyncEvent; }
        }

        static bool _HasWaitingSyncCharacter;
        static public bool HasWaitingSyncCharacter
        {
            set { UserDataManager._HasWaitingSyncCharacter = value; }
            get { return UserDataManager._HasWaitingSyncCharacter; }
        }

        static string _UserId;
        static public string UserId
        {
            set { UserDataManager._UserId = value; }
            get { return UserDataManager._UserId; }
        }

        static string _Password;
        static public string Password
        {
            set { UserDataManager._Password = value; }
            get { return UserDataManager._Password; }
        }

        /// <summary>
        /// Starts as an empty collection, so GetCharacterScenario can query it before any list is
        /// assigned.
        /// </summary>
        static ObservableCollection<CharacterScenario> _CharacterScenarioList = new ObservableCollection<CharacterScenario>();
        static public ObservableCollection<CharacterScenario> CharacterScenarioList
        {
            set { UserDataManager._CharacterScenarioList = value; }
            get { return UserDataManager._CharacterScenarioList; }
        }

        static BoardData _BoardData;
        static public BoardData BoardData
        {
            set { UserDataManager._BoardData = value; }
            get { return UserDataManager._BoardData; }
        }

        static ScenarioData _ScenarioData;
        static public ScenarioData ScenarioData
        {
            set { UserDataManager._ScenarioData = value; }
            get { return UserDataManager._ScenarioData; }
        }

        /// <summary>
        /// Returns null when there is no using character, or it has no board or rooms, so callers
        /// must check for null.
        /// </summary>
        static public ObservableCollection<Room> Rooms
        {
            get
            {
                if (UsingCharacter != null && UsingCharacter.Board != null
                    && UsingCharacter.Board.Room != null)
                {
                    return UsingCharacter.Board.Room;
                }
                return null;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// First resets the edit mode, then closes every window (the null argument), then clears
        /// the board state.
        /// </summary>
        static public void ClearScenarioTempData()
        {
            var mainView = MainPage.GetMainViewControl();
            if (mainView != null)
            {
                mainView.ResetEditMode();
            }
            WindowManager.CloseAllWindow(null);
            ClearBoardTempData();
        }

        static public void ClearBoardTempData()
        {
            AIBackgroundWorker.StopDefault();
            WindowManager.CloseAllWindow(WindowManager.Unimportant);
            ResultUtility.ResultTaskSouceList.Clear();
            ResultUtility.ResultTaskSouce = null;

            if (CurrentEventInvoker != null)
            {
                CurrentEventInvoker.Cancel();
            }
            ActionManager.Clear();
            EventManager.Clear();
            IsWaitingSyncEvent = false;
            HasWaitingSyncCharacter = false;
            SyncWaitDictionary.Clear();
            IsPartyEventNotifier = false;
            // The active characters are read before the control lists are cleared further down.
            // With the default arguments, object-type, knocked-out and invisible characters are
            // left out, so their controls are not stopped here.
            var characterList = GetBoardActiveCharacterList();
            foreach (var character in characterList)
            {
                var co = GetBoardObject(character.Id);
                if (co != null)
                {
                    co.Stop();
                }
            }

            MockObjectDataControlList.Clear();
            ObjectDataControlList.Clear();

            // Detaches the pending navigation request and the sync wait from the character that
            // stays in use across boards.
            if (UsingCharacter != null)
            {
                UsingCharacter.PlayerCharacter.NavigateRequest = null;
                UsingCharacter.IsWaitSync = false;
            }
            Mode = ModeType.Normal;
            IsGameOver = false;
            // Goes through the setter, so the board notifier indicator is refreshed. It is hidden
            // unless UserId is also null.
            BoardEventNotifierId = null;
            CallNextCommandIdDictionary.Clear();
            // The timer and the wait window belong to the main view's tactics window, so they are
            // only touched when the view exists.
            if (MainPage.GetMainViewControl() != null)
            {
                ActionUtility.RequestTarget = null;
                MainPage.GetMainViewControl().TacticsWindow.StopTimer();
                MainPage.GetMainViewControl().TacticsWindow.WaitWindow.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        #endregion

        #region 静的フィールド
        static IsolatedStorageFile _IsolatedStorageFile;
        static public IsolatedStorageFile IsolatedStorageFile
        {
            set { UserDataManager._IsolatedStorageFile = value; }
            get { return UserDataManager._IsolatedStorageFile; }
        }

        static List<BoardObjectControl> _MockObjectDataControlList;
        static public List<BoardObjectControl> MockObjectDataControlList
        {
            set { UserDataManager._MockObjectDataControlList = value; }
            get { return UserDataManager._MockObjectDataControlList; }
        }

        static List<BoardObjectControl> _ObjectDataControlList;
        static public List<BoardObjectControl> ObjectDataControlList
        {
            set { UserDataManager._ObjectDataControlList = value; }
            get { return UserDataManager._ObjectDataControlList; }
        }

        static Dictionary<string, FrameworkElement> _ControlDictionary;
        static public Dictionary<string, FrameworkElement> ControlDictionary
        {
            set { UserDataManager._ControlDictionary = value; }
            get { return UserDataManager._ControlDictionary; }
        }

        static SoundManager _SoundManager;
        static public SoundManager SoundManager
        {
            set { UserDataManager._SoundManager = value; }
            get { return UserDataManager._SoundManager; }
        }
        #endregion

        #region フィールド
        static EventInvoker _CurrentEventInvoker;
        static public EventInvoker CurrentEventInvoker
        {
            set { UserDataManager._CurrentEventInvoker = value; }
            get { return UserDataManager._CurrentEventInvoker; }
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Keyed and valued by string. It is emptied by ClearBoardTempData.
        /// </summary>
        static Dictionary<string, string> _CallNextCommandIdDictionary = new Dictionary<string, string>();
        static public Dictionary<string, string> CallNextCommandIdDictionary
        {
            set { UserDataManager._CallNextCommandIdDictionary = value; }
            get { return UserDataManager._CallNextCommandIdDictionary; }
        }

        /// <summary>
        /// Maps a string key to a count. It is emptied by ClearBoardTempData, together with the two
        /// sync flags.
        /// </summary>
        static Dictionary<string, int> _SyncWaitDictionary = new Dictionary<string, int>();
        static public Dictionary<string, int> SyncWaitDictionary
        {
            set { UserDataManager._SyncWaitDictionary = value; }
            get { return UserDataManager._SyncWaitDictionary; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// The lists and the dictionary are created here, so ClearBoardTempData and the lookups can
        /// use them without null checks. ConfigData is created before Load is called on it.
        /// </summary>
        static UserDataManager()
        {
            BoardEditMode = BoardEditModeType.Pointer;
            ObjectDataControlList = new List<BoardObjectControl>();
            MockObjectDataControlList = new List<BoardObjectControl>();
            SoundManager = new SoundManager();
            ControlDictionary = new Dictionary<string, FrameworkElement>();
            Mode = ModeType.Normal;
            ConfigData = new ConfigData();
            ConfigData.Load();
        }
        #endregion
        #region メソッド(スタティック)

        /// <summary>
        /// Keeps controls whose detail data is a Character and resolves each one through
        /// ServiceDataManager.GetCharacter by Id. Object-type entries are dropped unless
        /// allowObject is set, and knocked-out ones unless allowKnockout is set; null and invisible
        /// results are always removed. Example: a visible player, a knocked-out enemy and a visible
        /// object character give one result with the defaults, and two when both flags are true.
        /// </summary>
        static public List<Character> GetBoardActiveCharacterList(bool allowObject = false, bool allowKnockout = false)
        {
            var boardObjectList = ObjectDataControlList.Where(p => p.ObjectData != null
                 && p.ObjectData.DetailData is Character).ToList();
            IEnumerable<Character> characterList = null;
            if (allowObject)
            {
                characterList = boardObjectList.Select(p => ServiceDataManager.GetCharacter(p.ObjectData.DetailData.Id)).ToList();
            }
            else
            {
                characterList = boardObjectList.Where(p => p.ObjectData.ObjectType != ObjectType.Object)
                    .Select(p => ServiceDataManager.GetCharacter(p.ObjectData.DetailData.Id)).ToList();
            }
            if (allowKnockout == false)
            {
                characterList = characterList.Where(p => p != null && !p.IsKnockedOut()).ToList();
            }
            return characterList.Where(p => p != null && p.IsVisible).ToList();
        }

        /// <summary>
        /// The first control whose ObjectData.Id equals id is returned first. Only if there is
        /// none, and id is non-empty, a character whose PrivateId equals id is searched for.
        /// Returns null when both searches fail.
        /// </summary>
        static public BoardObjectControl GetBoardObject(string id)
        {
            //IDが一致するもの or PrivateIdが一致するキャラクターを検索する
            var targetObject = ObjectDataControlList.Where(p => p.ObjectData.Id == id).FirstOrDefault();
            if (targetObject != null)
            {
                return targetObject;
            }
            if (string.IsNullOrEmpty(id) == false)
            {
                targetObject = ObjectDataControlList.Where(p =>
                    (p.ObjectData.DetailData is Character && ((Character)p.ObjectData.DetailData).PrivateId == id)).FirstOrDefault();
                if (targetObject != null)
                {
                    return targetObject;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first entry whose Scenario.Id equals id, or null when there is no match or
        /// the list is empty.
        /// </summary>
        static public CharacterScenario GetCharacterScenario(string id)
        {
            //IDが一致するものを検索する
            var targetObject = CharacterScenarioList.Where(p => p.Scenario.Id == id).FirstOrDefault();
            if (targetObject != null)
            {
                return targetObject;
            }
            return null;
        }
        #endregion

        #region プロパティ(スタティック)
        /// <summary>
        /// A plain get/set holder; nothing shown here clears it, including ClearBoardTempData.
        /// </summary>
        static IdentifyToken _UserToken;
        static public IdentifyToken UserToken
        {
            set { UserDataManager._UserToken = value; }
            get { return UserDataManager._UserToken; }
        }
        #endregion
    }
}
