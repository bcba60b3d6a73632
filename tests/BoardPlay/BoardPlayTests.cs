using System.Linq;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using Xunit;
using static QuestNotes.Tests.BoardPlay.BoardPlaySession;

namespace QuestNotes.Tests.BoardPlay
{
    /// <summary>Play on the board (jobs 17–28 of jobs.md), from the program's start through the stand-in.</summary>
    public class BoardPlayTests
    {
        static readonly string TwoBoards = Xml(Scenario("home", Board("board:1", "Home"), Board("board:2", "Field")));

        [Fact]
        public void ACharacterEntersOnTheEntryBoardAndComesBackToTheBoardItLeftOn()
        {
            var view = GameSession.EnterGame(homeScenario: TwoBoards);
            Assert.Equal("board:1", BoardShown(view));
            Assert.Contains("board:1", GameServer.Server.Store.FindCharacter("alice@0").Board.Id);

            TravelTo(view, GameSession.HomeUrl + "?id=board:2");
            Assert.True(WaitForBoard(view, "board:2"));
            view = LeaveAndComeBack(view);
            Assert.Equal("board:2", BoardShown(view));

            // The scenario no longer has that board: the character comes back on its entry board.
            Host(GameSession.HomeUrl, Scenario("home", Board("board:1", "Home")));
            view = LeaveAndComeBack(view);
            Assert.Equal("board:1", BoardShown(view));
            Assert.Contains("指定したボードは直接参加できません。", ChatText(view));
        }
    }
}
