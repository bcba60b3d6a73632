/*
 * Shows the signed-in user's three character slots and lets the user start play with an existing
 * character, open the creation window for an empty slot, delete a character or send one back to
 * its home point. The window owns a service client that is created in the constructor and closed
 * in the Closed handler. Every list refresh goes through loadCharacter, which disables the action
 * buttons and calls GetUserAsync; client_GetUserCompleted then rebuilds the list. Delete and
 * return-home both finish by calling loadCharacter from their completion handlers. Starting a game
 * instead logs in on a fresh shared client, loads the full character and closes the window with
 * DialogResult true.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using QuestNotesCommon.Message;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Window
{
    public partial class CharacterSelectChildWindow : Extend.FloatableWindowKeyboradControl
    {
        /// <summary>
        /// Used for list loading, delete and return-home calls. It is created with Create(false),
        /// unlike the shared game client that startOrMake creates with Create(true).
        /// </summary>
        ServiceReference1.QuestNotesServiceClient client = null;
        /// <summary>
        /// Counts failed GetUser calls. It is only ever incremented, so the window retries at most
        /// three times in total before it shows the error window.
        /// </summary>
        int errorCount = 0;

        public CharacterSelectChildWindow()
        {
            client = Utility.QuestNotesClientFactory.Create(false);
            // 媒体停止
            Manager.UserDataManager.SoundManager.StopBGM();

            // BGMを再生する。
            var bgmUrl = "http://storage.example/media/e826532e-b1d0-411e-9dc5-dcd1b435eaac";
            // The handle given here is the one stopped again in the Closed handler.
            Manager.UserDataManager.SoundManager.Play(bgmUrl, true, Manager.SoundManager.SystemBGMId, 1.0, false, null);

            // InitializeComponent has to run before loadCharacter, because loadCharacter touches
            // buttonReturnHome, buttonDelete, OKButton and loadingControl1.
            InitializeComponent();

            // キャラクター読み込み
            loadCharacter();

            // 各種イベント委譲
            client.DeleteCharacterCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(client_DeleteCharacterCompleted);
            // The Closed handler releases this window's client and stops the background music
            // started above.
            this.Closed += new EventHandler(CharacterSelectChildWindow_Closed);

            // キーイベント委譲
            this.listboxView.DoubleClick += new MouseButtonEventHandler(listboxView_DoubleClick);

            client.GetUserCompleted += new EventHandler<GetUserCompletedEventArgs>(client_GetUserCompleted);
            // LoginCompleted and CharacterReturnHomePointCompleted form the return-home chain.
            // buttonRetrunHome_Click logs in, client_LoginCompleted passes the result on to
            // CharacterReturnHomePointAsync, and its completion reloads the list. The
            // loading-window id rides along in UserState across both calls.
            client.LoginCompleted += new EventHandler<LoginCompletedEventArgs>(client_LoginCompleted);
            client.CharacterReturnHomePointCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(client_CharacterReturnHomePointCompleted);

            // ローディング制御
            this.loadingControl1.Start();

            this.Loaded += new RoutedEventHandler(CharacterSelectChildWindow_Loaded);
        }

        void CharacterSelectChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Passes the key "CharacterSelect", which also exists as a string name in
            // TutorialResource.
            Utility.TutorialUtility.ShowTutorial("CharacterSelect");
        }

        void CharacterSelectChildWindow_Closed(object sender, EventArgs e)
        {
            // Only this window's own client is closed here; the shared
            // UserDataManager.QuestNotesClient created in startOrMake stays open for the game.
            Extend.QuestNotesServiceClientExtend.CloseConnection(this.client);

            // 媒体削除
            Manager.UserDataManager.SoundManager.Stop(Manager.SoundManager.SystemBGMId);
        }

        /// <summary>
        /// e.UserState is the loading-window id that buttonRetrunHome_Click passed to LoginAsync
        /// and client_LoginCompleted forwarded. There is no error check here, so the list reloads
        /// whatever the call's outcome.
        /// </summary>
        void client_CharacterReturnHomePointCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // ロード中_ウインドウ
            Manager.WindowManager.CloseLoadingWindow(e.UserState.ToString());

            // After the return-home call completes, the character list is reloaded.
            loadCharacter();
        }

        void client_LoginCompleted(object sender, LoginCompletedEventArgs e)
        {
            // On a login error the loading window is closed and the chain ends without a reload.
            // On success, the same UserState is forwarded so the next handler can close the same
            // loading window.
            if (Utility.ServiceErrorChecker.IsError(e))
            {
                Manager.WindowManager.CloseLoadingWindow(e.UserState.ToString());
                return;
            }
            client.CharacterReturnHomePointAsync(e.Result, e.UserState);
        }

        /// <summary>
        /// On success the slots are rebuilt in order 0 to 2, so each list index equals its slot
        /// number. createWindow_Closed's caller relies on this when it passes SelectedIndex as
        /// characterSlot.
        /// </summary>
        async void client_GetUserCompleted(object sender, GetUserCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // ユーザー情報の保持
                Manager.UserDataManager.User = e.Result;

                //情報消去
                listboxView.Items.Clear();

                // ユーザーID表示
                labelUserId.Content = Manager.UserDataManager.User.Id;

                PlayerCharacter character = null;
                SelectCharacterItem emptyitem = null;
                SelectCharacterItem item = null;

                // Slot i matches the character whose Id is "<userId>@<i>"; for example, user "abc"
                // at slot 1 looks for "abc@1". A slot with no match gets an item with a null
                // Character, which the rest of the window treats as an empty "Make" slot.
                for (int i = 0; i < 3; i++)
                {
                    // キャラ取得
                    character = Manager.UserDataManager.User.PlayerCharacter.FirstOrDefault(p => p.Id == Manager.UserDataManager.User.Id + "@" + i.ToString());
                    if (character == null)
                    {
                        emptyitem = new SelectCharacterItem(null);
                        listboxView.Items.Add(emptyitem);
                    }
                    else
                    {
                        // A character without local data is first registered in
                        // ServiceDataManager. Because of the await, its item is added only after
                        // that registration, which keeps the slot order intact.
                        if (!character.Character.HasLocalData())
                        {
                            await Manager.ServiceDataManager.AddCharacterAsyncTask(character.Character);
                        }
                        item = new SelectCharacterItem(character.Character); // キャラクター追加
                        listboxView.Items.Add(item);
                    }
                }

                // The loading control stops only on success. During retries it keeps running, and
                // after the final failure closing the error window closes this window.
                this.loadingControl1.Stop();
            }
            else
            {
                // The first three failures each resend GetUserAsync. Tracing errorCount through 0,
                // 1 and 2 gives three retries, so it is the fourth failure, seen at count 3, that
                // shows ErrorWindow.
                if (errorCount < 3)
                {
                    errorCount++;
                    client.GetUserAsync(Manager.UserDataManager.User.Id, true);
                }
                else
                { 
                    // エラーウィンドウ表示
                    var errorWindow = new ErrorWindow();
                    errorWindow.Closed += new EventHandler(error_Closed);
                    errorWindow.Error = e.Error;
                    errorWindow.ShowDialog();
                }
            }
        }

        void error_Closed(object sender, EventArgs e)
        {
            this.Close();
        }

        // キャラクター読み込み
        void loadCharacter()
        {
            // The list is about to be cleared and rebuilt, so the buttons stay disabled until
            // listboxView_SelectionChanged enables them for a new selection.
            this.buttonReturnHome.IsEnabled = false;
            this.buttonDelete.IsEnabled = false;
            OKButton.IsEnabled = false;

            // ローディング制御
            this.loadingControl1.Start();

            // キャラ一覧取得
            client.GetUserAsync(questnotesWebSite.Manager.UserDataManager.User.Id, true);
        }

        // キャラ選択
        void listboxView_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            startOrMake();
        }

        /// <summary>
        /// Shared by double-click, the Enter key and the OK button. With nothing selected it does
        /// nothing. A filled slot starts the login and an empty slot opens the creation window.
        /// </summary>
        void startOrMake()
        {
            // 決定
            Manager.UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/paper.mp3", false, 501, 1.0, true, null);

            // ゲーム開始 キャラ生成
            var item = listboxView.SelectedItem as SelectCharacterItem;
            if (item != null)
            {
                if (item.Character != null)
                {
                    // The list is disabled so that further double-clicks and Enter presses cannot
                    // start a second login while this one runs. It is not re-enabled here, because
                    // success closes the window.
                    listboxView.IsEnabled = false;

                    // BGMファイルの再生を停止。
                    Manager.UserDataManager.SoundManager.Stop(301 + 700);

                    // KEY KEEPのクリア
                    Manager.UserDataManager.ClearScenarioTempData();

                    // ログイン中のクライアントを使いまわしてはいけない。ログイン中は次にログインできなくさせる
                    Manager.ServiceDataManager.Clear();
                    if (Manager.UserDataManager.QuestNotesClient != null)
                    {
                        Extend.QuestNotesServiceClientExtend.CloseConnection(Manager.UserDataManager.QuestNotesClient);
                    }
                    // All later game calls through UserDataManager.QuestNotesClient use this new
                    // instance rather than this window's own client.
                    Manager.UserDataManager.QuestNotesClient = Utility.QuestNotesClientFactory.Create(true);

                    // ロード中_ウインドウ
                    var thisLoad = Manager.WindowManager.ShowLoadingWindow("Connecting...");

                    // コールバックメソッド設定
                    Action<ServiceReference1.IdentifyToken> callback = (token) =>
                    {
                        // The token is stored before GetCharacterWithFlagAsync is called on the
                        // same shared client. The "Connecting..." window is closed before the
                        // "Loading Character..." one opens.
                        Manager.WindowManager.CloseLoadingWindow(thisLoad);
                        Manager.UserDataManager.UserToken = token;

                        var loadingId = Manager.WindowManager.ShowLoadingWindow("Loading Character...");
                        // キャラ再取得
                        Action<ServiceReference1.Character> action = result =>
                        {
                            // UsingCharacter is set first, because IsLogin is then set on it.
                            // Setting DialogResult to true closes the window, which fires the
                            // Closed handler.
                            Manager.UserDataManager.UsingCharacter = result;
                            Manager.ServiceDataManager.AddCharacter(result, null);

                            Manager.UserDataManager.UsingCharacter.IsLogin = true;

                            Manager.WindowManager.CloseLoadingWindow(loadingId);
                            this.DialogResult = true;
                        };

                        // クライアントインスタンスは作り直したものを使用する。
                        Manager.UserDataManager.QuestNotesClient.GetCharacterWithFlagAsync(item.Character.Id,
                            GetCharacterDataFlag.Board | GetCharacterDataFlag.Friend | GetCharacterDataFlag.ItemDeep | GetCharacterDataFlag.ClassDeep
                            | GetCharacterDataFlag.PartyDeep | GetCharacterDataFlag.SkillDeep | GetCharacterDataFlag.Condition,
                            action);
                    };

                    // Logs in on the shared client with the stored UserId, Password and the chosen
                    // character's Id. The callback above runs on completion.
                    Manager.UserDataManager.QuestNotesClient.LoginAsync(Manager.UserDataManager.UserId,
                        Manager.UserDataManager.Password, item.Character.Id, callback);
                }
                else
                {
                    // characterSlot receives SelectedIndex, which equals the slot number because
                    // of the fill order in client_GetUserCompleted. The window is shown with Show
                    // rather than ShowDialog.
                    var createWindow = new CreateCharacterChildWindow();
                    createWindow.characterSlot = listboxView.SelectedIndex;
                    createWindow.Closed += new EventHandler(createWindow_Closed);
                    createWindow.Show();
                }
            }
        }

        void createWindow_Closed(object sender, EventArgs e)
        {
            CreateCharacterChildWindow window = sender as CreateCharacterChildWindow;
            // A null or false DialogResult leaves the list untouched; only true triggers a reload.
            if (window.DialogResult != null)
            {
                if ((bool)window.DialogResult)
                {
                    // キャラクター再読み込み
                    loadCharacter();
                }
            }
        }

        // OKボタン押下
        void OKButton_Click(object sender, RoutedEventArgs e)
        {
            startOrMake();
        }

        // キャンセルボタン押下
        void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // This handler stops ActiveBGMId, and the Closed handler then stops SystemBGMId.
            Manager.UserDataManager.SoundManager.Stop(Manager.SoundManager.ActiveBGMId);
            this.DialogResult = false;
        }

        // 項目選択
        void listboxView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // OK is enabled for any selection, including an empty slot, and its label switches
            // between "OK" and "Make". Delete and return-home are enabled only for filled slots.
            OKButton.IsEnabled = true;
            var item = listboxView.SelectedItem as SelectCharacterItem;
            if (item != null)
            {
                if (item.Character != null)
                {
                    this.OKButton.Content = "OK";
                    this.buttonDelete.IsEnabled = true;
                    this.buttonReturnHome.IsEnabled = true;
                }
                else
                {
                    this.OKButton.Content = "Make";
                    this.buttonDelete.IsEnabled = false;
                    this.buttonReturnHome.IsEnabled = false;
                }
            }
        }

        // 削除
        void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            var item = listboxView.SelectedItem as SelectCharacterItem;
            if (item != null)
            {
                // The comparison is by Id against UsingCharacter. item.Character is non-null here
                // only because buttonDelete is enabled only for filled slots.
                if (Manager.UserDataManager.UsingCharacter != null && item.Character.Id == Manager.UserDataManager.UsingCharacter.Id)
                {
                    NotifyChildWindow loginWindow = new NotifyChildWindow();
                    loginWindow.MessageContent = "ログイン中のキャラクターは削除できません。";
                    loginWindow.NotifyType = NotifyChildWindowType.Error;
                    loginWindow.ButtonType = NotifyChildWindowButton.OK;
                    loginWindow.ShowDialog();
                }
                else
                { 
                    NotifyChildWindow window = new NotifyChildWindow();
                    window.MessageContent = String.Format("キャラクター[{0}]を完全に削除してしまってよろしいですか？", item.Character.Name);
                    window.NotifyType = NotifyChildWindowType.Caution;
                    window.ButtonType = NotifyChildWindowButton.OKCancel;
                    window.Closed += new EventHandler(window_Closed);
                    window.ShowDialog();
                }
            }
        }

        void window_Closed(object sender, EventArgs e)
        {
            NotifyChildWindow window = sender as NotifyChildWindow;
            if (window.DialogResult != null)
            {
                if ((bool)window.DialogResult)
                {
                    // The item is read from the selection at the moment the dialog closes.
                    var item = listboxView.SelectedItem as SelectCharacterItem;

                    // ロード中_ウインドウ
                    var thisLoad = Manager.WindowManager.ShowLoadingWindow("Deleting...");

                    // The loading-window id is passed as UserState so that
                    // client_DeleteCharacterCompleted can close it.
                    client.DeleteCharacterAsync(item.Character.Id, Manager.UserDataManager.Password, thisLoad);
                }
            }
        }

        void client_DeleteCharacterCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // The loading window is closed and the list reloaded only when the call succeeds and a
            // UserState came back.
            if (!Utility.ServiceErrorChecker.IsError(e))
            {
                if (e.UserState != null)
                {
                    // ロード中_ウインドウ
                    var loadingId = e.UserState.ToString();
                    Manager.WindowManager.CloseLoadingWindow(loadingId);
                    loadCharacter();
                }
            }
        }

        void listboxView_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the list acts the same as pressing OK.
            if (e.Key == Key.Enter)
            {
                startOrMake();
            }
        }

        // ホームポイントに戻る
        void buttonRetrunHome_Click(object sender, RoutedEventArgs e)
        {

            // The closure captures select, so the character chosen here is used even if the
            // selection changes while the dialog is open.
            var select = listboxView.SelectedItem as SelectCharacterItem;
            if (select != null)
            {
                NotifyChildWindow window = new NotifyChildWindow();
                window.MessageContent = String.Format("キャラクター[{0}]をホームポイントに戻しますか？", select.Character.Name);
                window.NotifyType = NotifyChildWindowType.Info;
                window.ButtonType = NotifyChildWindowButton.OKCancel;
                window.Closed += (s2, e2) =>
                {
                    // A null DialogResult counts as cancel.
                    if (window.DialogResult ?? false)
                    {
                        var thisLoad = Manager.WindowManager.ShowLoadingWindow("Return Homepoint...");
                        // Runs on this window's own client with the loading id as UserState, so
                        // completion goes to client_LoginCompleted and continues the return-home
                        // chain.
                        this.client.LoginAsync(Manager.UserDataManager.UserId, Manager.UserDataManager.Password, select.Character.Id, thisLoad);
                    }
                };

                window.ShowDialog();
            }
        }
    }
}
