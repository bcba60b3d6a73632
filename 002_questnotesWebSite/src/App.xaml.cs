/*
 * Starts the Silverlight client and picks its root view from the host page's init parameters. An
 * "independent" key builds a stripped-down main view for one scenario, "install" shows an install
 * control, and anything else shows the normal MainPage and then checks for a client update.
 * Startup loads the resource dictionary and registers a scriptable object with the page before any
 * view is built, on every path. IsDefaultMode is set only on the default path, and it decides
 * whether unhandled exceptions go to the error window or to a plain message box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using questnotesWebSite.Utility;
using System.Collections.ObjectModel;
using questnotesWebSite.Manager;

namespace questnotesWebSite
{
    public partial class App : Application
    {
        /// <summary>
        /// True only after Application_Startup took the default branch;
        /// Application_UnhandledException reads it to choose how errors are shown.
        /// </summary>
        public bool IsDefaultMode { get; set; }

        public App()
        {
            // Wired in the constructor so the handlers are in place before the application raises
            // Startup.
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            IsDefaultMode = false;
            this.InitializeComponent();
        }

        /// <summary>
        /// Does nothing in the browser and runs only out of browser. The completed handler is
        /// attached before the async check starts, and it closes the loading window first. An
        /// available update asks for a restart, a PlatformNotSupportedException asks for a newer
        /// runtime, and any other error opens the ErrorWindow. With no error and no update, nothing
        /// more is shown.
        /// </summary>
        private void checkUpdate()
        {
            if (Application.Current.IsRunningOutOfBrowser)
            {
                string loadingId = WindowManager.ShowLoadingWindow("Checking Client Updated");
                Application.Current.CheckAndDownloadUpdateCompleted += (s, arg) =>
                {
                    WindowManager.CloseLoadingWindow(loadingId);
                    if (arg.Error == null && arg.UpdateAvailable)
                    {
                        NotifyChildWindow.ShowDialog("クライアントが更新されました。クライアントを再起動してください。", Enums.NotifyChildWindowButton.OK, Enums.NotifyChildWindowType.Info, null);
                        MainPage mainPage = this.RootVisual as MainPage;
                        // RootVisual is a MainPage here because checkUpdate is called only from
                        // the default startup branch, after RootVisual has been set.
                        mainPage.ShowRequireRestart();
                    }
                    else if (arg.Error != null && arg.Error is PlatformNotSupportedException)
                    {
                        NotifyChildWindow.ShowDialog("最新のSilverlightランタイムが必要です。" + Environment.NewLine + "ランタイムをインストールしてから、クライアントを再起動してください。" + Environment.NewLine + "http://www.microsoft.com/ja-jp/silverlight/download.aspx", Enums.NotifyChildWindowButton.OK, Enums.NotifyChildWindowType.Info, null);
                        MainPage mainPage = this.RootVisual as MainPage;
                        mainPage.ShowRequireRestart();
                    }
                    else if (arg.Error != null)
                    {
                        Window.ErrorWindow errorWindow = new Window.ErrorWindow();
                        errorWindow.Error = arg.Error;
                        errorWindow.ShowDialog();
                    }
                };
                Application.Current.CheckAndDownloadUpdateAsync();
            }
        }

        /// <summary>
        /// Builds placeholder user data so MainViewControl can run on its own. It creates a new
        /// character with empty item, skill, class and condition collections, a board and one
        /// CharacterScenario whose Ids are both the scenario data URL, and new BoardData, service
        /// client and SoundManager. These are assigned to static UserDataManager members.
        /// </summary>
        private Controls.MainViewControl getIndependentMainView(string scenarioDataUrl)
        {
            UserDataManager.UsingCharacter = new ServiceReference1.Character();
            UserDataManager.UsingCharacter.CharacterBase.CharacterItem = new ObservableCollection<ServiceReference1.CharacterItem>();
            UserDataManager.UsingCharacter.CharacterBase.CharacterSkill = new ObservableCollection<ServiceReference1.CharacterSkill>();
            UserDataManager.UsingCharacter.Condition = new ObservableCollection<ServiceReference1.Condition>();
            UserDataManager.UsingCharacter.CharacterBase.CharacterClass = new ObservableCollection<ServiceReference1.CharacterClass>();
            UserDataManager.UsingCharacter.Board = new ServiceReference1.Board() { Id = scenarioDataUrl, BoardVariable = new ObservableCollection<ServiceReference1.BoardVariable>() };
            UserDataManager.BoardData = new Data.BoardData();
            UserDataManager.QuestNotesClient = new ServiceReference1.QuestNotesServiceClient();
            var mainView = new Controls.MainViewControl();
            UserDataManager.SoundManager = new SoundManager();
            ServiceReference1.CharacterScenario characterScenario = new ServiceReference1.CharacterScenario();
            characterScenario.Scenario = new ServiceReference1.Scenario();
            characterScenario.Scenario.Id = scenarioDataUrl;
            characterScenario.CharacterVariable = new ObservableCollection<ServiceReference1.CharacterVariable>();
            characterScenario.Scenario.GlobalVariable = new ObservableCollection<ServiceReference1.GlobalVariable>();
            // Add appends, so every call puts one more scenario into CharacterScenarioList.
            UserDataManager.CharacterScenarioList.Add(characterScenario);

            // Hides the guest panel, logo, backgrounds, chat, shortcuts, help text and utility
            // menu, so none of these show in the independent view.
            mainView.stackPanelGuest.Visibility = Visibility.Collapsed;
            mainView.imageBackgroundPaper.Visibility = Visibility.Collapsed;
            mainView.imageLogo.Visibility = Visibility.Collapsed;
            mainView.ChatChildWindow.Visibility = Visibility.Collapsed;
            mainView.actionShortcutControl1.Visibility = Visibility.Collapsed;
            mainView.helpTextControl1.Visibility = Visibility.Collapsed;
            mainView.utilityButtonMenu.stackPanelUtilityMenu.Visibility = Visibility.Collapsed;
            mainView.imageBackground.Visibility = Visibility.Collapsed;
            return mainView;
        }

        /// <summary>
        /// The init parameter checks are ordered: if both "independent" and "install" are present,
        /// "independent" wins.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            QuestNotesCommon.Utility.ConsumerUtility.InitializeDictionary(System.Reflection.Assembly.GetExecutingAssembly());
            questnotesWebSite.Utility.ScriptableObject scriptobj = new questnotesWebSite.Utility.ScriptableObject();
            HtmlPage.RegisterScriptableObject("ScriptableObject", scriptobj);
            
            if(e.InitParams.ContainsKey("independent"))
            {
                string scenarioDataUrl = e.InitParams["independent"];
                var mainView = getIndependentMainView(scenarioDataUrl);
                this.RootVisual = mainView;
                // No MainPage is created on this path, so the view is also kept in MainPage's
                // static field.
                MainPage.staticMainViewControl = mainView;
            }
            else if (e.InitParams.ContainsKey("install"))
            {
                this.RootVisual = new InstallOOBControl();
            }
            else
            {
                IsDefaultMode = true;
                this.RootVisual = new MainPage();
                this.checkUpdate();
            }
        }



        private void Application_Exit(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets Handled in every branch, so an exception that reaches here does not end the
        /// application. In default mode the ErrorWindow is opened through the dispatcher. The
        /// independent and install modes show only a generic message asking the user to try again.
        /// </summary>
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (IsDefaultMode)
            {
                try
                {
                    AsyncUtility.DispatcherBeginInvoke(() => Window.ErrorWindow.ShowErrorWindow(e.ExceptionObject));
                    e.Handled = true;
                }
                catch
                {
                    AsyncUtility.DispatcherBeginInvoke(() => Window.ErrorWindow.ShowErrorWindow(e.ExceptionObject));
                    e.Handled = true;
                }
            }
            else
            {
                MessageBox.Show("エラーが発生しました。\nもう一度やりなおしてください。", "Error", MessageBoxButton.OK);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Joins the message and stack trace into one line. Double quotes become single quotes and
        /// CRLF becomes a literal backslash-n, so the text fits inside the double-quoted JavaScript
        /// string passed to Eval, which throws it as a browser script error. Any failure here is
        /// swallowed.
        /// </summary>
        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", "\\n");

                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
