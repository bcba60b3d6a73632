using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Window;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Account
{
    public class AccountTests
    {
        [Fact]
        public void ARegisteredUserLogsInToCharacterSelection()
        {
            var page = GameSession.Start();
            var registration = GameSession.Register(page, "alice", "secret1");
            Assert.DoesNotContain(registration, PluginHost.OpenWindows);
            var select = GameSession.LogIn(page, "alice", "secret1");
            Assert.NotNull(select);
            Assert.True(AppRunner.RunUntil(() => ((ListBox)select.FindName("listboxView")).Items.Count == 3));
        }
    }
}
