// Part of the game server's stand-in: battle rounds on a board (start, steps, effects, end) and the
// board's side of the messages that players pass on. What a round does is worked out by the
// clients: the stand-in records and passes on what each call carries.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using QuestNotesCommon.Message;
using QuestNotesCommon.Message.Callback;
using QuestNotesCommon.Utility;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        /// <summary>The board the token's character stands on.</summary>
        Board BoardOf(IdentifyToken token)
        {
            var character = store.FindCharacter(token.CharacterId);
            return character == null ? null : store.Boards.FirstOrDefault(b => b.Character.Contains(character));
        }

        /// <summary>
        /// The board's side of a message a player passes on (SendMessage); false when it goes to no
        /// one else here. A round's start sets the board's round to 0 and goes on as the round's
        /// change; a round's actions are kept for GetRoundData and go to the other players only, as
        /// their sender records them itself.
        /// </summary>
        bool KeepBoardMessage(IdentifyToken token, ref MessageBase message)
        {
            var board = BoardOf(token);
            if (message is RoundInitializeMessage start)
            {
                board.Round = 0;
                board.Step = null;
                board.StepCount = null;
                store.RoundsOf(board).Clear();
                message = new RoundChangeCallbackMessage { Round = 0, FromCharacterId = start.CharacterId, BoardId = board.Id };
            }
            var callback = message as CallbackMessageBase;
            if (callback != null)
            {
                callback.FromCharacterId = callback.FromCharacterId ?? token.CharacterId;
                callback.BoardId = callback.BoardId ?? board?.Id;
            }
            if (message is RoundActionMessage action)
            {
                var round = store.RoundOf(board, action.TargetCharacterId);
                if (action.Type == RoundActionType.Action) round.ActionDataList = new ObservableCollection<ActionData>(SerializeUtility.DeserializeList<ActionData>(action.SerializedData));
                else round.ReactionDataList = new ObservableCollection<ReactionData>(SerializeUtility.DeserializeList<ReactionData>(action.SerializedData));
                return false;
            }
            return KeepItemMessage(token, message);
        }

        /// <summary>An action taken outside a round starts one by surprise: the board's players are asked to react to it.</summary>
        public void CharacterAction(IdentifyToken token, string characterId, ActionData actionData)
        {
            Authorize(token);
            var board = BoardOf(token);
            board.Round = 0;
            board.Step = 0;
            board.IsSurprise = true;
            var actions = new ObservableCollection<ActionData> { actionData };
            Push(cb => cb.DemandReaction(actions, 0, true));
        }

        /// <summary>The next step: the board's players are asked to react to the step's actions; each acting character's round data is returned.</summary>
        public ObservableCollection<RoundData> GoNextRoundStep(IdentifyToken token, ObservableCollection<ActionData> actionDatas, int step, string targetCharacterId)
        {
            Authorize(token);
            var board = BoardOf(token);
            board.Step = step;
            board.StepCount = null;
            var surprise = board.IsSurprise;
            Push(cb => cb.DemandReaction(actionDatas, step, surprise));
            return new ObservableCollection<RoundData>(actionDatas.Select(a => a.CharacterId).Distinct().Select(id => store.RoundOf(board, id)));
        }

        /// <summary>An effect shown to the board's players; one that closes an action counts the step on.</summary>
        public void BroadcastEffect(IdentifyToken token, ResultData resultData, bool isIncrementStep)
        {
            var user = Authorize(token);
            var board = BoardOf(token);
            if (isIncrementStep) board.StepCount = (board.StepCount ?? -1) + 1;
            Push(cb => cb.ResultNotify(resultData, user.User.Id, isIncrementStep));
        }

        /// <summary>The round the caller has finished: the board goes on to the next one.</summary>
        public void GoNextRound(IdentifyToken token, ObservableCollection<ResultData> resultEffects, int round)
        {
            Authorize(token);
            var board = BoardOf(token);
            board.Round = round;
            board.Step = null;
            board.StepCount = null;
            board.IsSurprise = false;
            store.RoundsOf(board).Clear();
            Push(cb => cb.ReceiveCallbackMessage(new RoundChangeCallbackMessage { Round = round, FromCharacterId = token.CharacterId, BoardId = board.Id }));
        }

        public void EndRound(IdentifyToken token)
        {
            Authorize(token);
            var board = BoardOf(token);
            board.Round = -1;
            board.Step = null;
            board.StepCount = null;
            board.IsSurprise = false;
            store.RoundsOf(board).Clear();
            Push(cb => cb.ReceiveCallbackMessage(new RoundChangeCallbackMessage { Round = -1, FromCharacterId = token.CharacterId, BoardId = board.Id }));
        }

        /// <summary>What the board's characters have chosen in the round so far.</summary>
        public ObservableCollection<RoundData> GetRoundData(IdentifyToken token)
        {
            Authorize(token);
            return new ObservableCollection<RoundData>(store.RoundsOf(BoardOf(token)));
        }
    }

    public partial class Store
    {
        /// <summary>Each board's round: what its characters have chosen (by board id).</summary>
        public readonly Dictionary<string, List<RoundData>> Rounds = new Dictionary<string, List<RoundData>>();

        public List<RoundData> RoundsOf(Board board)
        {
            if (!Rounds.TryGetValue(board.Id, out var list)) Rounds[board.Id] = list = new List<RoundData>();
            return list;
        }

        public RoundData RoundOf(Board board, string characterId)
        {
            var list = RoundsOf(board);
            var round = list.FirstOrDefault(r => r.CharacterId == characterId);
            if (round == null) list.Add(round = new RoundData { CharacterId = characterId });
            return round;
        }
    }
}
