/*
 * Runs the scenario editor's menu bar. Each click handler checks a precondition and then shows or
 * toggles one of the child windows held in the properties below. The checks are that a scenario is
 * loaded and the user may edit it, or that the character is not in a party whose member count
 * differs from one. A new scenario arrives through the service client's CreateScenarioCompleted
 * callback, which builds a one-board starter scenario, serializes it, uploads it and loads that
 * same text. Saving pushes event edits into UserDataManager.ScenarioData and clears edit flags. It
 * then stops any running command, stamps the assembly version, serializes and uploads in the
 * background, reporting the outcome in chat and a dialog.
 */
namespace questnotesWebSite.Controls {
    using System;
    using System.Linq;
    using System.IO;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using questnotesWebSite.Controls.Master;
    using questnotesWebSite.Controls.Master.Window;
    using questnotesWebSite.Data;
    using VIBlend.Silverlight.Controls;
    using questnotesWebSite.ServiceReference1;
    using questnotesWebSite.Enums;
    using questnotesWebSite.Interface;
    using QuestNotesCommon.Utility;
    using questnotesWebSite.Utility;
    using System.ServiceModel;
    using questnotesWebSite.Manager;
    using mpost.SilverlightMultiFileUpload.Utils.Constants;

    public partial class MasterMenuControl : UserControl {

        /// <summary>
        /// Static, so one command window is shared by every instance of this control and reused on
        /// every click. It is created lazily in menuCommand_Click.
        /// </summary>
        private static CommandChildWindow temporaryCommandWindow;

