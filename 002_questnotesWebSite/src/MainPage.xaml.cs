/*
 * Runs the login screen: it checks the user against the service, loads the user record, checks a
 * remote maintenance flag and then replaces the page content with the main view. A login is a
 * chain of async callbacks: login starts ValidateUserAsync, its handler saves or clears the
 * remembered credentials and starts GetUserAsync, and that handler goes either straight to
 * character selection (administrators) or first through the maintenance check. A connection
 * failure on the TCP binding is retried once over HTTP on a new client. Each step opens a loading
 * window whose key travels as the call's user state, so the matching callback can close it. Static
 * fields expose the first page's root panel and the main view, and RefreshLayoutRoot swaps in a
 * fresh MainPage.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Input;
using QuestNotesCommon.Utility;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;

namespace questnotesWebSite
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Holds the LayoutRoot of the first MainPage that loaded. Later pages made by
        /// RefreshLayoutRoot are placed inside this panel and never replace it, so the input hooks
        /// attached on first load stay in place.
        /// </summary>
        private static Panel staticLayoutRoot;
        /// <summary>
        /// Set once character selection ends with a positive result, and returned by
        /// GetMainViewControl.
        /// </summary>
        internal static MainViewControl staticMainViewControl;
        /// <summary>
        /// Replaced on every login and on the HTTP retry, so the completion handlers must be wired
        /// again each time a client is created.
        /// </summary>
        private QuestNotesServiceClient client;

        /// <summary>
        /// Set by RefreshLayoutRoot before the page is added to the tree, so Loaded already sees
        /// true and skips the start window.
        /// </summary>
        private bool isRefresh = false;
		/// <summary>
		/// Initializes a new instance of the <see cref="MainPage"/> class.
		/// </summary>
		public MainPage()
		{
            InitializeComponent();

            // Registers the executing assembly with ConsumerUtility before any handler can run.
            ConsumerUtility.InitializeDictionary(Assembly.GetExecutingAssembly());
            IsEnabled = true;
            // Storage, start window and sound setup are deferred to Loaded; RefreshLayoutRoot
            // relies on this to set isRefresh first.
            Loaded += new RoutedEventHandler(MainPage_Loaded);
            textBlockVersion.Text = ReflectionUtility.GetAssemblyVersion().ToString();
        }

        /// <summary>
        /// Opens character selection and then re-enables the login form and restores the button
        /// caption. If the window closes with a positive result, selectWindow_Closed replaces the
        /// page content.
        /// </summary>
        private void ShowCharacterSelectWindow()
        {
            var selectWindow = new CharacterSelectChildWindow();
            selectWindow.Closed += selectWindow_Closed;
            selectWindow.ShowDialog();
            ChangeEnable(true);
            buttonLogin.Content = "Login";
        }

	    void client_GetUserCompleted(object sender, GetUserCompletedEventArgs e)
	    {
	        // The user state carries the loading-window key that ValidateUserCompleted created for
	        // GetUserAsync.
	        var key = e.UserState.ToString();
            WindowManager.CloseLoadingWindow(key);
	        if (!ServiceErrorChecker.IsError(e))
	        {
	            UserDataManager.User = e.Result;

	            // Only non-administrators go through the maintenance check, so administrators can
	            // still log in while the flag is up.
	            if (e.Result.UserType != UserType.Administrator)
	            {
                    IsMaintenance(client_DownloadStringCompleted);
	            }
	            else
	            {
            
                    // Administrators skip the maintenance download and go straight to character
                    // selection.
                    ShowCharacterSelectWindow();
	            }
	        }
	        else
	        {
	            ChangeEnable(true);
	            buttonLogin.Content = "Login";
	        }

            // The connection is closed here, after GetUser has completed. The login form is
            // re-enabled by ShowCharacterSelectWindow or ShowMaintenanceError, or above on error.
            QuestNotesServiceClientExtend.CloseConnection(client);
	    }

        void selectWindow_Closed(object sender, EventArgs e)
        {
            var ccw = sender as CharacterSelectChildWindow;
            // A window closed without a result, or with false, leaves the login page in place.
            if (ccw.DialogResult.HasValue)
            {
                if (ccw.DialogResult.Value)
                {
                    // Clears the login page and puts the main view in its place; the view is also
                    // stored statically so GetMainViewControl can reach it.
                    LayoutRoot.Children.Clear();
                    var mvc = new MainViewControl();
                    staticMainViewControl = mvc;
                    LayoutRoot.Children.Add(mvc);
                }
            }
        }
        private void client_ValidateUserCompleted(object sender, ValidateUserCompletedEventArgs e)
        {
            var isoStr = IsolatedStorageUtility.GetLocalStream("TEST");
            // 通信が成功した場合
            if (e.Error == null)
            {
                var key = e.UserState.ToString();
                WindowManager.CloseLoadingWindow(key);
                // A successful call can still return false, meaning the ID or password was
                // rejected; that case is handled in the else branch.
                if (e.Result)
                {
                    UserDataManager.Password = passwordTextbox.Password;
                    // The ID is kept in lower case here, but the stored setting and the
                    // GetUserAsync call use the text as typed.
                    UserDataManager.UserId = idTextbox.Text.ToLower();

                    // IsChecked is a nullable bool, so an indeterminate box counts as unchecked
                    // and clears any remembered credentials.
                    if (checkBoxRemember.IsChecked == true)
                    {
                        // Any storage failure is swallowed so it can never block the login, which
                        // continues in the next step.
                        try
                        {
                            IsolatedStorageSettings.ApplicationSettings["userId"] = idTextbox.Text;
                            IsolatedStorageSettings.ApplicationSettings["password"] = EncryptUtility.Encrypt(passwordTextbox.Password);
                            IsolatedStorageSettings.ApplicationSettings.Save();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            IsolatedStorageSettings.ApplicationSettings.Remove("userId");
                            IsolatedStorageSettings.ApplicationSettings.Remove("password");
                            IsolatedStorageSettings.ApplicationSettings.Save();
                        }
                        catch
                        {
                        }
                    }
                    // A fresh loading window is opened for GetUserAsync, and
                    // client_GetUserCompleted closes it by this key.
                    var key2 = WindowManager.ShowLoadingWindow("Loading User Data...");
                    client.GetUserAsync(idTextbox.Text, true, key2);
                }
                else
                {
                    var fail = new NotifyChildWindow
                    {
                        Title = "Error",
                        NotifyType = NotifyChildWindowType.Caution,
                        MessageContent = "ユーザーID、またはパスワードが間違っています。入力を確認してください。"
                    };
                    fail.ShowDialog();
                    ChangeEnable(true);
                    buttonLogin.Content = "Login";
                }
      
            }
                // 通信に失敗した場合
            else
            {
                // The first connection failure on the TCP binding switches the shared factory
                // setting to HTTP. Because the setting is shared, later logins also use HTTP until
                // RefreshLayoutRoot sets it back.
                if (QuestNotesClientFactory.CurrentBindingConfigurationName ==
                    QuestNotesClientFactory.TcpBindingConfigurationName)
                {
                    QuestNotesClientFactory.CurrentBindingConfigurationName = QuestNotesClientFactory.HttpBindingConfigurationName;
                    client = QuestNotesClientFactory.Create(false);
                    client.GetUserCompleted += client_GetUserCompleted;
                    client.ValidateUserCompleted += client_ValidateUserCompleted;
                    // The retry reuses the original key, so the login loading window stays open
                    // and the success path closes it. A second failure, now on HTTP, falls through
                    // to the maintenance check below.
                    client.ValidateUserAsync(idTextbox.Text, passwordTextbox.Password, e.UserState.ToString());
                }
                else
                {
                    // When the connection fails on HTTP, the maintenance text decides which
                    // message to show. Non-empty text means maintenance; an empty result or a
                    // download error shows the original connection error instead.
                    IsMaintenance(
                        (s, e2) =>
                        {
                            // Closes the loading window opened by IsMaintenance. The one opened by
                            // login is still open and is closed in the else branch.
                            WindowManager.CloseLoadingWindow(e2.UserState.ToString());
                            var result = e2.Error == null ? e2.Result : null;
                            if (!string.IsNullOrEmpty(result))
                            {
                                ShowMaintenanceError();
                            }
                            else
                            {
                                // エラー画面を表示して、再ログイン
                                WindowManager.CloseLoadingWindow(e.UserState.ToString());
                                var window = new ErrorWindow
                                    {
                                        Error = e.Error
                                    };
                                window.ShowDialog();
                                ChangeEnable(true);
                                buttonLogin.Content = "Login";
                            }
                        });

                }
            }
            
        }

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            // ログインパネルを大きくする
            backgroundGrid.Width = LayoutRoot.Width;
            // Sizes the login background to the root panel at load time.
            backgroundGrid.Height = LayoutRoot.Height;

            // Only the first page hooks input and blocks right-clicks; pages created later by a
            // refresh skip this, so the handlers are not attached twice.
            if (staticLayoutRoot == null)
            {
                staticLayoutRoot = LayoutRoot;
                InputUtility.HookEvent();
                staticLayoutRoot.MouseRightButtonDown += staticLayoutRoot_MouseRightButtonDown;
            }

            // スタートウィンドウの出現を抑止
            bool startCheck = true;
            // Reading isolated storage may throw, and then the page keeps its defaults, so a
            // storage failure never stops the page from loading.
            try
            {
                UserDataManager.IsolatedStorageFile = IsolatedStorageFile.GetUserStoreForApplication();

                if (IsolatedStorageSettings.ApplicationSettings.Contains("startCheck"))
                {
                    startCheck = (bool)IsolatedStorageSettings.ApplicationSettings["startCheck"];
                }


                // 前回入力したユーザーIDとパスワードが保存されている場合、入力済にして起動
                if (IsolatedStorageSettings.ApplicationSettings.Contains("userId"))
                {
                    idTextbox.Text = IsolatedStorageSettings.ApplicationSettings["userId"].ToString();
                }

                if (IsolatedStorageSettings.ApplicationSettings.Contains("password"))
                {
                    // The stored password is decrypted with the same EncryptUtility that wrote it
                    // in client_ValidateUserCompleted.
                    passwordTextbox.Password = EncryptUtility.Decrypt(IsolatedStorageSettings.ApplicationSettings["password"].ToString());
                }
            }
            catch
            {
            }

            if (startCheck)
            {
                // A refreshed page never shows the start window, even when startCheck is true.
                if (!isRefresh)
                {
                    StartChildWindow startChildWindow = new StartChildWindow();
                    startChildWindow.ShowDialog();
                }
            }

            try
            {
                // The sound levels are set only when a Config entry exists. Mute flags take
                // precedence: for example IsMute with Volume 0.8 still gives a base volume of 0.
                if (IsolatedStorageSettings.ApplicationSettings.Contains("Config"))
                {
                    var cd = UserDataManager.ConfigData;
                    if (cd.IsMute)
                    {
                        UserDataManager.SoundManager.BaseVolume = 0;
                    }
                    else
                    {
                        UserDataManager.SoundManager.BaseVolume = cd.Volume;
                    }
                    if (cd.IsMuteSound)
                    {
                        UserDataManager.SoundManager.BaseSoundVolume = 0;
                    }
                    else
                    {
                        UserDataManager.SoundManager.BaseSoundVolume = cd.VolumeSound;
                    }
                }

            }
            catch
            {
            }
        }

        void staticLayoutRoot_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // IEのRightButtonはキャンセルできるっぽい。
            e.Handled = true;
        }
        /// <summary>
        /// 指定したフォームの初期表示時またはチェックボックス投入時、文字を削除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">イベントデータを含む</param>
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // "Your ID" acts as placeholder text: idTextbox_LostFocus puts it back when the box is
            // left empty, and focusing clears it. Real input is selected instead so it can be
            // typed over.
            if (idTextbox.Text == "Your ID")
            {
                idTextbox.Text = "";
            }
            else
            {
                idTextbox.SelectAll();
            }
        }
        /// <summary>
        ///  指定したフォームの初期表示時またはチェックボックス投入時、文字を削除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">イベントデータを含む</param>
        private void PasswordBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The password box uses the same placeholder scheme with the literal "Password", which
            // passwordTextbox_LostFocus restores when the box is empty.
            if (passwordTextbox.Password == "Password")
            {
                passwordTextbox.Password = "";
            }
            else
            {
                passwordTextbox.SelectAll();
            }
        }
        /// <summary>
        ///  入力が空の場合、初期表示の文字を戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">イベントデータを含む</param>
        private void idTextbox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (idTextbox.Text == "")
            {
                idTextbox.Text = "Your ID";
            }
        }
        /// <summary>
        /// 入力が空の場合、初期表示の文字を戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">イベントデータを含む</param>
        private void passwordTextbox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (passwordTextbox.Password == "")
            {
                passwordTextbox.Password = "Password";
            }
        }

        /// <summary>
        /// Changes the enable.
        /// </summary>
        /// <param name="isEnable">if set to <c>true</c> [is enable].</param>
        public void ChangeEnable(bool isEnable)
        {
            // Toggles all four login inputs together. Because login and the registration image
            // both test buttonLogin.IsEnabled, disabling also blocks new login attempts and
            // registration.
            idTextbox.IsEnabled = isEnable;
            passwordTextbox.IsEnabled = isEnable;
            buttonLogin.IsEnabled = isEnable;
            checkBoxRemember.IsEnabled = isEnable;
        }
        /// <summary>
        /// ログインボタンがクリックときの処理をする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">イベントデータを含む</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            login();
        }
        /// <summary>
        ///  登録画像をクリックした場合、登録画面へ画面が変わる
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void image1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {// ボタンが無効になっているとき、クリックできないようにする
            if (buttonLogin.IsEnabled)
            {
                var registrationChildWindow = new RegistrationChildWindow();
                registrationChildWindow.Show();
            }
        }
        /// <summary>
        /// ログインボタンがクリックしてない状態でのEnterキーの処理
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        private void textbox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter starts the same login as the button; the IsEnabled check in login stops a
            // second request while one is running.
            if (e.Key == Key.Enter)
            {
                login();
            }
        }
        /// <summary>
        /// 認証処理を行い、成功したらユーザーの情報を取りに行く
        /// </summary>
        private void login()
        {
            // The button is disabled for the whole request chain, so this check drops repeated
            // clicks or Enter presses until a callback calls ChangeEnable(true).
            if (buttonLogin.IsEnabled)
            {
                buttonLogin.Content = "Now Loging in";
                ChangeEnable(false);

                UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/paper.mp3", false, 501, 1d, true, null);

                // This key goes to the service as user state and comes back in
                // client_ValidateUserCompleted, which closes the window with it.
                var key = WindowManager.ShowLoadingWindow("Loging in...");
                // Uses the current binding name, which is TCP unless an earlier failure has
                // switched it to HTTP.
                client = new QuestNotesServiceClient(QuestNotesClientFactory.CurrentBindingConfigurationName);
                client.GetUserCompleted += new EventHandler<GetUserCompletedEventArgs>(client_GetUserCompleted);
                client.ValidateUserCompleted += new EventHandler<ValidateUserCompletedEventArgs>(client_ValidateUserCompleted);
                client.ValidateUserAsync(idTextbox.Text, passwordTextbox.Password, key);
            }
        }

        /// <summary>
        /// Width/Heightを含めたLayoutRootを返す
        /// </summary>
        /// <returns></returns>
        public static Panel GetLayoutRoot()
        {
            return staticLayoutRoot;
        }

        /// <summary>
        /// LayoutRootをリフレッシュする
        /// </summary>
        public static void RefreshLayoutRoot()
        {
            // Resets the binding to TCP, clears scenario, character and sound state, and builds a
            // new MainPage.
            QuestNotesClientFactory.CurrentBindingConfigurationName = QuestNotesClientFactory.TcpBindingConfigurationName;
            UserDataManager.ClearScenarioTempData();
            UserDataManager.UsingCharacter = null;
            UserDataManager.SoundManager.ClearAll();
            MainPage newMainPage = new MainPage();
            // Must be set before the page is added below, because adding it raises Loaded, which
            // reads this flag.
            newMainPage.isRefresh = true;

            // Replaces everything inside the first page's root panel, including a main view added
            // after login, with the new login page.
            staticLayoutRoot.Children.Clear();
            staticLayoutRoot.Children.Add(newMainPage);
        }

        public static MainViewControl GetMainViewControl()
        {
            return staticMainViewControl;
        }

        /// <summary>
        /// The caller's handler gets the download result with the loading-window key as user state;
        /// non-empty text is treated as maintenance.
        /// </summary>
        void IsMaintenance(Action<object, DownloadStringCompletedEventArgs> completeAction)
        {
            var key = WindowManager.ShowLoadingWindow("Checking ServerStatus");
            var webClient = new WebClient();
            // Subscribing the delegate's Invoke method lets both a named handler and a lambda be
            // passed as completeAction.
            webClient.DownloadStringCompleted += completeAction.Invoke;
            webClient.DownloadStringAsync(new Uri("http://service.gamesite.example/maintenance.txt"), key);
        }

        void ShowMaintenanceError()
        {
            // Passes a null key to WindowManager.CloseLoadingWindow, unlike the other calls, which
            // close a window by its key.
            WindowManager.CloseLoadingWindow(null);
            NotifyChildWindow.ShowDialog("現在メンテンナンス中です。" + System.Environment.NewLine + "最新情報については、QuestNotes開発Twitterで確認できます。",
                                         NotifyChildWindowButton.OK, NotifyChildWindowType.Caution, null);
            // Re-enables the inputs but does not reset the button caption.
            ChangeEnable(true);
        }

        void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            WindowManager.CloseLoadingWindow(e.UserState.ToString());
            // A failed download gives a null result, so a maintenance server that cannot be
            // reached does not block the login.
            var result = e.Error == null ? e.Result : null;
            if (!string.IsNullOrEmpty(result))
            {
                ShowMaintenanceError();
            }
            else
            {
                ShowCharacterSelectWindow();
            }
        }

        private void imageWelcom_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opened from the welcome image, the start window shows its start-up checkbox, which
            // the automatic start window on load does not set.
            var startWindow = new StartChildWindow
            {
                CheckBoxVisiblityStartUp = Visibility.Visible
            };

            startWindow.ShowDialog();
        }

        private void imageHistory_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RssWindow rssWindow = new RssWindow();

            rssWindow.Url = "http://www.gamesite.example/Rss/history.ashx";

            rssWindow.ShowDialog();
        }

        internal void ShowRequireRestart()
        {
            // Disabling only the button is enough: login and the registration image both test
            // buttonLogin.IsEnabled, so Enter and clicks do nothing until the page is restarted.
            buttonLogin.IsEnabled = false;

            buttonLogin.Content = "再起動してください";
        }
    }
}
