using System.ServiceModel;
using System.Windows.Controls;
using questnotesWebSite;
using questnotesWebSite.Utility;
using Xunit;

namespace QuestNotes.Tests.Start
{
    public class NormalStartTests
    {
        const string TcpAddress = "net.tcp://localhost:4502/QuestNotesService.svc";
        const string HttpAddress = "http://localhost/QuestNotesService.svc";

        static MainPage StartPage()
        {
            QuestNotesClientFactory.CurrentBindingConfigurationName = "CustomTcpBinding_IQuestNotesService";
            var app = AppRunner.Start();
            return Assert.IsType<MainPage>(app.RootVisual);
        }

        [Fact]
        public void LoginSendsTheTypedIdAndPasswordAndARefusalEnablesTheFormAgain()
        {
            object[] sent = null;
            InProcessServices.Register(TcpAddress, (operation, args) =>
            {
                if (operation == "ValidateUser") sent = args;
                return false;
            });
            try
            {
                var page = StartPage();
                ((TextBox)page.FindName("idTextbox")).Text = "alice";
                ((PasswordBox)page.FindName("passwordTextbox")).Password = "secret";
                var login = (Button)page.FindName("buttonLogin");
                AppRunner.Press(login);
                Assert.False(login.IsEnabled);

                Assert.True(AppRunner.RunUntil(() => sent != null && login.IsEnabled));
                Assert.Equal("alice", sent[0]);
                Assert.Equal("secret", sent[1]);
                Assert.Equal("Login", login.Content);
            }
            finally { InProcessServices.Unregister(TcpAddress); }
        }

        [Fact]
        public void WithNoServerTheLoginRetriesOverHttp()
        {
            string httpOperation = null;
            InProcessServices.Register(HttpAddress, (operation, args) => { httpOperation = operation; return false; });
            try
            {
                var page = StartPage();
                ((TextBox)page.FindName("idTextbox")).Text = "bob";
                AppRunner.Press((Button)page.FindName("buttonLogin"));

                Assert.True(AppRunner.RunUntil(() => httpOperation != null));
                Assert.Equal("ValidateUser", httpOperation);
                Assert.Equal("CustomHttpBinding_IQuestNotesService", QuestNotesClientFactory.CurrentBindingConfigurationName);
            }
            finally { InProcessServices.Unregister(HttpAddress); }
        }

        [Fact]
        public void AnEmptyIdShowsThePlaceholderAgain()
        {
            var page = StartPage();
            var id = (TextBox)page.FindName("idTextbox");
            id.Focus();
            Assert.Equal("", id.Text);
            ((Button)page.FindName("buttonLogin")).Focus();
            Assert.Equal("Your ID", id.Text);
        }

        [Fact]
        public void TheInstallerInstallsAndALaterStartShowsItInstalled()
        {
            System.Windows.PluginHost.InstallState = System.Windows.InstallState.NotInstalled;
            var app = AppRunner.Start(("install", "1"));
            AppRunner.Press(Assert.IsType<InstallOOBControl>(app.RootVisual).FindName("buttonInstall"));
            Assert.True(AppRunner.RunUntil(() => app.InstallState == System.Windows.InstallState.Installed));

            // A later start of the installer in this host finds it installed.
            var note = (TextBlock)((InstallOOBControl)AppRunner.Start(("install", "1")).RootVisual).FindName("textBlockNotice");
            Assert.Equal(System.Windows.Visibility.Visible, note.Visibility);
            Assert.StartsWith("既にインストールされています。", note.Text);
        }
    }
}
