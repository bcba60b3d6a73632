using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite;
using questnotesWebSite.Controls;
using questnotesWebSite.Window;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Account
{
    public class CharacterTests
    {
        [Fact]
        public void ACreatedCharacterIsSelectedAndEntersTheGame()
        {
            var view = GameSession.EnterGame();
            Assert.NotNull(view);
            Assert.StartsWith(GameSession.HomeUrl, GameServer.Server.Store.FindCharacter("alice@0").Board.Id);
            var character = (questnotesWebSite.ServiceReference1.Character)AppRunner.Get("UsingCharacter");
            Assert.Equal("Alice", character.CharacterBase.Name);
        }
    }
}

