/*
 * Shared loading flow for scenarios. Load asks whether to save pending master-menu edits, then
 * starts LoadAsync. LoadAsync fetches the scenario text and the character scenario in parallel
 * through the two abstract methods and deserializes the text. It stores the result in
 * UserDataManager, lets the subclass adjust it in Loaded, switches the character's current
 * scenario unless loading as an open board, sets the master menu's visibility and read-only state,
 * and navigates to the board GetNavigateBoardId picks. A failure shows an error dialog that offers
 * a return to the home point or another attempt.
 */
using questnotesWebSite.Window;
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using questnotesWebSite.Manager;
using questnotesWebSite.Extend;
using questnotesWebSite.Enums;
using questnotesWebSite.Controls;
using System.Collections.Generic;
using QuestNotesCommon.Utility;
using questnotesWebSite.Utility;
using System.Linq;
using QuestNotesCommon.Attribute;
using System.Threading.Tasks;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Data
{
    public abstract class ScenarioLoaderBase : IScenarioLoader
    {
        /// <summary>
        /// When true, the character's current scenario is left unchanged and the board to open is
        /// read from the URL's query.
        /// </summary>
        public bool IsLoadingAsOpenBoard { get; set; }

        /// <summary>
        /// The follow-up action rides in the dialog's Tag and runs when the dialog closes, whatever
        /// the answer; OK only adds a save before it.
        /// </summary>
        private void ConfirmSaveChange(Action action)
        {
            var windowSaveChange = new NotifyChildWindow();
            windowSaveChange.MessageContent = "現在開いているシナリオが変更されています。" + Environment.NewLine + "変更を保存しますか？";
            windowSaveChange.ButtonType = NotifyChildWindowButton.OKCancel;
            windowSaveChange.NotifyType = NotifyChildWindowType.Info;
            windowSaveChange.Closed += new EventHandler(windowSaveChange_Closed);
            windowSaveChange.Tag = action;
            windowSaveChange.ShowDialog();
        }

        /// <summary>
        /// シナリオリスト指定時にキャラクターシナリオを切り替える
        /// </summary>
        /// <param name="characterScenario"></param>
        private void SetActiveCharacterScenario(CharacterScenario characterScenario)
        {
            UserDataManager.ClearScenarioTempData();

            // Written after LoadAsync has recorded whether a different scenario is being opened,
            // because that check reads this value.
            UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId = characterScenario.Scenario.Id;

            // The character and skill windows are collapsed on every scenario switch.
            MainPage.GetMainViewControl().CharacterWindow.ChangeVisiblityChangeStatus(Visibility.Collapsed);
            MainPage.GetMainViewControl().SkillWindow.ChangeVisiblityChangeStatus(Visibility.Collapsed);
        }

        private void windowSaveChange_Closed(object sender, EventArgs e)
        {
            var windowSaveChange = sender as NotifyChildWindow;
            var action = windowSaveChange.Tag as Action;
            if (windowSaveChange.DialogResult == true)
            {
                MainPage.GetMainViewControl().masterMenu.SaveData();
            }
            action();
        }

        protected virtual void Loaded(ScenarioData scenarioData, CharacterScenario characterScenario)
        {
        }

        /// <summary>
        /// The value is kept in Tag so that a Cancel answer can retry the same load.
        /// </summary>
        private void ShowErrorWindow(string url)
        {
            var window = new NotifyChildWindow();
            window.Tag = url;
            window.MessageContent = "クエストファイルが読み込めません。ホームポイントに戻りますか？";
            window.ButtonType = NotifyChildWindowButton.OKCancel;
            window.NotifyType = NotifyChildWindowType.Error;
            window.Closed += new EventHandler(window_Closed);
            window.ShowDialog();
        }

        private void window_Closed(object sender, EventArgs e)
        {
            var window = sender as NotifyChildWindow;
            // OK returns the character to its home point; any other result starts Load again with
            // the same value, so the dialog can keep coming back until a load succeeds or OK is
            // chosen.
            if (window.DialogResult == true)
                UserDataManager.QuestNotesClient.CharacterReturnHomePointAsyncExtend();
            else
                Load(window.Tag.ToString());
        }

        /// <summary>
        /// 読み込み処理を呼び出し元に戻してから行う
        /// </summary>
        public void Load(string value)
        {
            // The save prompt appears only for unsaved edits on an editable scenario; read-only
            // scenarios load without asking.
            if (MainPage.GetMainViewControl().masterMenu.IsEditted &&
                !MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario)
            {
                Action action = () => this.LoadAsync(value);
                ConfirmSaveChange(action);
            }
            else
                LoadAsync(value);
        }

        /// <summary>
        /// This is async void, so callers never see its failures; the catch below turns any
        /// exception, including one rethrown by the await, into the error dialog.
        /// </summary>
        private async void LoadAsync(string value)
        {
            var mainView = MainPage.GetMainViewControl();
            if (mainView != null)
                mainView.ResetEditMode();

            var waitWindow = WindowManager.ShowLoadingWindow("Loading Scenario...");

            try
            {
                // Both requests are started before either is awaited, so the download and the
                // service call overlap.
                var scnTask = this.LoadData(value);
                var charaScenarioTask = this.LoadCharacterScenario(value);

                await TaskEx.WhenAll(scnTask, charaScenarioTask);

                WindowManager.CloseLoadingWindow(waitWindow);
                var scenarioData = SerializeUtility.Deserialize<ScenarioData>(scnTask.Result);

                bool isOldScenario = false;
                // Captured before SetActiveCharacterScenario overwrites CurrentScenarioId; true
                // means another scenario is being opened, and the value reaches GetNavigateBoardId
                // as isFirstLoading.
                if (UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId != value)
                    isOldScenario = true;

                // A null deserialization result gets the same error dialog as a failed request.
                if (scnTask.IsFaulted || charaScenarioTask.IsFaulted || scenarioData == null)
                    this.ShowErrorWindow(value);
                else
                {
                    UserDataManager.ScenarioData = scenarioData;
                    // Copied before the subclass hook runs, so a loader that replaces Id in Loaded
                    // still leaves the file's Id here.
                    scenarioData.BaseScenairoId = scenarioData.Id;

                    this.Loaded(scenarioData, charaScenarioTask.Result);

                    if (!IsLoadingAsOpenBoard)
                        this.SetActiveCharacterScenario(charaScenarioTask.Result);

                    this.ChangeMasterMenuVisible(charaScenarioTask.Result, scenarioData);

                    // Navigation goes through AsyncUtility, so an exception thrown while
                    // navigating inline on the UI thread shows the error window instead of
                    // propagating.
                    var bordId = GetNavigateBoardId(value, scenarioData, isOldScenario);
                    AsyncUtility.InvokeHandlingError(() => MainPage.GetMainViewControl().Navigate(bordId));
                }
            }
            catch
            {
                WindowManager.CloseLoadingWindow(waitWindow);
                this.ShowErrorWindow(value);
            }
        }

        private void ChangeMasterMenuVisible(CharacterScenario characterScenario, ScenarioData scenarioData)
        {
            var window = MainPage.GetMainViewControl();
            if (characterScenario.Scenario.MasterId == UserDataManager.UserId
                || characterScenario.Scenario.MasterId == "@MasterPortal"
                || UserDataManager.User.UserType == UserType.Administrator)
            {
                window.masterMenu.Visibility = Visibility.Visible;
                window.utilityButtonMenu.VisiblityStackPanelMaster = Visibility.Visible;
                window.masterMenu.IsReadOnlyScneario = characterScenario.Scenario.Id.StartsWith("http:");

                // Only this first branch loads the scenario into the command autocomplete.
                Controls.CommandControl.AutoCompleteManager.LoadSourceScenario();
            }
            else if (scenarioData.IsOpen
                && UserDataManager.UsingCharacter.CharacterBase.CharacterClass.Where(p => p.Class.Id == "Master").FirstOrDefault() != null)
            {
                window.masterMenu.Visibility = Visibility.Visible;
                window.utilityButtonMenu.VisiblityStackPanelMaster = Visibility.Visible;
                window.masterMenu.IsReadOnlyScneario = true;
            }
            else
            {
                window.masterMenu.Visibility = Visibility.Collapsed;
                window.utilityButtonMenu.VisiblityStackPanelMaster = Visibility.Collapsed;
                window.masterMenu.IsReadOnlyScneario = false;
            }
            // Refreshed after every branch so that the menu reflects the new visibility and
            // read-only flag.
            window.masterMenu.Refresh();
        }

        protected abstract Task<string> LoadData(string value);

        protected abstract Task<CharacterScenario> LoadCharacterScenario(string value);

        /// <summary>
        /// クエストロード後に指定した場所に移動します。
        /// </summary>
        protected string GetNavigateBoardId(string value, ScenarioData scenarioData, bool isFirstLoading)
        {
            // Order of choice: a pending '@' navigate request first, then the open-board URL
            // rules, then resuming the current board, and finally the scenario's entry board.
            if (UserDataManager.UsingCharacter.PlayerCharacter.NavigateRequest != null
                && UserDataManager.UsingCharacter.PlayerCharacter.NavigateRequest.StartsWith("@"))
            {
                // E.g. '@B1' and '@%B1' both give 'B1'; the request is cleared so that it is used
                // only once.
                var navigateId = UserDataManager.UsingCharacter.PlayerCharacter.NavigateRequest.Remove(0, "@".Length);
                if (navigateId.StartsWith("%"))
                {
                    //何らかの理由により@が二つついてしまった場合の為
                    navigateId = navigateId.Remove(0, "%".Length);
                }
                UserDataManager.UsingCharacter.PlayerCharacter.NavigateRequest = null;
                return navigateId;
            }
            else if (IsLoadingAsOpenBoard)
            {
                //URLからボードIDが指定されている場合
                var queryDictionary = QueryStringHelper.ParseQueryString(value);
                // With an id query, that board is opened only if it exists in the loaded scenario
                // (matched case-insensitively) and either allows favorites or the character
                // already stands on a board of this scenario.
                if (queryDictionary.ContainsKey("id"))
                {
                    string originalId = questnotesWebSite.Utility.BoardUtility.GetOriginalBoardId(queryDictionary["id"]);

                    //ボードIDが指定されていて最終更新他シナリオ
                    var addedBoard = UserDataManager.ScenarioData.BoardDataList.Where(p => p.Id.ToLower() == originalId.ToLower()).FirstOrDefault();
                    if (addedBoard != null && (addedBoard.IsAllowFavorite || (UserDataManager.UsingCharacter.Board != null && UserDataManager.ScenarioData.Id == UserDataManager.UsingCharacter.Board.OwnerScenarioId)))
                    {
                        return originalId;
                    }
                    else
                    {
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "指定したボードは直接参加できません。", Enums.SystemColors.System, null);
                        // With no entry board, the code falls through to the final return, which
                        // yields that same null or empty EntryBoardId.
                        if (!string.IsNullOrEmpty(UserDataManager.ScenarioData.EntryBoardId))
                        {
                            MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "初期ボードに移動します。", Enums.SystemColors.System, null);
                            return UserDataManager.ScenarioData.EntryBoardId;
                        }
                    }
                }
                else
                {
                    if (UserDataManager.UsingCharacter.Board != null
                        && UserDataManager.UsingCharacter.Board.OwnerScenarioId == scenarioData.Id)
                    {
                        // Without an id query, when the current board belongs to this scenario,
                        // its own Id is parsed as a query string and its id parameter is reused;
                        // otherwise the entry board is used.
                        System.Collections.Generic.Dictionary<string, string> urlQuery = QueryStringHelper.ParseQueryString(UserDataManager.UsingCharacter.Board.Id);
                        if (urlQuery.ContainsKey("id"))
                        {
                            return Utility.BoardUtility.GetOriginalBoardId(urlQuery["id"]);
                        }
                    }
                }
            }
            else
            {
                // Outside open-board loads, the current board is resumed only when the same
                // scenario is reloaded and the board belongs to it.
                if (!isFirstLoading
                    && UserDataManager.UsingCharacter.Board != null
                    && UserDataManager.UsingCharacter.Board.OwnerScenarioId == scenarioData.Id)
                {
                    return Utility.BoardUtility.GetOriginalBoardId(UserDataManager.UsingCharacter.Board.Id);
                }
            }
            return UserDataManager.ScenarioData.EntryBoardId;
        }
    }
}
