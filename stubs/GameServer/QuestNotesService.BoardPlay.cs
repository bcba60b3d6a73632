// Part of the game server's stand-in: play on the board (board data, moves, travel requests, going home, quests, their calls and completion, parties as far as these need them, bookmarks, reviews).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        /// <summary>The board the caller's character stands on, as stored.</summary>
        Board BoardOf(Character character)
        {
            return character.Board == null ? null : store.Boards.FirstOrDefault(b => b.Id == character.Board.Id);
        }

        /// <summary>Writes one field of the caller's board; image and sound are shown to the board's players.</summary>
        public void BoardDataUpdate(IdentifyToken token, string value, BoardDataType dataType)
        {
            Authorize(token);
            var board = BoardOf(store.FindCharacter(token.CharacterId));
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

        /// <summary>
        /// Records where the character asks to go (null withdraws the request). A character
        /// without a party, or whose party all ask for the same place, is sent there.
        /// </summary>
        public void CharacterNavigateRequest(IdentifyToken token, string urlOrId, int x, int y)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            var player = character.PlayerCharacter;
            player.NavigateRequest = urlOrId;
            player.NavigateRequestLocationX = x;
            player.NavigateRequestLocationY = y;
            var members = PartyMembersOf(character);
            if (urlOrId != null && members.All(m => Destination(m.PlayerCharacter.NavigateRequest) == Destination(urlOrId)))
            {
                foreach (var m in members) m.PlayerCharacter.NavigateRequest = null;
                Push(cb => cb.Navigate(urlOrId, x, y));
            }
            else Push(cb => cb.NotifyCharacterAction(character.Id, BoardActionType.Navigate, urlOrId, x, y));
        }

        /// <summary>Ends the caller's quest (canceled unless it already ended) and sends the character to the board it entered the quest from.</summary>
        public void CharacterReturnQuestEnterBoard(IdentifyToken token)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            EndQuest(character);
            string questPoint;
            store.QuestPoints.TryGetValue(character.Id, out questPoint);
            Push(cb => cb.Navigate(questPoint, -1, -1));
        }

        /// <summary>Ends the character's quest (canceled unless it already ended) and takes it out of its scenario, at no point of a board: the client puts it at the next board's entry point.</summary>
        void EndQuest(Character character)
        {
            var record = store.CharacterScenarios.FirstOrDefault(r => r.PlayerCharacter.Id == character.Id && r.Scenario.Id == character.PlayerCharacter.CurrentScenarioId);
            if (record != null && record.QuestState == QuestState.Started) record.QuestState = QuestState.Canceled;
            character.PlayerCharacter.CurrentScenarioId = null;
            character.LocationX = character.LocationY = -1;
        }

        public Scenario GetScenario(string id) { return store.Scenarios.FirstOrDefault(s => s.Id == id); }

        /// <summary>Stores the scenario's settings as its master sent them; its master, tags, reviews and variables stay as stored.</summary>
        public void UpdateScenario(IdentifyToken token, Scenario scenario)
        {
            var user = Authorize(token);
            var stored = store.Scenarios.FirstOrDefault(s => s.Id == scenario.Id && s.MasterId == user.User.Id);
            if (stored == null) throw new System.ServiceModel.CommunicationException("The scenario " + scenario.Id + " is not yours.");
            foreach (var p in typeof(Scenario).GetProperties().Where(p => p.CanWrite && p.IsDefined(typeof(System.Runtime.Serialization.DataMemberAttribute), true) && p.Name != "MasterId" && p.Name != "Review" && p.Name != "ScenarioTag" && p.Name != "GlobalVariable"))
                p.SetValue(stored, p.GetValue(scenario));
        }

        /// <summary>Records the user's review of the scenario; the scenario's totals count it.</summary>
        public void ReviewScenario(IdentifyToken token, string scenarioId, int rate, string description, string title)
        {
            var user = Authorize(token);
            var scenario = store.Scenarios.First(s => s.Id == scenarioId);
            store.Reviews.Add(new Store.ReviewRecord { ScenarioId = scenarioId, Review = new questnotesWebSite.ServiceReference3.Review { Id = store.NewId("review"), Date = DateTime.Now, Name = user.User.Id, Rate = rate, Text = description, Title = title } });
            scenario.TotalRate += rate;
            scenario.RateCount += 1;
        }

        /// <summary>The state of the caller's quest (the one named, or the one it is on); the board's players are told.</summary>
        public void CharacterQuestStateChange(IdentifyToken token, QuestState stateType, string boardId, string scenarioId)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            var quest = scenarioId ?? character.PlayerCharacter.CurrentScenarioId;
            var record = store.CharacterScenarios.FirstOrDefault(r => r.PlayerCharacter.Id == character.Id && r.Scenario.Id == quest);
            if (record != null) record.QuestState = stateType;
            Push(cb => cb.QuestStateChanged(character.Id, stateType));
        }

        /// <summary>Ends the caller's quest as completed: the money and experience it brought are the character's, and it goes to its home point.</summary>
        public bool CharacterQuestComplete(IdentifyToken token, string scenarioId, int money, int experience)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            var player = character.PlayerCharacter;
            var record = store.CharacterScenarios.FirstOrDefault(r => r.PlayerCharacter.Id == player.Id && r.Scenario.Id == scenarioId);
            // A quest cleared before pays no money, as the client says.
            if (record == null || !record.IsCompleted) player.Money += money;
            if (record != null)
            {
                record.IsCompleted = true;
                record.PlayCount += 1;
            }
            player.Experience += experience;
            // One level up at (level + 1) * 10 experience, as the client counts it: 5 CP, the threshold taken off.
            if (player.Experience >= (character.CharacterBase.Level + 1) * 10)
            {
                character.CharacterBase.Level += 1;
                player.CP += 5;
                player.Experience -= character.CharacterBase.Level * 10;
            }
            player.CurrentScenarioId = null;
            character.LocationX = character.LocationY = -1;
            var home = player.HomePoint;
            Push(cb => cb.Navigate(home, -1, -1));
            return true;
        }

        /// <summary>Adds a bookmark (a bought board's information is kept the same way) to the user's favorites.</summary>
        public Favorite CreateFavorite(IdentifyToken token, string name, string url, bool isBuy)
        {
            var user = Authorize(token);
            // A board's information costs 20.
            if (isBuy) store.FindCharacter(token.CharacterId).PlayerCharacter.Money -= 20;
            var favorite = new Favorite { Id = store.NewId("favorite"), Name = name, Url = url };
            user.User.Favorite.Add(favorite);
            return favorite;
        }

        // A quest's call goes to the party (parties themselves: QuestNotesService.Social.cs).

        /// <summary>Calls the caller's party to the quest: the caller asks to go there, the others are told.</summary>
        public void CharacterInviteScenario(IdentifyToken token, string scenarioId)
        {
            Authorize(token);
            store.FindCharacter(token.CharacterId).PlayerCharacter.NavigateRequest = scenarioId;
            Push(cb => cb.Invite(token.CharacterId, InviteType.Scenario, scenarioId));
        }

        /// <summary>The call to the quest accepted: the caller asks to go there; once the whole party asks, it is sent there.</summary>
        void AcceptQuestCall(IdentifyToken token, string scenarioId)
        {
            var me = store.FindCharacter(token.CharacterId);
            me.PlayerCharacter.NavigateRequest = scenarioId;
            var members = PartyMembersOf(me);
            if (members.All(m => Destination(m.PlayerCharacter.NavigateRequest) == scenarioId))
            {
                foreach (var m in members) m.PlayerCharacter.NavigateRequest = null;
                Push(cb => cb.Navigate(scenarioId, -1, -1));
            }
        }

        /// <summary>A request's place without the mark that it may be withdrawn.</summary>
        static string Destination(string request)
        {
            return request != null && request.StartsWith("%") ? request.Substring(1) : request;
        }

        /// <summary>The stored characters of the character's party (only itself without one).</summary>
        List<Character> PartyMembersOf(Character character)
        {
            var party = store.Parties.FirstOrDefault(p => p.Character != null && p.Character.Any(c => c.Id == character.Id));
            if (party == null) return new List<Character> { character };
            return party.Character.Select(c => store.FindCharacter(c.Id)).Where(c => c != null && c.PlayerCharacter != null).ToList();
        }
    }

}