        /// <summary>
        /// ボードが編集されているか、またはイベントが編集されている場合trueを返す
        /// </summary>
        public bool IsEditted {
            // True if the event manager, any of its child edit windows or the board window is
            // flagged as edited. A window that was never opened (null) counts as unedited. Cast
            // requires every child of the event manager to be an EventEditChildWindow.
            get {
                if(EventManagerWindow != null) {
                    if(EventManagerWindow.IsEdited || EventManagerWindow.ChildWindows.Cast<EventEditChildWindow>().Where(p => p.IsEdited).FirstOrDefault() != null) {
                        return true;
                    }
                }
                if(BoardWindow != null) {
                    if(BoardWindow.IsEdited) {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Plain backing field. saveDataFile reads it through the main view's masterMenu and
        /// refuses to save when it is true.
        /// </summary>
        private bool isReadOnlyScenario = false;
        public bool IsReadOnlyScneario {
            get {
                return isReadOnlyScenario;
            }
            set {
                isReadOnlyScenario = value;
            }
        }

        #region Child Window Properties

        /// <summary>
        /// Each window stays null until first opened. The static-window helpers return the instance
        /// to store back here, so later clicks toggle the same window instead of building a new
        /// one.
        /// </summary>
        public OpenScenarioChildWindow OpenScenarioWindow { get; set; }
        public ScenarioChildWindow ScenarioWindow { get; set; }
        public VariableManagerWindow VariableManagerWindow { get; set; }
        public BoardChildWindow BoardWindow { get; set; }
        public EventManagerChildWindow EventManagerWindow { get; set; }
        public DatabaseWindow SkillDatabaseWindow { get; set; }
        public DatabaseWindow ItemDatabaseWindow { get; set; }
        public DatabaseWindow ItemSeriesDatabaseWindow { get; set; }
        public DatabaseWindow CharacterDatabaseWindow { get; set; }
        public ResourceChildWindow ResourceWindow { get; set; }
        #endregion

        public MasterMenuControl() {
            this.InitializeComponent();
            // Window creation and the service subscription wait until the control is loaded.
            this.Loaded += new RoutedEventHandler(MasterMenuControl_Loaded);
        }

        private void MasterMenuControl_Loaded(object sender, RoutedEventArgs e) {
            // The scenario and resource windows are built eagerly because their menu handlers pass
            // them to the window helper without storing a returned instance.
            this.ScenarioWindow = new ScenarioChildWindow();
            this.ResourceWindow = new ResourceChildWindow();
            // The subscription only happens if the client exists when the control loads. Otherwise
            // creation results are not handled by this control.
            if(questnotesWebSite.Manager.UserDataManager.QuestNotesClient != null) {
                questnotesWebSite.Manager.UserDataManager.QuestNotesClient.CreateScenarioCompleted += this.QuestNotesClient_CreateScenarioCompleted;
            }
            // The series menu is hidden unless a user is logged in and that user is an
            // Administrator.
            if (UserDataManager.User == null || UserDataManager.User.UserType != UserType.Administrator) menuSeries.Visibility = Visibility.Collapsed;

        }

        private void QuestNotesClient_CreateScenarioCompleted(object sender, CreateScenarioCompletedEventArgs e) {
            // The callback body is marshalled to the UI dispatcher because it shows dialogs and
            // closes windows. e.UserState carries whatever object started the request.
            questnotesWebSite.Utility.AsyncUtility.DispatcherBeginInvoke(() => {
                // On error or cancellation, e.Result is not read. An error dialog is shown and the
                // requesting window is closed if it was passed as user state.
                if(e.Error != null || e.Cancelled) {
                    NotifyChildWindow.ShowDialog("新規シナリオの作成に失敗しました。", Enums.NotifyChildWindowButton.OK, questnotesWebSite.Enums.NotifyChildWindowType.Error);
                    if(e.UserState is CreateNewChildWindow) ((CreateNewChildWindow)e.UserState).Close();
                    return;
                }
                string message = "新規シナリオを作成しました。" + Environment.NewLine + "シナリオID：" + e.Result.Id;
                NotifyChildWindow.ShowDialog(message, Enums.NotifyChildWindowButton.OK, questnotesWebSite.Enums.NotifyChildWindowType.Info);

                // If the user state is not a CreateNewChildWindow, the success dialog still
                // appears but no starter file is uploaded or loaded.
                CreateNewChildWindow window = e.UserState as CreateNewChildWindow;
                if(window != null) {

                    //新規にシナリオファイルをアップロードする
                    ScenarioData data = new ScenarioData();
                    data.Id = e.Result.Id;
                    BoardData boardData = new BoardData();
                    boardData.Name = "新規ボード";
                    // The board Id is "board:", then the scenario Id, then a new GUID, with no
                    // separator. For scenario "abc" it is "board:abc" followed by the 36-character
                    // GUID text. The same Id becomes the entry board.
                    boardData.Id = "board:" + data.Id + Guid.NewGuid().ToString();
                    data.BoardDataList.Add(boardData);
                    data.EntryBoardId = boardData.Id;
                    string result = SerializeUtility.Serialize(data);
                    // A null serialization result skips the upload and load, but the window is
                    // still closed.
                    if(result != null) {
                        // The stream holds the UTF-8 bytes of the serialized text, and the loader
                        // below receives the same string.
                        System.IO.Stream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(result));

                        //中身のないデータだとデータが汚染されてロードエラーになるので、ファイルDLから中身を作るため更新はロード後にやる
                        questnotesWebSite.Utility.UploadUtility.UploadFile(e.Result.Id, stream, UploadType.Scenario, e.Result.Id, null);

                        var loader = new CreateScenarioLoader();
                        loader.Load(result);

                    }

                    // The window is closed only after the upload and load have been started.
                    window.Close();
                }

            });
        }

        /// <summary>
        /// async void, so saveDataFile does not wait for it and the outcome reaches the user only
        /// through chat and dialogs.
        /// </summary>
        private async void SaveScenario(string result) {

            // The chat notice is posted before the upload starts, so progress is visible while it
            // runs.
            MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "シナリオを保存中です。", Enums.SystemColors.System);
            Stream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(result));
            ScenarioUserFile scenario = new ScenarioUserFile();
            // Uses the loaded scenario's Id, so ScenarioData must be non-null. saveDataFile has
            // already serialized it by this point.
            scenario.ScenarioId = UserDataManager.ScenarioData.Id;
            scenario.FileStream = stream;
            var state = await scenario.UploadScenario(this.Dispatcher);
            // A finished upload ends in UploadCompleteWaitingForFile; any other state shows the error dialog.
            if (state == mpost.SilverlightMultiFileUpload.Utils.Constants.Enums.FileStates.UploadCompleteWaitingForFile) {
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "シナリオを保存しました。", Enums.SystemColors.System);
                string message = "シナリオを保存しました。";
                NotifyChildWindow.ShowDialog(message, Enums.NotifyChildWindowButton.OK, questnotesWebSite.Enums.NotifyChildWindowType.Info);
                    
            } else {
                string message = "シナリオの保存に失敗しました。" + Environment.NewLine + "何度も失敗する場合、サーバーがメンテナンス中の可能性があります。お手数ですがエクスポートしてファイルとして保存してください。";
                NotifyChildWindow.ShowDialog(message, Enums.NotifyChildWindowButton.OK, questnotesWebSite.Enums.NotifyChildWindowType.Error);
            }
        }

