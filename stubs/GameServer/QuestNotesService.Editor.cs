// Part of the game server's stand-in: the scenario editor's operations (scenarios of their master,
// the character's navigation request, the creators' NPCs, items, skills and item series).
using System;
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
        /// <summary>Registers a new scenario whose master is the signed-in user; the user's character now plays it.</summary>
        public Scenario CreateScenario(IdentifyToken token, string name, string description)
        {
            var user = Authorize(token);
            // A scenario's id names its folder in a player's local storage: no colon in it.
            var scenario = new Scenario { Id = Guid.NewGuid().ToString(), Name = name, Description = description, MasterId = user.User.Id, LastUpdate = DateTime.Now,
                ScenarioTag = new ObservableCollection<ScenarioTag>(), Review = new ObservableCollection<Review>(), GlobalVariable = new ObservableCollection<GlobalVariable>() };
            store.Scenarios.Add(scenario);
            // The creator goes straight into the new scenario (CreateScenarioLoader makes it current),
            // from the board it stands on: its quest point, as when a quest starts.
            var character = store.FindCharacter(token.CharacterId);
            if (character != null && character.PlayerCharacter != null)
            {
                store.QuestPoints[character.Id] = character.Board?.GetOriginalId();
                character.PlayerCharacter.CurrentScenarioId = scenario.Id;
            }
            return scenario;
        }

        /// <summary>The scenarios the user is master of.</summary>
        public ObservableCollection<Scenario> GetScenarioFromUserId(IdentifyToken token, string userId)
        {
            Authorize(token);
            return new ObservableCollection<Scenario>(store.Scenarios.Where(s => s.MasterId == userId));
        }

        public void DeleteScenario(IdentifyToken token, string id)
        {
            store.Scenarios.Remove(OwnScenario(Authorize(token), id));
        }

        /// <summary>The stored scenario of that id, refused unless the user is its master.</summary>
        Scenario OwnScenario(Store.UserRecord user, string id)
        {
            var scenario = store.Scenarios.FirstOrDefault(s => s.Id == id);
            if (scenario == null || scenario.MasterId != user.User.Id) throw new CommunicationException("The scenario " + id + " is not yours.");
            return scenario;
        }

        /// <summary>The board the signed-in character stands on.</summary>
        Board CallersBoard(IdentifyToken token)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            var board = character == null ? null : BoardOf(character);
            if (board == null) throw new CommunicationException("The character is on no board.");
            return board;
        }

        /// <summary>Puts a new NPC on the master's board (a local one names its scenario's character) and shows it there.</summary>
        public void BoardCreateCharacter(IdentifyToken token, Character character, BoardObject boardObject)
        {
            var board = CallersBoard(token);
            character.Id = store.NewId("npc");
            character.BoardObject = boardObject;
            boardObject.Id = character.Id;
            character.Board = new Board { Id = board.Id };
            character.IsVisible = true;
            store.Characters.Add(character);
            board.Character.Add(character);
            var shown = store.Loaded(character);
            Push(cb => cb.ShowBoardCharacter(shown));
        }

        /// <summary>Puts a new NPC made from a registered character on the master's board and shows it there.</summary>
        public void BoardCreateCharacterByBaseCharacterId(IdentifyToken token, string baseCharacterId, BoardObject boardObject, string privateId, int x, int y, bool isBoss)
        {
            var source = store.FindCharacter(baseCharacterId);
            if (source == null) throw new CommunicationException("No character " + baseCharacterId + ".");
            BoardCreateCharacter(token, new Character { BaseCharacterId = baseCharacterId, CharacterBase = source.CharacterBase, PrivateId = privateId, LocationX = x, LocationY = y }, boardObject);
        }

        /// <summary>Runs an event sent by a player: the board's player (the caller) is handed it to run.</summary>
        public void CharacterInvokeEventData(IdentifyToken token, EventInvokerType type, string targetCharacterId, string eventData, string argument, string retrunValue, bool isBackground)
        {
            Authorize(token);
            Push(cb => cb.InvokeEventData(eventData, token.CharacterId, argument, retrunValue, isBackground));
        }
        static void Stored<T>(ObservableCollection<T> variables, string id, string value) where T : IVariable, new()
        {
            var variable = variables.FirstOrDefault(v => v.Id == id);
            if (variable == null) variables.Add(variable = new T { Id = id });
            variable.Value = value;
            variable.IsTemp = false;
        }
        /// <summary>The registered NPC, item or skill of its creator, or of an administrator for "@Administrator".</summary>
        bool CreatedBy(string creator, string userId)
        {
            if (userId != "@Administrator") return creator == userId;
            var user = creator == null ? null : store.FindUser(creator);
            return user != null && user.User.UserType == UserType.Administrator;
        }

        /// <summary>Registers (or replaces) an NPC of the database, made by the user, with its skills and drops.</summary>
        public CharacterBase RegisterNPC(IdentifyToken token, string characterSerialized, ObservableCollection<string> skillId, ObservableCollection<Drop> drops)
        {
            var user = Authorize(token);
            var npc = SerializeUtility.Deserialize<CharacterBase>(characterSerialized);
            npc.Creator = user.User.Id;
            if (string.IsNullOrEmpty(npc.Id)) npc.Id = store.NewId("npcbase");
            npc.CharacterSkill = new ObservableCollection<CharacterSkill>(store.Skills.Where(k => skillId.Contains(k.Id)).Select(k => new CharacterSkill { Id = store.NewId("characterskill"), Skill = k, Level = 1 }));
            npc.Drop = drops ?? new ObservableCollection<Drop>();
            store.Characters.RemoveAll(c => c.Id == npc.Id && c.PlayerCharacter == null);
            // Character's constructor gives it a PlayerCharacter; a database NPC has none.
            store.Characters.Add(new Character { Id = npc.Id, CharacterBase = npc, PlayerCharacter = null });
            return npc;
        }

        public void DeleteNPC(IdentifyToken token, string id)
        {
            Authorize(token);
            store.Characters.RemoveAll(c => c.Id == id && c.PlayerCharacter == null && c.Board == null);
        }

        /// <summary>The database NPCs (registered, not standing on a board) of the creator.</summary>
        public ObservableCollection<CharacterBase> GetCharactersFromCreator(IdentifyToken token, string userId)
        {
            Authorize(token);
            return new ObservableCollection<CharacterBase>(store.Characters
                .Where(c => c.PlayerCharacter == null && c.Board == null && c.CharacterBase != null && c.Id == c.CharacterBase.Id && CreatedBy(c.CharacterBase.Creator, userId))
                .Select(c => c.CharacterBase));
        }

        /// <summary>Registers (or replaces) an item of the database, made by the user.</summary>
        public Item RegisterItem(IdentifyToken token, string itemSerialized)
        {
            var user = Authorize(token);
            var item = SerializeUtility.Deserialize<Item>(itemSerialized);
            item.Creator = user.User.Id;
            if (string.IsNullOrEmpty(item.Id)) item.Id = store.NewId("item");
            store.Items.RemoveAll(i => i.Id == item.Id);
            store.Items.Add(item);
            return item;
        }

        public void DeleteItem(IdentifyToken token, string id) { Authorize(token); store.Items.RemoveAll(i => i.Id == id); }

        public ObservableCollection<Item> GetItemsFromCreator(IdentifyToken token, string userId)
        {
            Authorize(token);
            return new ObservableCollection<Item>(store.Items.Where(i => CreatedBy(i.Creator, userId)));
        }

        /// <summary>Registers (or replaces) a skill of the database, made by the user.</summary>
        public Skill RegisterSkill(IdentifyToken token, string skillSerialized)
        {
            var user = Authorize(token);
            var skill = SerializeUtility.Deserialize<Skill>(skillSerialized);
            skill.Creator = user.User.Id;
            if (string.IsNullOrEmpty(skill.Id)) skill.Id = store.NewId("skill");
            store.Skills.RemoveAll(k => k.Id == skill.Id);
            store.Skills.Add(skill);
            return skill;
        }

        public void DeleteSkill(IdentifyToken token, string id) { Authorize(token); store.Skills.RemoveAll(k => k.Id == id); }

        public ObservableCollection<Skill> GetSkillsFromCreator(IdentifyToken token, string userId)
        {
            Authorize(token);
            return new ObservableCollection<Skill>(store.Skills.Where(k => CreatedBy(k.Creator, userId)));
        }

        /// <summary>Registers (or replaces) an item series; only an administrator may.</summary>
        public ItemSeries RegisterItemSeries(IdentifyToken token, string itemSerialized)
        {
            if (Authorize(token).User.UserType != UserType.Administrator) throw new CommunicationException("Only an administrator registers item series.");
            var series = SerializeUtility.Deserialize<ItemSeries>(itemSerialized);
            if (string.IsNullOrEmpty(series.Id)) series.Id = store.NewId("itemseries");
            store.ItemSeries.RemoveAll(i => i.Id == series.Id);
            store.ItemSeries.Add(series);
            return series;
        }

        public void DeleteItemSeries(IdentifyToken token, string id)
        {
            if (Authorize(token).User.UserType != UserType.Administrator) throw new CommunicationException("Only an administrator deletes item series.");
            store.ItemSeries.RemoveAll(i => i.Id == id);
        }
    }
}
