using System.Windows;
using System.Windows.Controls;
using questnotesWebSite;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Account
{
    /// <summary>Starts the game server's stand-in and the program, and takes a user through the login page's windows.</summary>
    static class GameSession
    {
        public static MainPage Start()
        {
            GameServer.Server.Start();
            System.IO.IsolatedStorage.IsolatedStorageSettings.ApplicationSettings.Remove("userId");
            QuestNotesClientFactory.CurrentBindingConfigurationName = QuestNotesClientFactory.TcpBindingConfigurationName;
            return Assert.IsType<MainPage>(AppRunner.Start().RootVisual);
        }

        /// <summary>Registers through the registration window; returns it (closed when it worked).</summary>
        public static RegistrationChildWindow Register(MainPage page, string id, string password, string mail = "user@mail.test")
        {
            AppRunner.Click((Image)page.FindName("image1"));
            var window = AppRunner.Window<RegistrationChildWindow>();
            ((TextBox)window.FindName("textBoxUserID")).Text = id;
            ((PasswordBox)window.FindName("passwordBox")).Password = password;
            ((PasswordBox)window.FindName("passwordBoxConfirm")).Password = password;
            ((TextBox)window.FindName("textBoxMailAddress")).Text = mail;
            ((CheckBox)window.FindName("checkBox1")).IsChecked = true;
            var ok = (Button)window.FindName("OKButton");
            AppRunner.Press(ok);
            AppRunner.RunUntil(() => ok.IsEnabled || !PluginHost.OpenWindows.Contains(window));
            return window;
        }

        /// <summary>Logs in from the login page; returns the character selection window (null when none opens in the time).</summary>
        public static CharacterSelectChildWindow LogIn(MainPage page, string id, string password, int milliseconds = 10000)
        {
            ((TextBox)page.FindName("idTextbox")).Text = id;
            ((PasswordBox)page.FindName("passwordTextbox")).Password = password;
            AppRunner.Press((Button)page.FindName("buttonLogin"));
            return AppRunner.Window<CharacterSelectChildWindow>(milliseconds);
        }
    }
}
