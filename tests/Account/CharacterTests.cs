/*
 * Enters the game on a home board given an entry point at (2, 1) and checks the new character's
 * board, name and position.
 */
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
            // The entry point is inserted into the home scenario's board data just before its
            // size.
            var view = GameSession.EnterGame(homeScenario: GameSession.HomeScenario.Replace("<Size>", "<EnterPoint><X>2</X><Y>1</Y></EnterPoint><Size>"));
            Assert.NotNull(view);
            Assert.StartsWith(GameSession.HomeUrl, GameServer.Server.Store.FindCharacter("alice@0").Board.Id);
            var character = (questnotesWebSite.ServiceReference1.Character)AppRunner.Get("UsingCharacter");
            Assert.Equal("Alice", character.CharacterBase.Name);
            // A new character arrives at the home board's entry point.
            Assert.Equal((2, 1), (character.LocationX, character.LocationY));
        }
    }
}

