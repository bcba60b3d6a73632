/*
 * Starts the program normally through AppRunner and checks two things: the login page's ID box
 * restores its placeholder when left empty, and the out-of-browser installer installs and is later
 * found installed.
 */
using System.Windows.Controls;
using questnotesWebSite;
using questnotesWebSite.Utility;
using Xunit;

namespace QuestNotes.Tests.Start
{
    public class NormalStartTests
    {
        static MainPage StartPage()
        {
            QuestNotesClientFactory.CurrentBindingConfigurationName = "CustomTcpBinding_IQuestNotesService";
            var app = AppRunner.Start();
            // With no start parameters, the root visual is the login page.
            return Assert.IsType<MainPage>(app.RootVisual);
        }

        [Fact]
        public void AnEmptyIdShowsThePlaceholderAgain()
        {
            var page = StartPage();
            var id = (TextBox)page.FindName("idTextbox");
            id.Focus();
            Assert.Equal("", id.Text);
            ((Button)page.FindName("buttonLogin")).Focus();
            // The placeholder is cleared while the box has focus and is put back when focus leaves
            // it empty.
            Assert.Equal("Your ID", id.Text);
        }

        [Fact]
        public void TheInstallerInstallsAndALaterStartShowsItInstalled()
        {
            // The host's install state lasts across starts, so the second start sees the state the
            // first one left.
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
