// Part of the game server's stand-in: what the character selection does to a stored character (send it home).
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        /// <summary>Takes the signed-in character off its board and out of its scenario, back to its home point.</summary>
        public void CharacterReturnHomePoint(IdentifyToken token)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            LeaveBoard(character);
            character.PlayerCharacter.CurrentScenarioId = null;
            character.Board = new Board { Id = character.PlayerCharacter.HomePoint };
        }
    }
}