        /// <summary>
        /// Steps run in this order: read-only check, stop the current command, stamp the version,
        /// serialize, then upload.
        /// </summary>
        private void saveDataFile() {

            // The flag is read from the main view's masterMenu, not from this instance.
            if (MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario) {
                NotifyChildWindow.ShowDialog("このシナリオは保存できません。", Enums.NotifyChildWindowButton.OK, questnotesWebSite.Enums.NotifyChildWindowType.Caution);
            } else {

                // The current command of a running event is broken off before the data is
                // serialized.
                if (UserDataManager.CurrentEventInvoker != null && UserDataManager.CurrentEventInvoker.CurrentCommandData != null) {
                    UserDataManager.CurrentEventInvoker.CurrentCommandData.Break();
                }

                //バージョン情報の更新
                UserDataManager.ScenarioData.Version = ReflectionUtility.GetAssemblyVersion().ToString();

                string result = SerializeUtility.Serialize(UserDataManager.ScenarioData);
                // A null serialization result skips the upload without any message.
                if (result != null) {
                    SaveScenario(result);
                }
            }
        }


        /// <summary>
        /// As in the other database handlers, the factory only runs when no window exists yet. The
        /// returned window is stored so later clicks toggle that same instance.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e) {
            Func<DatabaseWindow> action = () => new DatabaseWindow(new ItemDatabaseController()) { Name = "ItemDatabaseWindow" };
            this.ItemDatabaseWindow = WindowManager.ChangeVisibleForStaticWindow(this.ItemDatabaseWindow, questnotesWebSite.Manager.WindowPositionHorizontal.Center, questnotesWebSite.Manager.WindowPositionVertical.Center, action);
        }

        private void menuSkill_Click(object sender, EventArgs e) {
            Func<DatabaseWindow> action = () => new DatabaseWindow(new SkillDatabaseController()) { Name = "SkillDatabaseWindow" };
            this.SkillDatabaseWindow = WindowManager.ChangeVisibleForStaticWindow(this.SkillDatabaseWindow, questnotesWebSite.Manager.WindowPositionHorizontal.Center, questnotesWebSite.Manager.WindowPositionVertical.Center, action);

        }

        private void menuCharacter_Click(object sender, EventArgs e) {
            Func<DatabaseWindow> action = () => new DatabaseWindow(new CharacterDatabaseController()) { Name = "CharacterDatabaseWindow" };
            this.CharacterDatabaseWindow = WindowManager.ChangeVisibleForStaticWindow(this.CharacterDatabaseWindow, questnotesWebSite.Manager.WindowPositionHorizontal.Center, questnotesWebSite.Manager.WindowPositionVertical.Center, action);

        }

        private void menuNew_Click(object sender, EventArgs e) {

            // Creating a scenario is blocked when the character is in a party whose member count
            // is not exactly one. A party of one is allowed.
            if (UserDataManager.UsingCharacter.Party != null && UserDataManager.UsingCharacter.Party.Character.Count != 1) {
                string message = "パーティーに参加している場合はシナリオを開けません。";
                NotifyChildWindow.ShowDialog(message, Enums.NotifyChildWindowButton.OK, questnotesWebSite.Enums.NotifyChildWindowType.Error);
                return;
            }

            // The service reply is handled in QuestNotesClient_CreateScenarioCompleted, which
            // closes this window only if it comes back as the user state.
            CreateNewChildWindow window = new CreateNewChildWindow();
            WindowManager.ShowFloatbleWindow(window, questnotesWebSite.Manager.WindowPositionHorizontal.Center, questnotesWebSite.Manager.WindowPositionVertical.Center);

        }

