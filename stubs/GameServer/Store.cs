// Part of the game server's stand-in: the one in-memory store of what the client sends and reads.
// It starts empty; each area of the service adds its collections in its own part of this class.
using System.Collections.Generic;
using System.Linq;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class Store
    {
        /// <summary>A registered user with what the server keeps beside the contract's User.</summary>
        public class UserRecord
        {
            public User User;
            public string Password;
            public string MailAddress;
            /// <summary>The key the user signs in with again (ValidateUserKey).</summary>
            public string Key;
            /// <summary>Set by Login; cleared by Logout.</summary>
            public IdentifyToken Token;
            /// <summary>The signed-in client's callback instance: where pushes to this player go.</summary>
            public IQuestNotesServiceCallback Callback;
        }

        public readonly List<UserRecord> Users = new List<UserRecord>();

        public UserRecord FindUser(string id)
        {
            return Users.FirstOrDefault(u => string.Equals(u.User.Id, id, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Every character: players' (id "user@slot", with PlayerCharacter) and NPCs on boards.</summary>
        public readonly List<Character> Characters = new List<Character>();

        public Character FindCharacter(string id) { return Characters.FirstOrDefault(c => c.Id == id); }

        /// <summary>The user's player characters, each with its Character (as GetUser loads them).</summary>
        public IEnumerable<PlayerCharacter> PlayerCharactersOf(string userId)
        {
            foreach (var c in Characters.Where(c => c.PlayerCharacter != null && c.Id.StartsWith(userId + "@", System.StringComparison.OrdinalIgnoreCase)))
            {
                var character = Wire.Copy(c);
                var player = character.PlayerCharacter;
                player.Character = character;
                yield return player;
            }
        }

        int lastId;

        /// <summary>A new id, unique in the store.</summary>
        public string NewId(string prefix) { return prefix + ":" + (++lastId); }
    }
}
