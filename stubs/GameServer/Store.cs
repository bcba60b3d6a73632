// Part of the game server's stand-in: the one in-memory store of what the client sends and reads.
// It starts empty; each area of the service adds its collections in its own part of this class.
using System.Collections.Generic;
using System.Collections.ObjectModel;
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

        // What the creators register and the players share. A user's favorites and blocks are kept
        // on its User, a player's friends on its PlayerCharacter, a scenario's reviews and tags on it.
        public readonly List<Item> Items = new List<Item>();
        public readonly List<ItemSeries> ItemSeries = new List<ItemSeries>();
        public readonly List<Class> Classes = new List<Class>();
        public readonly List<Party> Parties = new List<Party>();
        public readonly List<Room> Rooms = new List<Room>();
        public readonly List<GlobalVariable> GlobalVariables = new List<GlobalVariable>();

        /// <summary>The user's player characters, each with its Character (as GetUser loads them).</summary>
        public IEnumerable<PlayerCharacter> PlayerCharactersOf(string userId)
        {
            foreach (var c in Characters.Where(c => c.PlayerCharacter != null && c.Id.StartsWith(userId + "@", System.StringComparison.OrdinalIgnoreCase)))
            {
                var character = Loaded(c);
                var player = character.PlayerCharacter;
                player.Character = character;
                yield return player;
            }
        }

        /// <summary>A copy of the character as the server sends it: with its equipped items and passive skills for loading.</summary>
        public Character Loaded(Character stored)
        {
            if (stored == null) return null;
            var character = Wire.Copy(stored);
            var b = character.CharacterBase;
            if (b == null) return character;
            var equipped = typeof(CharacterBase).GetProperties().Where(p => p.Name.StartsWith("Equip") && p.PropertyType == typeof(string))
                .Select(p => (string)p.GetValue(b)).Where(id => !string.IsNullOrEmpty(id)).ToList();
            character.EquippedItemsForLoading = new ObservableCollection<CharacterItem>((b.CharacterItem ?? new ObservableCollection<CharacterItem>()).Where(i => equipped.Contains(i.Id)));
            character.PassiveSkillsForLoading = new ObservableCollection<CharacterSkill>((b.CharacterSkill ?? new ObservableCollection<CharacterSkill>()).Where(s => s.Skill != null && s.Skill.SkillTimingType == SkillTimingType.Passive));
            return character;
        }

        int lastId;

        /// <summary>A new id, unique in the store.</summary>
        public string NewId(string prefix) { return prefix + ":" + (++lastId); }
    }
}
