// Part of the game server's stand-in: what the scenario's commands ask of the server at play (items,
// money, skills, classes, variables, board pieces, quest state, events passed on), each the plain
// store step its name says, told back to the calling client.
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

        /// <summary>A message passed on to the players, after the store step an item message asks (the item given or taken).</summary>
        public void SendMessage(IdentifyToken token, MessageBase message)
        {
            Authorize(token);
            if (message is RoundInitializeMessage start)
            {
                // A battle scene begins: the board's round is 0, told as the round's change.
                StoodOn(token).Round = 0;
                message = new RoundChangeCallbackMessage { Round = 0, FromCharacterId = start.CharacterId };
            }
            if (message is CallbackMessageBase callback)
            {
                callback.FromCharacterId = callback.FromCharacterId ?? token.CharacterId;
                callback.BoardId = callback.BoardId ?? StoodOn(token)?.Id;
            }
            if (message is ItemMessage item && (item.ItemMessageType == ItemMessageType.Get || item.ItemMessageType == ItemMessageType.Delete))
            {
                var items = Target(token, item.TargetCharacterId).CharacterBase.CharacterItem;
                if (item.ItemMessageType == ItemMessageType.Get)
                {
                    var source = store.Items.FirstOrDefault(i => i.Id == item.CharacterItemId);
                    if (source == null) throw new CommunicationException("No item " + item.CharacterItemId + ".");
                    var given = new CharacterItem { Id = store.NewId("characteritem"), Item = source, Name = source.Name, Effect = source.Effect, EquipEffect = source.EquipEffect, Level = 1 };
                    items.Add(given);
                    item.CharacterItemId = given.Id;
                }
                else
                {
                    var taken = items.FirstOrDefault(i => i.Id == item.CharacterItemId || i.Item != null && i.Item.Id == item.CharacterItemId);
                    if (taken == null) return;
                    items.Remove(taken);
                    item.CharacterItemId = taken.Id;
                }
            }
            if (message is EquipMessage equip)
            {
                // The slot's property of the character (EquipRight, EquipProtective2...) names the item.
                var slot = equip.EquipPosition.ToString().Replace("ProtectiveHead", "Protective2").Replace("ProtectiveFoot", "Protective3");
                typeof(CharacterBase).GetProperty("Equip" + slot).SetValue(Target(token, equip.TargetCharacterId).CharacterBase, equip.CharacterItemId);
            }
            if (message is StatusMessage status && status.Status == QuestNotesCommon.Enums.Statuses.Refresh)
            {
                var character = Target(token, status.TargetCharacterId);
                character.DamageHP = character.DamageSP = character.DamageWill = 0;
            }
            if (message is StatusMessage shown && shown.Status == QuestNotesCommon.Enums.Statuses.IsVisible)
                Piece(token, shown.TargetCharacterId).IsVisible = shown.Value != 0;
            Push(cb => cb.ReceiveCallbackMessage(message));
        }

        /// <summary>Replaces a part of the caller's character's profile (its descriptions, images or AI lists).</summary>
        public void CharacterUpdate(IdentifyToken token, ProfileType type, ObservableCollection<string> datas)
        {
            Authorize(token);
            var character = Target(token, null);
            var b = character.CharacterBase;
            switch (type)
            {
                case ProfileType.Descriptions: b.Description = datas[0]; b.Message = datas[1]; break;
                case ProfileType.Images: b.FaceImage = datas[0]; b.Image = datas[1]; b.Illustrator = datas[2]; break;
                case ProfileType.AIAction: b.AI = datas[0]; break;
                case ProfileType.AIReactions: b.AIReaction = datas[0]; break;
                case ProfileType.AIDefault: b.AIDefault = datas[0]; break;
            }
            Push(cb => cb.CharacterChangedProfile(character.Id, type, datas));
        }

        /// <summary>The board the caller's character stands on, as stored.</summary>
        Board StoodOn(IdentifyToken token)
        {
            var character = Target(token, null);
            return character.Board == null ? null : store.Boards.FirstOrDefault(b => b.Id == character.Board.Id);
        }

        /// <summary>The battle scene on the caller's board ends (its round is -1), told as the round's change.</summary>
        public void EndRound(IdentifyToken token)
        {
            Authorize(token);
            var board = StoodOn(token);
            board.Round = -1;
            board.Step = null;
            board.StepCount = null;
            Push(cb => cb.ReceiveCallbackMessage(new RoundChangeCallbackMessage { Round = -1, FromCharacterId = token.CharacterId, BoardId = board.Id }));
        }

        public CharacterItem GetCharacterItem(string id)
        {
            return store.Characters.Where(c => c.CharacterBase != null && c.CharacterBase.CharacterItem != null)
                .SelectMany(c => c.CharacterBase.CharacterItem).FirstOrDefault(i => i.Id == id);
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

        /// <summary>The caller's character takes up the class at level 1.</summary>
        public void CharacterGetClass(IdentifyToken token, string classId)
        {
            Authorize(token);
            var character = Target(token, null);
            var source = store.Classes.FirstOrDefault(c => c.Id == classId);
            if (source == null) throw new CommunicationException("No class " + classId + ".");
            var taken = new CharacterClass { Id = store.NewId("characterclass"), Class = source, Level = 1 };
            character.CharacterBase.CharacterClass.Add(taken);
            Push(cb => cb.CharacterGotClass(taken));
        }
    
        /// <summary>Puts the piece at the point; the board's players see it move.</summary>
        public void CharacterMove(IdentifyToken token, string characterId, int x, int y, bool isJump, bool isBroadcastCallback)
        {
            Authorize(token);
            var character = store.FindCharacter(characterId);
            if (character == null) return;
            character.LocationX = x;
            character.LocationY = y;
            Push(cb => cb.BoardOjbectMove(characterId, token.CharacterId, x, y, isJump));
        }

        /// <summary>Records where the character asks to go and sends it there (a withdrawn request, null, sends it nowhere).</summary>
        public void CharacterNavigateRequest(IdentifyToken token, string urlOrId, int x, int y)
        {
            Authorize(token);
            var player = Target(token, null).PlayerCharacter;
            player.NavigateRequest = urlOrId;
            player.NavigateRequestLocationX = x;
            player.NavigateRequestLocationY = y;
            if (urlOrId == null) return;
            player.NavigateRequest = null;
            Push(cb => cb.Navigate(urlOrId, x, y));
        }

        public void CharacterSetHomePoint(IdentifyToken token, string url)
        {
            Authorize(token);
            Target(token, null).PlayerCharacter.HomePoint = url;
        }
    
        /// <summary>Records the state of the quest (the one the character is on, unless named); the player is told.</summary>
        public void CharacterQuestStateChange(IdentifyToken token, QuestState stateType, string boardId, string scenarioId)
        {
            Authorize(token);
            var character = Target(token, null);
            var quest = scenarioId ?? character.PlayerCharacter.CurrentScenarioId;
            var record = store.CharacterScenarios.FirstOrDefault(r => r.PlayerCharacter.Id == character.Id && r.Scenario.Id == quest);
            if (record == null) throw new CommunicationException("The character is on no quest " + quest + ".");
            record.QuestState = stateType;
            Push(cb => cb.QuestStateChanged(character.Id, stateType));
        }
    
        /// <summary>Tells the player of the character (its signed-in client), wherever the call came from.</summary>
        void TellPlayer(string characterId, System.Action<IQuestNotesServiceCallback> push)
        {
            var user = store.Users.FirstOrDefault(u => u.Token != null && u.Token.CharacterId == characterId);
            var target = user == null ? null : user.Callback;
            if (target != null) System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() => push(target));
        }

        /// <summary>The party the character is in, as stored; null when it is in none.</summary>
        Party PartyHolding(string characterId)
        {
            return store.Parties.FirstOrDefault(p => p.Character != null && p.Character.Any(c => c.Id == characterId));
        }

        /// <summary>Keeps the invitation; the invited player is told.</summary>
        public void CharacterInvite(IdentifyToken token, string targetCharacterId, InviteType inviteType)
        {
            Authorize(token);
            Target(token, targetCharacterId);
            store.Invitations.Add(new Store.Invitation { From = token.CharacterId, To = targetCharacterId, Type = inviteType });
            TellPlayer(targetCharacterId, cb => cb.Invite(token.CharacterId, inviteType, null));
        }

        /// <summary>Accepts a party invitation: the caller joins the inviter's party (made with the inviter as owner when it has none); the party is told.</summary>
        public void CharacterAcceptInvite(IdentifyToken token, string targetCharacterId, InviteType inviteType)
        {
            Authorize(token);
            var invitation = store.Invitations.FirstOrDefault(i => i.From == targetCharacterId && i.To == token.CharacterId && i.Type == inviteType);
            if (invitation == null) throw new CommunicationException("There is no invitation from " + targetCharacterId + ".");
            store.Invitations.Remove(invitation);
            if (inviteType != InviteType.Party) return;
            var party = PartyHolding(targetCharacterId);
            if (party == null)
            {
                party = new Party { Id = store.NewId("party"), OwnerId = targetCharacterId, OperatorId = targetCharacterId, Character = new ObservableCollection<Character> { new Character { Id = targetCharacterId } } };
                store.Parties.Add(party);
            }
            party.Character.Add(new Character { Id = token.CharacterId });
            foreach (var member in party.Character.ToList()) TellPlayer(member.Id, cb => cb.AcceptInvite(token.CharacterId, party.Id, inviteType));
        }

        /// <summary>The party with its members loaded.</summary>
        public Party GetParty(string id)
        {
            var party = store.Parties.FirstOrDefault(p => p.Id == id);
            if (party == null) return null;
            var view = Wire.Copy(party);
            view.Character = new ObservableCollection<Character>(party.Character.Select(c => store.Loaded(store.FindCharacter(c.Id))));
            return view;
        }

        /// <summary>Takes the character out of the caller's party: the one kicked and those who stay are told.</summary>
        public void CharacterKick(IdentifyToken token, string targetCharacterId, KickType kickType)
        {
            Authorize(token);
            if (kickType != KickType.Party) return;
            var party = PartyHolding(token.CharacterId);
            var kicked = party == null ? null : party.Character.FirstOrDefault(c => c.Id == targetCharacterId);
            if (kicked == null) throw new CommunicationException(targetCharacterId + " is not in the party.");
            party.Character.Remove(kicked);
            TellPlayer(targetCharacterId, cb => cb.Kicked(kickType));
            foreach (var member in party.Character.ToList()) TellPlayer(member.Id, cb => cb.LeaveParty(targetCharacterId, party.OperatorId, party.OwnerId));
        }

        /// <summary>Writes one field of the caller's board; the board's players are told.</summary>
        public void BoardDataUpdate(IdentifyToken token, string value, BoardDataType dataType)
        {
            Authorize(token);
            var board = StoodOn(token);
            if (board == null) return;
            switch (dataType)
            {
                case BoardDataType.Name: board.Name = value; break;
                case BoardDataType.Sound: board.Sound = value; break;
                case BoardDataType.Image: board.Image = value; break;
                case BoardDataType.OwnerScenarioId: board.OwnerScenarioId = value; break;
                case BoardDataType.ActiveSound: board.ActiveSound = value; break;
                case BoardDataType.IsAllowActivate: board.IsAllowActivate = bool.Parse(value); break;
            }
            Push(cb => cb.UpdateBoardData(dataType, value));
        }

        /// <summary>A piece on the caller's board named by its id or by the id the scenario gave it.</summary>
        Character Piece(IdentifyToken token, string id)
        {
            var board = StoodOn(token);
            var piece = board == null ? null : board.Character.FirstOrDefault(c => c.Id == id) ?? board.Character.FirstOrDefault(c => c.PrivateId == id);
            return piece ?? Target(token, id);
        }

        /// <summary>Puts a new piece (a character the scenario made) on the caller's board; the board's players see it.</summary>
        public void BoardCreateCharacter(IdentifyToken token, Character character, BoardObject boardObject)
        {
            Authorize(token);
            var board = StoodOn(token);
            character.Id = store.NewId("boardcharacter");
            character.BoardObject = boardObject;
            boardObject.Id = character.Id;
            character.Board = new Board { Id = board.Id };
            character.IsVisible = true;
            store.Characters.Add(character);
            board.Character.Add(character);
            var shown = store.Loaded(character);
            Push(cb => cb.ShowBoardCharacter(shown));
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

        /// <summary>An effect shown to the board's players.</summary>
        public void BroadcastEffect(IdentifyToken token, ResultData resultData, bool isIncrementStep)
        {
            var user = Authorize(token);
            Push(cb => cb.ResultNotify(resultData, user.User.Id, isIncrementStep));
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

        /// <summary>Starts the event for the players it is for: a board event marks the board as in one; a personal one goes to its target.</summary>
        public void CharacterInvokeEvent(IdentifyToken token, string invokerCharacterId, EventInvokerType type, string targetCharacterId, string eventId, string argument, string retrunValue, bool isBackground)
        {
            Authorize(token);
            var board = StoodOn(token);
            if (type == EventInvokerType.Board && board != null) board.IsInvokedEvent = true;
            System.Action<IQuestNotesServiceCallback> push = cb => cb.InvokeEvent(type, eventId, targetCharacterId, invokerCharacterId, argument, retrunValue, isBackground);
            if (type == EventInvokerType.Personal && !string.IsNullOrEmpty(targetCharacterId)) TellPlayer(targetCharacterId, push);
            else Push(push);
        }

        /// <summary>A step of a shared event (an answer, a sync point) passed on to its players.</summary>
        public void CharacterInvokeEventGoNext(IdentifyToken token, EventInvokerType type, string commandId, string value)
        {
            Authorize(token);
            Push(cb => cb.InvokeEventGoNext(type, token.CharacterId, commandId, value));
        }

        /// <summary>The shared event is over: the board is no longer in one; its players are told.</summary>
        public void EndEvent(IdentifyToken token, string characterId)
        {
            Authorize(token);
            var board = StoodOn(token);
            if (board != null) board.IsInvokedEvent = false;
            Target(token, null).PlayerCharacter.EventPosition = null;
            Push(cb => cb.EndedEvent(characterId));
        }

        /// <summary>Keeps where the character's event stands, to go on from there.</summary>
        public void CharacterSendEventPosition(IdentifyToken token, string xml)
        {
            Authorize(token);
            Target(token, null).PlayerCharacter.EventPosition = xml;
        }
    }

    public partial class Store
    {
        /// <summary>An invitation not yet answered.</summary>
        public class Invitation { public string From; public string To; public InviteType Type; }

        public readonly List<Invitation> Invitations = new List<Invitation>();
    }
}
