// Part of the game server's stand-in: a character sent home (from the character selection or the game).
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        /// <summary>Takes the signed-in character off its board and out of its scenario (its quest ends), back to its home point; its player is sent there.</summary>
        public void CharacterReturnHomePoint(IdentifyToken token)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            LeaveBoard(character);
            EndQuest(character);
            var home = character.PlayerCharacter.HomePoint;
            character.Board = new Board { Id = home };
            Push(cb => cb.Navigate(home, -1, -1));
        }
    }
}
