using System.Linq;
using System.Windows;
using questnotesWebSite.Controls;
using questnotesWebSite.Window;
using QuestNotes.Tests.Account;
using static QuestNotes.Tests.Start.AppRunner;
using Xunit;

namespace QuestNotes.Tests.Battle
{
    public class BattleTests
    {
        /// <summary>A home scenario whose one board allows battle rounds.</summary>
        public const string Arena = "<ScenarioData><BoardDataList><BoardData><Id>board:1</Id><Name>Arena</Name><IsAllowActivate>true</IsAllowActivate><Size><X>3</X><Y>2</Y></Size></BoardData></BoardDataList><Id>home</Id><EntryBoardId>board:1</EntryBoardId></ScenarioData>";

        /// <summary>Clicks one of the utility bar's icon buttons.</summary>
        public static void ClickUtility(MainViewControl view, string button)
        {
            var menu = (UtilityButtonControl)view.FindName("utilityButtonMenu");
            Click((UIElement)((IconButtonControl)menu.FindName(button)).FindName("imageIcon"));
        }

        [Fact]
        public void TheActivateButtonStartsARoundAndEndsIt()
        {
            var view = GameSession.EnterGame(homeScenario: Arena);
            var tactics = view.TacticsWindow;
            var board = GameServer.Server.Store.Boards.Single();

            ClickUtility(view, "buttonActivate");
            Assert.True(RunUntil(() => tactics.Mode == TacticsWindowMode.Action && tactics.Visibility == Visibility.Visible));
            Assert.Equal(1, tactics.Round);
            Assert.Equal(0, board.Round);

            ClickUtility(view, "buttonActivate");
            Assert.True(RunUntil(() => tactics.Mode == TacticsWindowMode.None));
            Assert.Equal(0, tactics.Round);
            Assert.Equal(Visibility.Collapsed, tactics.Visibility);
            Assert.Equal(-1, board.Round);
        }
    }
}
