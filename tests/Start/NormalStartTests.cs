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
            Assert.Equal("Your ID", id.Text);
        }

        [Fact]
        public void TheInstallStartShowsTheInstaller()
        {
            var app = AppRunner.Start(("install", "1"));
            Assert.IsType<InstallOOBControl>(app.RootVisual);
        }
    }
}