        private void menuOpen_Click(object sender, EventArgs e) {

            if (UserDataManager.UsingCharacter.Party != null && UserDataManager.UsingCharacter.Party.Character.Count != 1) {
                string message = "パーティーに参加している場合はシナリオを開けません。";
                NotifyChildWindow.ShowDialog(message, Enums.NotifyChildWindowButton.OK, questnotesWebSite.Enums.NotifyChildWindowType.Error);
                return;
            }

            OpenScenarioChildWindow window = new OpenScenarioChildWindow();
            // The chosen scenario is handled when the window closes, in window_Closed.
            window.Closed += new EventHandler(window_Closed);
            WindowManager.ShowFloatbleWindow(window, questnotesWebSite.Manager.WindowPositionHorizontal.Center, questnotesWebSite.Manager.WindowPositionVertical.Center);
        }

        private void window_Closed(object sender, EventArgs e) {
            // Only a dialog closed with DialogResult true is kept as OpenScenarioWindow.
            // Navigation also needs a selected scenario.
            OpenScenarioChildWindow window = sender as OpenScenarioChildWindow;
            if (window != null && window.DialogResult == true) {
                this.OpenScenarioWindow = window;
                if (window.Scenario != null) {
                    BoardUtility.Navigate(window.Scenario.Id, false, -1, -1);
                }
            }
        }

        /// <summary>
        /// Hides the board, event manager and scenario windows, and refreshes the board and event
        /// manager windows. The database windows only reload their local data and keep their
        /// visibility.
        /// </summary>
        public void Refresh(){
            if(BoardWindow != null){
                BoardWindow.Visibility = System.Windows.Visibility.Collapsed;
                BoardWindow.Refresh();
            }
            if(EventManagerWindow != null){
                EventManagerWindow.Visibility = System.Windows.Visibility.Collapsed;
                EventManagerWindow.Refresh();
            }
            if(ScenarioWindow != null){
                ScenarioWindow.Visibility = System.Windows.Visibility.Collapsed;
            }
            if(CharacterDatabaseWindow != null){
                CharacterDatabaseWindow.itemDatabaseControl1.RefreshLocalData();
            }
            if(ItemDatabaseWindow != null){
                ItemDatabaseWindow.itemDatabaseControl1.RefreshLocalData();
            }
            if(SkillDatabaseWindow != null){
                SkillDatabaseWindow.itemDatabaseControl1.RefreshLocalData();
            }
        }

        private void menuScenario_Click(object sender, EventArgs e) {
            if (!scenarioLoadCheck()) return;
            // The return value is not stored, because ScenarioWindow was already created in the
            // Loaded handler.
            WindowManager.ChangeVisibleForStaticWindow(this.ScenarioWindow, questnotesWebSite.Manager.WindowPositionHorizontal.Center, questnotesWebSite.Manager.WindowPositionVertical.Center);
        }

