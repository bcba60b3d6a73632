// Part of the game server's stand-in: what the scenario's commands ask of the server at play (items,
// money, skills, classes, variables, board pieces, quest state, events passed on) and the user's
// bookmarks, each the plain store step its name says, told back to the calling client (a shared
// event to its players).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using QuestNotesCommon.Message;
using QuestNotesCommon.Message.Callback;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        /// <summary>The character a command names, or the caller's own when it names none.</summary>
        Character Target(IdentifyToken token, string characterId)
        {
            var character = store.FindCharacter(string.IsNullOrEmpty(characterId) ? token.CharacterId : characterId);
            if (character == null) throw new CommunicationException("No character " + characterId + ".");
            return character;
        }

        /// <summary>
        /// The store step of a message the story sends (SendMessage's first step): an item given
        /// (a new one like the registered item) or taken (named by its own or its item's id; false
        /// when the character holds none), a character healed, a piece shown or hidden.
        /// </summary>
        bool KeepScriptMessage(IdentifyToken token, MessageBase message)
        {
            if (message is ItemMessage item && item.ItemMessageType == ItemMessageType.Get)
            {
                var source = store.Items.FirstOrDefault(i => i.Id == item.CharacterItemId);
                if (source == null) throw new CommunicationException("No item " + item.CharacterItemId + ".");
                var given = NewCharacterItem(source);
                given.Id = store.NewId("characteritem");
                Target(token, item.TargetCharacterId).CharacterBase.CharacterItem.Add(given);
                item.CharacterItemId = given.Id;
            }
            if (message is ItemMessage lost && lost.ItemMessageType == ItemMessageType.Delete)
            {
                var taken = Target(token, lost.TargetCharacterId).CharacterBase.CharacterItem.FirstOrDefault(i => i.Id == lost.CharacterItemId || i.Item != null && i.Item.Id == lost.CharacterItemId);
                if (taken == null) return false;
                lost.TargetCharacterId = string.IsNullOrEmpty(lost.TargetCharacterId) ? token.CharacterId : lost.TargetCharacterId;
                lost.CharacterItemId = taken.Id;
            }
            if (message is StatusMessage status && status.Status == QuestNotesCommon.Enums.Statuses.Refresh)
            {
                var character = Target(token, status.TargetCharacterId);
                character.DamageHP = character.DamageSP = character.DamageWill = 0;
            }
            if (message is StatusMessage shown && shown.Status == QuestNotesCommon.Enums.Statuses.IsVisible)
                Piece(token, shown.TargetCharacterId).IsVisible = shown.Value != 0;
            return true;
        }

        /// <summary>The board the caller's character stands on, as stored.</summary>
        Board StoodOn(IdentifyToken token)
        {
            return BoardOf(Target(token, null));
        }

        /// <summary>Adds the amount (a loss when negative) to the character's money.</summary>
        public void CharacterGetMoney(IdentifyToken token, string targetId, int value)
        {
            Authorize(token);
            Target(token, targetId).PlayerCharacter.Money += value;
            Push(cb => cb.CharacterGotMoney(value));
        }

        public void CharacterGetSkill(IdentifyToken token, string targetId, string skillId)
        {
            Authorize(token);
            var character = Target(token, targetId);
            var skill = store.Skills.FirstOrDefault(s => s.Id == skillId);
            if (skill == null) throw new CommunicationException("No skill " + skillId + ".");
            var learned = new CharacterSkill { Id = store.NewId("characterskill"), Skill = skill, Name = skill.Name, Level = 1 };
            character.CharacterBase.CharacterSkill.Add(learned);
            Push(cb => cb.CharacterSkillChange(character.Id, learned.Id, learned, 1));
        }

        public void CharacterDeleteSkill(IdentifyToken token, string targetId, string skillId)
        {
            Authorize(token);
            var character = Target(token, targetId);
            var forgotten = character.CharacterBase.CharacterSkill.FirstOrDefault(s => s.Id == skillId || s.Skill != null && s.Skill.Id == skillId);
            if (forgotten == null) return;
            character.CharacterBase.CharacterSkill.Remove(forgotten);
            Push(cb => cb.CharacterSkillChange(character.Id, forgotten.Id, forgotten, -1));
        }

    
        public void CharacterSetHomePoint(IdentifyToken token, string url)
        {
            Authorize(token);
            Target(token, null).PlayerCharacter.HomePoint = url;
        }
    
    
        /// <summary>A piece on the caller's board named by its id or by the id the scenario gave it.</summary>
        Character Piece(IdentifyToken token, string id)
        {
            var board = StoodOn(token);
            var piece = board == null ? null : board.Character.FirstOrDefault(c => c.Id == id) ?? board.Character.FirstOrDefault(c => c.PrivateId == id);
            return piece ?? Target(token, id);
        }

        /// <summary>Takes the piece off the caller's board; the board's players see it go.</summary>
        public void BoardDeleteCharacter(IdentifyToken token, string objectId)
        {
            Authorize(token);
            var piece = Piece(token, objectId);
            StoodOn(token).Character.Remove(piece);
            store.Characters.Remove(piece);
            Push(cb => cb.DeleteBoardCharacter(piece.Id));
        }

        /// <summary>Gives the piece the board object's settings; the board's players see the change.</summary>
        public void CharacterChangeBoardObject(IdentifyToken token, string targetId, BoardObject boardObject)
        {
            Authorize(token);
            var piece = Piece(token, targetId);
            piece.BoardObject = boardObject;
            Push(cb => cb.CharacterChangedBoardObject(targetId, boardObject));
        }

        // Variables the story keeps on the server: the character's (its record of the scenario),
        // the scenario's (global) and the board's. A variable is stored under "<owner id>@<name>",
        // as the client looks it up. A write names the lock it holds ("@nolock" for none); a
        // variable written since under another lock is not overwritten (null is answered), else
        // it takes a new lock, which is answered.

        /// <summary>The caller's record of the scenario it is on (else the one it opened last).</summary>
        CharacterScenario ScenarioRecord(IdentifyToken token)
        {
            var character = Target(token, null);
            var records = store.CharacterScenarios.Where(r => r.PlayerCharacter.Id == character.Id).ToList();
            return records.LastOrDefault(r => r.Scenario.Id == character.PlayerCharacter.CurrentScenarioId) ?? records.LastOrDefault();
        }

        static string Write<T>(ObservableCollection<T> variables, string key, string value, string locker) where T : class, IVariable, new()
        {
            var stored = variables.FirstOrDefault(v => v.Id == key);
            if (stored != null && !string.IsNullOrEmpty(stored.Locker) && locker != "@nolock" && locker != stored.Locker) return null;
            var newLock = System.Guid.NewGuid().ToString("N");
            if (value == null)
            {
                if (stored != null) variables.Remove(stored);
                return newLock;
            }
            if (stored == null) variables.Add(stored = new T { Id = key });
            stored.Value = value;
            stored.Locker = newLock;
            return newLock;
        }

        public void SetCharacterVariable(IdentifyToken token, string variableId, string value)
        {
            Authorize(token);
            var record = ScenarioRecord(token);
            Write(record.CharacterVariable, record.Id + "@" + variableId, value, "@nolock");
        }

        public string SetGlobalVariable(IdentifyToken token, string variableId, string value, string locker)
        {
            Authorize(token);
            var scenario = store.Scenarios.First(s => s.Id == ScenarioRecord(token).Scenario.Id);
            scenario.GlobalVariable = scenario.GlobalVariable ?? new ObservableCollection<GlobalVariable>();
            return Write(scenario.GlobalVariable, scenario.Id + "@" + variableId, value, locker);
        }

        public GlobalVariable GetGlobalVariable(IdentifyToken token, string variableId)
        {
            Authorize(token);
            var scenario = store.Scenarios.First(s => s.Id == ScenarioRecord(token).Scenario.Id);
            return scenario.GlobalVariable?.FirstOrDefault(v => v.Id == scenario.Id + "@" + variableId);
        }

        public string SetBoardVariable(IdentifyToken token, string variableId, string value, string locker)
        {
            Authorize(token);
            var board = StoodOn(token);
            return Write(board.BoardVariable, board.Id + "@" + variableId, value, locker);
        }

        public BoardVariable GetBoardVariable(IdentifyToken token, string variableId)
        {
            Authorize(token);
            var board = StoodOn(token);
            return board.BoardVariable.FirstOrDefault(v => v.Id == board.Id + "@" + variableId);
        }

        // Events shared by the board's players (or the party's): the server starts them for all,
        // passes each step on and records where a personal event stands.

        /// <summary>Starts the event for the players it is for: a board (a party) event marks the board (the party) as in one; a personal one goes to its target.</summary>
        public void CharacterInvokeEvent(IdentifyToken token, string invokerCharacterId, EventInvokerType type, string targetCharacterId, string eventId, string argument, string retrunValue, bool isBackground)
        {
            Authorize(token);
            var board = StoodOn(token);
            var party = PartyOf(token.CharacterId);
            if (type == EventInvokerType.Board && board != null) board.IsInvokedEvent = true;
            if (type == EventInvokerType.Party && party != null) party.IsInvokedEvent = true;
            System.Action<IQuestNotesServiceCallback> push = cb => cb.InvokeEvent(type, eventId, targetCharacterId, invokerCharacterId, argument, retrunValue, isBackground);
            if (type == EventInvokerType.Personal && !string.IsNullOrEmpty(targetCharacterId)) Tell(targetCharacterId, push);
            else TellShared(token, type, push);
        }

        /// <summary>A step of a shared event (an answer, a sync point) passed on to its players.</summary>
        public void CharacterInvokeEventGoNext(IdentifyToken token, EventInvokerType type, string commandId, string value)
        {
            Authorize(token);
            TellShared(token, type, cb => cb.InvokeEventGoNext(type, token.CharacterId, commandId, value));
        }

        /// <summary>The event is over: the board (else the party) that was in one is out of it, and its players are told; a personal event's end goes back to the caller.</summary>
        public void EndEvent(IdentifyToken token, string characterId)
        {
            Authorize(token);
            var board = StoodOn(token);
            var party = PartyOf(token.CharacterId);
            var type = board != null && board.IsInvokedEvent ? EventInvokerType.Board : party != null && party.IsInvokedEvent ? EventInvokerType.Party : EventInvokerType.Personal;
            if (board != null) board.IsInvokedEvent = false;
            if (type == EventInvokerType.Party) party.IsInvokedEvent = false;
            Target(token, null).PlayerCharacter.EventPosition = null;
            TellShared(token, type, cb => cb.EndedEvent(characterId));
        }

        /// <summary>Tells a board event's news to the characters on the caller's board, a party event's to the party's members; a personal event's goes back to the caller.</summary>
        void TellShared(IdentifyToken token, EventInvokerType type, System.Action<IQuestNotesServiceCallback> push)
        {
            if (type == EventInvokerType.Board) Tell(BoardMembers(store.FindCharacter(token.CharacterId)), push);
            else if (type == EventInvokerType.Party) Tell(PartyMembers(token.CharacterId), push);
            else Push(push);
        }

        /// <summary>Keeps where the character's event stands, to go on from there.</summary>
        public void CharacterSendEventPosition(IdentifyToken token, string xml)
        {
            Authorize(token);
            Target(token, null).PlayerCharacter.EventPosition = xml;
        }

        public void DeleteFavorite(IdentifyToken token, string id)
        {
            var user = Authorize(token);
            var favorite = user.User.Favorite.FirstOrDefault(f => f.Id == id);
            if (favorite != null) user.User.Favorite.Remove(favorite);
        }
    }

}
