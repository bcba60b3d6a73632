// Part of the game server's stand-in: characters (register, get, delete) and the skills they start with.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using QuestNotesCommon.Utility;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        /// <summary>Stores a new player character: its base and player parts as the client serialized them, with the chosen skills; it has no position on a board yet.</summary>
        public void RegisterCharacter(string characterSerialized, string playerCharacterSerialized, ObservableCollection<string> skillIds, string userId, string password)
        {
            if (!ValidateUser(userId, password)) throw new CommunicationException("The user id or password is wrong.");
            var characterBase = SerializeUtility.Deserialize<CharacterBase>(characterSerialized);
            var player = SerializeUtility.Deserialize<PlayerCharacter>(playerCharacterSerialized);
            if (store.FindCharacter(characterBase.Id) != null) throw new CommunicationException("The slot " + characterBase.Id + " is taken.");
            characterBase.CharacterSkill = new ObservableCollection<CharacterSkill>(
                store.Skills.Where(s => skillIds.Contains(s.Id)).Select(s => new CharacterSkill { Id = store.NewId("characterskill"), Skill = s, Level = 1 }));
            characterBase.CharacterItem = characterBase.CharacterItem ?? new ObservableCollection<CharacterItem>();
            characterBase.CharacterClass = characterBase.CharacterClass ?? new ObservableCollection<CharacterClass>();
            player.CharacterFriend = player.CharacterFriend ?? new ObservableCollection<CharacterFriend>();
            store.Characters.Add(new Character { Id = characterBase.Id, CharacterBase = characterBase, PlayerCharacter = player, IsPlayerCharacter = true, IsVisible = true, LocationX = -1, LocationY = -1 });
        }

        public void DeleteCharacter(string id, string password)
        {
            var character = store.FindCharacter(id);
            var user = character == null ? null : store.FindUser(id.Split('@')[0]);
            if (user == null || user.Password != password) throw new CommunicationException("The character cannot be deleted.");
            store.Characters.Remove(character);
        }

        public Character GetCharacterFromName(string name)
        {
            return store.Characters.FirstOrDefault(c => c.CharacterBase != null && c.CharacterBase.Name == name);
        }

        public Character GetCharacter(string id) { return store.Loaded(store.FindCharacter(id)); }

        /// <summary>The character, all of it at hand here; with its party when the flags ask for the party.</summary>
        public Character GetCharacterWithFlag(string id, GetCharacterDataFlag flag)
        {
            var character = store.Loaded(store.FindCharacter(id));
            var party = PartyOf(id);
            if (character != null && party != null && flag.HasFlag(GetCharacterDataFlag.PartyDeep)) character.Party = PartyView(party);
            return character;
        }

        public CharacterBase GetCharacterBase(string id) { return store.FindCharacter(id)?.CharacterBase; }

        public PlayerCharacter GetPlayerCharacter(string id) { return store.FindCharacter(id)?.PlayerCharacter; }

        public ObservableCollection<Skill> GetSkills(ObservableCollection<string> ids)
        {
            return new ObservableCollection<Skill>(store.Skills.Where(s => ids.Contains(s.Id)));
        }

        public Skill GetSkill(string id) { return store.Skills.FirstOrDefault(s => s.Id == id); }
    }

    public partial class Store
    {
        /// <summary>Skills registered by their creators.</summary>
        public readonly List<Skill> Skills = new List<Skill>();
    }
}