        private bool scenarioLoadCheck() {

            if (UserDataManager.ScenarioData == null) {
                string message = "シナリオファイルが開かれていません。";
                NotifyChildWindow.ShowDialog(message, Enums.NotifyChildWindowButton.OK, questnotesWebSite.Enums.NotifyChildWindowType.Error);
                return false;
            } else {
                if (UserDataManager.ScenarioData.IsOpen) {
                    return true;
                } else {
                    if (UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id).Scenario.MasterId == "@MasterPortal") {
                        return true;
                    }
                    // Otherwise only administrators, or the user whose Id equals the scenario's
                    // MasterId, pass.
                    if(UserDataManager.ScenarioData != null && UserDataManager.User.UserType == UserType.Administrator || UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id).Scenario.MasterId == UserDataManager.User.Id) {
                        return true;
                    } else {
                        return false;
                    }
                }
            }
        }

        private void menuResource_Click(object sender, EventArgs e) {
            WindowManager.ChangeVisibleForStaticWindow(this.ResourceWindow, questnotesWebSite.Manager.WindowPositionHorizontal.Center, questnotesWebSite.Manager.WindowPositionVertical.Center);
        }

        private void menuInterupt_Click(object sender, EventArgs e) {
            // Breaks the running event invoker. Nothing happens when no event is running.
            if(UserDataManager.CurrentEventInvoker != null){
                UserDataManager.CurrentEventInvoker.Break();
            }
        }

        private void menuBoard_Click(object sender, EventArgs e) {
            if (!scenarioLoadCheck()) return;
            this.BoardWindow = WindowManager.ChangeVisibleForStaticWindow(this.BoardWindow, questnotesWebSite.Manager.WindowPositionHorizontal.Center, questnotesWebSite.Manager.WindowPositionVertical.Center);
        }

        private void menuEvent_Click(object sender, EventArgs e) {
            if (!scenarioLoadCheck()) return;
            this.EventManagerWindow = WindowManager.ChangeVisibleForStaticWindow(this.EventManagerWindow, questnotesWebSite.Manager.WindowPositionHorizontal.Center, questnotesWebSite.Manager.WindowPositionVertical.Center);
        }

        /// <summary>
        /// Event edits must be written into the scenario data before saveDataFile serializes it.
        /// The edit flags are cleared before saving, even if the scenario is read-only or the
        /// upload fails.
        /// </summary>
        public void SaveData() {
            // Skipped when the event manager was never opened, since there are then no event edits
            // to reflect.
            if(this.EventManagerWindow != null) {
                this.EventManagerWindow.DataReflect(true);
                this.EventManagerWindow.IsEdited = false;
                // Event editors closed with OK are kept; their edits are saved now too.
                foreach (var window in this.EventManagerWindow.ChildWindows.Cast<EventEditChildWindow>()) window.IsEdited = false;
            }
            // Only the board's edit flag is cleared. Its data is not pushed here the way event
            // data is.
            if(this.BoardWindow != null) {
                this.BoardWindow.IsEdited = false;
            }
            saveDataFile();
        }

        /// <summary>
        /// The menu path applies scenarioLoadCheck. Callers of the public SaveData bypass that
        /// check.
        /// </summary>
        private void menuSave_Click(object sender, EventArgs e) {
            if (!scenarioLoadCheck()) return;
            SaveData();
        }

        private void menuVariable_Click(object sender, EventArgs e) {
            if(!scenarioLoadCheck()) return;
            this.VariableManagerWindow = WindowManager.ChangeVisibleForStaticWindow(this.VariableManagerWindow, questnotesWebSite.Manager.WindowPositionHorizontal.Center, questnotesWebSite.Manager.WindowPositionVertical.Center);
        }

        /// <summary>
        /// The OK button is hidden once when the window is created. Because the window is static,
        /// that choice holds for every later click.
        /// </summary>
        private void menuCommand_Click(object sender, EventArgs e) {

            if(temporaryCommandWindow == null) {
                temporaryCommandWindow = new CommandChildWindow();
                temporaryCommandWindow.OKButton.Visibility = Visibility.Collapsed;
            }

            WindowManager.ShowStaticWindow(temporaryCommandWindow, questnotesWebSite.Manager.WindowPositionHorizontal.Center, questnotesWebSite.Manager.WindowPositionVertical.Center);

        }

        /// <summary>
        /// Shows the hovered menu element's Tag as help text. The Tag must be non-null, or ToString
        /// throws a NullReferenceException.
        /// </summary>
        private void menu_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            var target = sender as FrameworkElement;
            if(target != null) {
                MainViewControl.SetHelpText(target.Tag.ToString());
            }
        }

        /// <summary>
        /// Reachable only by administrators, because the Loaded handler collapses this menu for
        /// everyone else.
        /// </summary>
        private void menuSeries_Click(object sender, EventArgs e) {
            Func<DatabaseWindow> action = () => new DatabaseWindow(new ItemSeriesDatabaseController()) { Name = "ItemSeriesDatabaseWindow" };
            this.ItemSeriesDatabaseWindow = WindowManager.ChangeVisibleForStaticWindow(this.ItemSeriesDatabaseWindow, questnotesWebSite.Manager.WindowPositionHorizontal.Center, questnotesWebSite.Manager.WindowPositionVertical.Center, action);

        }

    }

}
