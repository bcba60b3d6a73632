// Part of the game server's stand-in: the character's scenarios and boards (join, the board's
// characters and data). The board's players are told through their own clients.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        /// <summary>The character's record of the scenario (its quest state), made on first use.</summary>
        public CharacterScenario GetCharacterScenario(IdentifyToken token, string scenarioId, bool isActive)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            var scenario = store.Scenarios.FirstOrDefault(s => s.Id == scenarioId);
            if (scenario == null)
            {
                // A scenario reached by its URL: the server records it by that URL.
                scenario = new Scenario { Id = scenarioId, Url = scenarioId, Name = scenarioId, GlobalVariable = new ObservableCollection<GlobalVariable>(), Review = new ObservableCollection<Review>(), ScenarioTag = new ObservableCollection<ScenarioTag>() };
                store.Scenarios.Add(scenario);
            }
            var record = store.CharacterScenarios.FirstOrDefault(r => r.PlayerCharacter.Id == character.Id && r.Scenario.Id == scenarioId);
            if (record == null)
            {
                record = new CharacterScenario { Id = store.NewId("characterscenario"), Scenario = scenario, PlayerCharacter = new PlayerCharacter { Id = character.Id }, Date = DateTime.Now, CharacterVariable = new ObservableCollection<CharacterVariable>() };
                store.CharacterScenarios.Add(record);
            }
            // A quest starts (not resumed): the board the character stands on is its quest point, and the quest is on again.
            if (isActive && character.PlayerCharacter.CurrentScenarioId != scenarioId)
            {
                store.QuestPoints[character.Id] = character.Board?.GetOriginalId();
                record.QuestState = QuestState.Started;
            }
            if (isActive) character.PlayerCharacter.CurrentScenarioId = scenarioId;
            return record;
        }

        /// <summary>Puts the character on the board at the point; the board is returned with the characters on it, who are told of the newcomer.</summary>
        public Board CharacterJoin(IdentifyToken token, string boardId, int x, int y)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            var board = store.Boards.FirstOrDefault(b => b.Id == boardId);
            if (board == null)
            {
                board = new Board { Id = boardId, Name = boardId, Round = -1, Character = new ObservableCollection<Character>(), BoardItem = new ObservableCollection<BoardItem>(), BoardVariable = new ObservableCollection<BoardVariable>(), Room = new ObservableCollection<Room>() };
                store.Boards.Add(board);
            }
            LeaveBoard(character);
            character.Board = new Board { Id = board.Id };
            character.LocationX = x;
            character.LocationY = y;
            board.Character.Add(character);
            // The first player on the board runs its events for everyone (its operator).
            if (!board.Character.Any(c => c.IsLogin && c.Id.Split('@')[0] == board.OperatorId)) board.OperatorId = character.Id.Split('@')[0];
            var joined = store.Loaded(character);
            Tell(board.Character.Select(c => c.Id), cb => cb.LoginCharacter(joined));
            return store.BoardView(board);
        }

        public ObservableCollection<Character> GetBoardCharacterList(string boardId)
        {
            var board = store.Boards.FirstOrDefault(b => b.Id == boardId);
            return new ObservableCollection<Character>(board == null ? new Character[0] : board.Character.Select(store.Loaded));
        }

        /// <summary>Takes the character off the board it stands on; the board's players are told.</summary>
        void LeaveBoard(Character character)
        {
            var board = store.Boards.FirstOrDefault(b => b.Character.Contains(character));
            foreach (var b in store.Boards) b.Character.Remove(character);
            character.Board = null;
            if (board != null) TellLeft(board, character.Id, true);
        }

        /// <summary>Tells the board's other players that the character left it or logged out; the first of them still logged in runs the board's events when the character did.</summary>
        void TellLeft(Board board, string characterId, bool isLeaving)
        {
            var others = board.Character.Where(c => c.Id != characterId).ToList();
            var online = others.Where(c => c.IsLogin).ToList();
            if (online.Count > 0 && !online.Any(c => c.Id.Split('@')[0] == board.OperatorId)) board.OperatorId = online[0].Id.Split('@')[0];
            Tell(others.Select(c => c.Id), cb => cb.LogoutCharacter(characterId, board.OperatorId, isLeaving));
        }
    }

    public partial class Store
    {
        public readonly List<Scenario> Scenarios = new List<Scenario>();
        public readonly List<CharacterScenario> CharacterScenarios = new List<CharacterScenario>();
        public readonly List<Board> Boards = new List<Board>();
        /// <summary>Each character's quest point: the board (without its party or character part) it entered its quest from.</summary>
        public readonly Dictionary<string, string> QuestPoints = new Dictionary<string, string>();

        /// <summary>The board as sent: its characters loaded, each without its own board link.</summary>
        public Board BoardView(Board board)
        {
            var view = Wire.Copy(board);
            view.Character = new ObservableCollection<Character>(board.Character.Select(Loaded));
            return view;
        }
    }
}
