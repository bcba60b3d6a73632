/*
 * Exercises the login page's account flow: the notice shown at start and the release history,
 * registration and its refusal of a taken id, and login with a wrong password, a missing TCP
 * endpoint, remembered credentials and maintenance. Each test begins with GameSession.Start, which
 * restarts the server, clears the request count, the character in use and the saved id, and
 * selects the TCP binding, so tests do not carry state into one another.
 */
using System;
using System.IO.IsolatedStorage;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite;
using questnotesWebSite.Controls;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Account
{
    public class AccountTests
    {
        [Fact]
        public void TheWelcomeNoticeOpensAtStartAndTheHistoryShowsTheFeedsEntries()
        {
            var page = GameSession.Start();
            Assert.Single(PluginHost.OpenWindows.OfType<StartChildWindow>());
            // The entries are added after the page has started, and the assertions below still
            // expect them, so the history is read when it is opened.
            foreach (var version in new[] { "1.1", "1.2" })
                GameServer.Server.Store.ReleaseHistory.Add(new GameServer.Store.ReleaseEntry { Title = "Version " + version, Summary = "Fixes" + version, Published = DateTimeOffset.Now });

            AppRunner.Click((UIElement)page.FindName("imageHistory"));
            var text = (LinkTextBox)AppRunner.Window<RssWindow>().FindName("linkTextBox");
            // The text stays null until the feed has arrived; RunUntil keeps the program running
            // until then and reports whether that happened in time.
            Assert.True(AppRunner.RunUntil(() => text.Text != null));
            Assert.Contains("Version 1.1" + Environment.NewLine + "Fixes1.1", text.Text);
            Assert.Contains("Version 1.2" + Environment.NewLine + "Fixes1.2", text.Text);
        }

        [Fact]
        public void ARegistrationClosesAndATakenIdIsRefusedInTheWindow()
        {
            var page = GameSession.Start();
            // A registration that works closes its window and leaves a success notice open.
            Assert.DoesNotContain(GameSession.Register(page, "alice", "secret1"), PluginHost.OpenWindows);
            Assert.Contains(PluginHost.OpenWindows.OfType<NotifyChildWindow>(), w => w.MessageContent == "新規ユーザーを登録しました。");

            // The same id with another password is refused: the window stays open and its label
            // shows the refusal.
            var again = GameSession.Register(page, "alice", "other12");
            Assert.Contains(again, PluginHost.OpenWindows);
            Assert.Equal("既に同一ユーザーIDが使用されています。", ((Label)again.FindName("labelNotify")).Content);
        }

        [Fact]
        public void LogInRefusesAWrongPasswordFallsBackToHttpRemembersAndStopsNonAdministratorsInMaintenance()
        {
            var page = GameSession.Start();
            GameSession.Register(page, "alice", "secret1");
            var login = (Button)page.FindName("buttonLogin");

            ((TextBox)page.FindName("idTextbox")).Text = "alice";
            ((PasswordBox)page.FindName("passwordTextbox")).Password = "wrong";
            AppRunner.Press(login);
            // The button is disabled while the login request is pending and enabled again, with
            // its caption restored, once the answer arrives.
            Assert.False(login.IsEnabled);
            Assert.True(AppRunner.RunUntil(() => login.IsEnabled));
            Assert.Equal("Login", login.Content);
            Assert.Contains(PluginHost.OpenWindows.OfType<NotifyChildWindow>(), w => w.MessageContent.StartsWith("ユーザーID、またはパスワードが間違っています"));

            // The TCP endpoint does not answer and the server is under maintenance.
            InProcessServices.Unregister("net.tcp://localhost:4502/QuestNotesService.svc");
            GameServer.Server.Store.MaintenanceNotice = "maintenance";
            ((CheckBox)page.FindName("checkBoxRemember")).IsChecked = true;
            // A wait of 0 ms makes LogIn return at once; the button becoming enabled marks the end
            // of the attempt instead.
            GameSession.LogIn(page, "alice", "secret1", 0);
            Assert.True(AppRunner.RunUntil(() => login.IsEnabled));
            // With the TCP endpoint gone, the client factory has switched to the HTTP binding.
            Assert.Equal(QuestNotesClientFactory.HttpBindingConfigurationName, QuestNotesClientFactory.CurrentBindingConfigurationName);
            Assert.Contains(PluginHost.OpenWindows.OfType<NotifyChildWindow>(), w => w.MessageContent.StartsWith("現在メンテンナンス中です。"));
            Assert.Empty(PluginHost.OpenWindows.OfType<CharacterSelectChildWindow>());

            // On the next start the saved id and password are filled in; an administrator passes.
            GameServer.Server.MakeAdministrator("alice");
            // AppRunner.Start is called here rather than GameSession.Start, which would remove the
            // saved id before the page could read it.
            page = Assert.IsType<MainPage>(AppRunner.Start().RootVisual);
            Assert.Equal("alice", ((TextBox)page.FindName("idTextbox")).Text);
            Assert.Equal("secret1", ((PasswordBox)page.FindName("passwordTextbox")).Password);
            AppRunner.Press(page.FindName("buttonLogin"));
            var select = AppRunner.Window<CharacterSelectChildWindow>();
            Assert.True(AppRunner.RunUntil(() => ((ListBox)select.FindName("listboxView")).Items.Count == 3));
            // Both remembered values are removed so later tests start without them;
            // GameSession.Start clears only the id.
            foreach (var key in new[] { "userId", "password" }) IsolatedStorageSettings.ApplicationSettings.Remove(key);
        }
    }
}
