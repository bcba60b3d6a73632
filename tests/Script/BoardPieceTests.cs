/*
 * Runs one board event that places a guard piece on a 5x3 board, tries to place it again, moves
 * it, changes its properties, focuses the view on it, damages the player's character, hides the
 * guard and then deletes it. The story stops at each message window. The test checks the client's
 * pieces and the server store at the first message, presses OK to run up to the second message,
 * checks again, then presses OK to let the delete run. Server-side changes arrive asynchronously,
 * so most checks poll with RunUntil rather than asserting at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotes.Tests.Start;
using questnotesWebSite;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using Xunit;
using static QuestNotes.Tests.Script.ScriptPlay;

namespace QuestNotes.Tests.Script
{
    /// <summary>The story's pieces on the board, through the server and back.</summary>
    public class BoardPieceTests
    {
        /// <summary>
        /// Searches the client's list of board object controls for one whose object id, or whose
        /// character's PrivateId, equals the id. It returns null when nothing matches, and the
        /// waits for the piece to appear and to vanish rely on that.
        /// </summary>
        static BoardObjectControl PieceOf(string id) =>
            ((List<BoardObjectControl>)AppRunner.Get("ObjectDataControlList")).FirstOrDefault(o => o.ObjectData.Id == id || o.ObjectData.DetailData is Character c && c.PrivateId == id);

        [Fact]
        public void TheStoryPlacesAPieceMovesChangesHidesFocusesAndRemovesIt()
        {
            var guard = new CreateObjectCommand { PrivateId = "guard", BaseCharacterId = "npc:guard", LocationX = "3", LocationY = "1" };
            var board = Board("board:1", "Gate", 5, 3, Event("enter",
                guard,
                new MessageCommand { Content = "A guard appears." },
                // The same id again is refused.
                new CreateObjectCommand { PrivateId = "guard", BaseCharacterId = "npc:guard", LocationX = "1", LocationY = "1" },
                new MoveCommand { TargetId = "guard", LocationX = "4", LocationY = "2", IsWait = true },
                new ChangeObjectPropertyCommand { TargetId = "guard", BoardObject = new BoardObject { EventId = "talk", Color = "#FFFF0000" } },
                new FocusCommand { TargetCharacterId = "guard" },
                new BoardEffectCommand { TargetCharacterId = "alice@0", LocationX = "0", LocationY = "0", Effects = new List<EffectData> { new EffectData { EffectTypeClient = "Damage", Value = "3", IsVisibleEffectText = true } } },
                new ChangeVisibilityCommand { TargetId = "guard", IsVisible = false },
                new MessageCommand { Content = "The guard is gone." },
                new DeleteObjectCommand { ObjectId = "guard" }));
            var scenario = Scenario(board);
            // The created piece is built from this base, so its character reports the name Guard.
            scenario.Characters.Add(new CharacterBase { Id = "npc:guard", Name = "Guard" });
            var view = Enter(scenario);
            var store = GameServer.Server.Store;

            var conversation = AppRunner.Window<ConversationChildWindow>();
            Assert.True(AppRunner.RunUntil(() => PieceOf("guard") != null));
            Assert.Equal(new Point(3, 1), PieceOf("guard").Location);
            var stored = store.Characters.Single(c => c.PrivateId == "guard");
            Assert.Equal("Guard", ((Character)PieceOf("guard").ObjectData.DetailData).CharacterBase.Name);
            // OK on the first message lets the story run the duplicate create and every command up
            // to the second message.
            AppRunner.Press(conversation.FindName("OKButton"));

            Assert.Equal("既に同一のIDを持ったオブジェクトが存在します。", AppRunner.Window<NotifyChildWindow>().MessageContent);
            Assert.True(AppRunner.RunUntil(() => ((TextBlock)conversation.FindName("textBlockContent")).Text == "The guard is gone."));
            var piece = PieceOf("guard");
            Assert.Equal(new Point(4, 2), piece.Location);
            // The server's own record of the guard follows the move to (4, 2).
            Assert.True(AppRunner.RunUntil(() => (stored.LocationX, stored.LocationY) == (4, 2)));
            // The change comes back from the server, which the story does not wait for.
            Assert.True(AppRunner.RunUntil(() => piece.ObjectData.EventId == "talk"));
            // The view was brought to the guard's tile.
            var map = (FrameworkElement)view.FindName("mapContainer1");
            var scale = ((System.Windows.Media.ScaleTransform)map.FindName("scaleTransform")).ScaleX;
            // With ScaleX 1, the expected left edge is ((4 - 2) - 1.3) * -20 * 1 - 100 = 0.7 * -20
            // - 100 = -114, compared to three decimal places.
            Assert.Equal(((4 - 2) - 1.3) * -20 * scale - 100, Canvas.GetLeft((UIElement)map.FindName("baseGrid")), 3);
            // The story's commands reach the server from workers, so the hiding may land after the next message shows.
            Assert.True(AppRunner.RunUntil(() => !stored.IsVisible && !((Character)piece.ObjectData.DetailData).IsVisible));
            Assert.True(AppRunner.RunUntil(() => Me.DamageHP == 3));
            Assert.Contains("Aliceに3のダメージ", Chat(view));
            // The refused duplicate left a single guard record in the store.
            Assert.Equal(1, store.Characters.Count(c => c.PrivateId == "guard"));

            AppRunner.Press(conversation.FindName("OKButton"));
            // The second OK runs the delete: the piece leaves the client first, then the store.
            Assert.True(AppRunner.RunUntil(() => PieceOf("guard") == null));
            Assert.True(AppRunner.RunUntil(() => !store.Characters.Any(c => c.PrivateId == "guard")));
        }
    }
}
