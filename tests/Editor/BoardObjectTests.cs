/*
 * Drives the running editor through EditorSession and AppRunner to check what is placed on a
 * board's tiles. Tile objects are placed by opening the object window with the object tool and
 * confirming its default type. NPCs are placed by switching that window to the object type and
 * picking a character added to the scenario's own list. Each test then checks both the board data
 * and the controls shown for the tile, and for NPCs also the characters held in the game server's
 * store. The second test uses the right-click menus with the pointer tool to copy, paste, cut and
 * delete what was placed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Data;
using questnotesWebSite.Menu;
using questnotesWebSite.ServiceReference1;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>What stands on the board's tiles: tile objects and NPCs, placed in the object window and moved with the menus.</summary>
    public class BoardObjectTests
    {
        /// <summary>
        /// The controls the board currently shows for its objects, read from the app's state under
        /// "ObjectDataControlList"; NPC entries can include mock controls, which the NPC checks
        /// filter out.
        /// </summary>
        static List<BoardObjectControl> Shown => (List<BoardObjectControl>)AppRunner.Get("ObjectDataControlList");

        /// <summary>
        /// Only controls whose data is a TipObject count, so an NPC on the same tile does not
        /// satisfy this.
        /// </summary>
        static bool TileObjectShownAt(int x, int y) => Shown.Any(o => o.ObjectData is TipObject && o.Location == new Point(x, y));

        /// <summary>Opens the object window on the tile with the object tool.</summary>
        static BoardObjectWindow OpenObjectWindow(int x, int y)
        {
            // The object tool has to be active before the click, otherwise clicking the tile does
            // not open the object window.
            EditorSession.Tool("toggleButtonObject");
            EditorSession.ClickTile(x, y);
            var window = AppRunner.Window<BoardObjectWindow>();
            // Confirms the window opened for the clicked tile and not for one left over from an
            // earlier click.
            Assert.Equal(new Point(x, y), window.ObjectLocation);
            return window;
        }

        static void PlaceTileObject(int x, int y)
        {
            var window = OpenObjectWindow(x, y);
            // A freshly opened window on an empty tile defaults to the Tip type, so pressing OK
            // alone places a tile object.
            Assert.Equal(BoardObjectType.Tip, ((ComboBox)window.FindName("comboBoxType")).SelectedItem);
            AppRunner.Press(window.FindName("OKButton"));
            // The control appears only after the app has processed the OK, so this waits instead
            // of checking at once.
            Assert.True(AppRunner.RunUntil(() => TileObjectShownAt(x, y)));
        }

        /// <summary>The NPC of the scenario's own database that the tests place.</summary>
        static CharacterBase Guard()
        {
            var guard = new CharacterBase { Id = "character:guard", Name = "Guard" };
            // The NPC has to be in the scenario's character list to be offered in the window's
            // local list.
            EditorSession.Scenario.Characters.Add(guard);
            return guard;
        }

        /// <summary>Places the scenario's NPC with the id through the object window.</summary>
        static BoardObjectWindow PlaceNpc(CharacterBase npc, int x, int y, string privateId)
        {
            var window = OpenObjectWindow(x, y);
            ((ComboBox)window.FindName("comboBoxType")).SelectedItem = BoardObjectType.Object;
            var editor = (FrameworkElement)window.FindName("showObjectCommandControl1");
            // The local choice makes the selector list the scenario's own characters, which is
            // where the guard was added.
            AppRunner.Click((UIElement)editor.FindName("radioButtonLocal"));
            var characters = (ComboBox)((FrameworkElement)editor.FindName("dataSelectorControl1")).FindName("comboBoxLocal");
            characters.SelectedItem = npc;
            // The private id box has no fixed name, so it is found by its binding path.
            EditorSession.Box(editor, "PrivateId").Text = privateId;
            AppRunner.Press(window.FindName("OKButton"));
            return window;
        }

        /// <summary>
        /// Searches the characters of every board in the server's store; returns null when no
        /// character carries the id.
        /// </summary>
        static Character NpcOnBoard(string privateId) => GameServer.Server.Store.Boards.SelectMany(b => b.Character).FirstOrDefault(c => c.PrivateId == privateId);

        [Fact]
        public void TileObjectsAndNpcsArePlacedAndEditedInTheObjectWindow()
        {
            EditorSession.EnterEditor("Cave");
            var board = EditorSession.Board;
            PlaceTileObject(3, 2);
            PlaceTileObject(4, 2);
            // Placements are listed in the order they were made, as "x,y" pairs.
            Assert.Equal(new[] { "3,2", "4,2" }, board.TipObjectList.Select(t => t.LocationX + "," + t.LocationY));

            // Reopening the window on an occupied tile loads the existing object and allows
            // deleting it.
            var window = OpenObjectWindow(3, 2);
            Assert.NotNull(window.TipBoardObject);
            Assert.True(((Button)window.FindName("buttonDelete")).IsEnabled);
            AppRunner.Press(window.FindName("OKButton"));
            // Pressing OK on an existing object keeps the count at two rather than adding a third.
            Assert.Equal(2, board.TipObjectList.Count);

            var guard = Guard();
            PlaceNpc(guard, 5, 5, "");
            // With an empty private id the placement is refused and no command is added.
            Assert.Empty(board.ObjectList);

            PlaceNpc(guard, 5, 5, "guard1");
            var command = Assert.Single(board.ObjectList);
            // The stored command keeps the private id, the source character's id and the local
            // flag.
            Assert.Equal(("guard1", guard.Id, true), (command.PrivateId, command.BaseCharacterId, command.IsLocal));
            // The server has to create the character and the board has to show a real (non-mock)
            // control before the source can be read.
            Assert.True(AppRunner.RunUntil(() => NpcOnBoard("guard1") != null && Shown.Any(o => o.PrivateId == "guard1" && !o.IsMock)));
            Assert.Equal(guard.Id, NpcOnBoard("guard1").LocalSourceId);
        }

        /// <summary>
        /// A right-click on the tile's face opens the program's single tile menu instance.
        /// </summary>
        static TipContextMenu TileMenu(int x, int y)
        {
            EditorSession.Mouse(EditorSession.Tile(x, y), "MouseRightButtonUp");
            var menu = EditorSession.ContextMenu<TipContextMenu>();
            Assert.True(menu.IsOpen);
            return menu;
        }

        [Fact]
        public void TileObjectsAndNpcsAreCopiedPastedCutAndDeletedFromTheirMenus()
        {
            EditorSession.EnterEditor("Cave");
            var board = EditorSession.Board;
            PlaceTileObject(3, 2);
            // The pointer tool is chosen so that clicks no longer place objects.
            EditorSession.Tool("toggleButtonPointer");

            var menu = TileMenu(6, 6);
            // On an empty tile there is nothing to delete, so the item is disabled.
            Assert.False(((Control)menu.FindName("menuDelete")).IsEnabled);
            menu.Close();

            EditorSession.ChooseFrom(TileMenu(3, 2), "menuCopy");
            ((CheckBox)menu.FindName("checkBoxPaste")).IsChecked = true;
            // Pasting the copied object onto 4,2 adds a second tile object there.
            EditorSession.ChooseFrom(TileMenu(4, 2), "menuPaste");
            Assert.True(TileObjectShownAt(4, 2));
            Assert.Equal(new[] { "3,2", "4,2" }, board.TipObjectList.Select(t => t.LocationX + "," + t.LocationY));

            EditorSession.ChooseFrom(TileMenu(3, 2), "menuDelete");
            Assert.False(TileObjectShownAt(3, 2));
            Assert.Equal(new[] { "4,2" }, board.TipObjectList.Select(t => t.LocationX + "," + t.LocationY));
            // Cut removes the object from the board but keeps it as the edit clipboard, as checked
            // below.
            EditorSession.ChooseFrom(TileMenu(4, 2), "menuCut");
            Assert.False(TileObjectShownAt(4, 2));
            Assert.Empty(board.TipObjectList);
            Assert.IsType<TipObject>(AppRunner.Get("EditClipboard"));

            PlaceNpc(Guard(), 5, 5, "guard1");
            Assert.True(AppRunner.RunUntil(() => Shown.Any(o => o.PrivateId == "guard1" && !o.IsMock)));
            // Picks the one real control for a private id; Single throws if there is none or more
            // than one.
            BoardObjectControl Npc(string id) => Shown.Single(o => o.PrivateId == id && !o.IsMock);
            var npcMenu = EditorSession.ContextMenu<NonPlayerCharacterContextMenu>();
            // Right-clicking the NPC's layout root opens the NPC menu, which the static instance
            // above refers to.
            EditorSession.Mouse((UIElement)Npc("guard1").FindName("LayoutRoot"), "MouseRightButtonUp");
            EditorSession.ChooseFrom(npcMenu, "menuCopy");
            EditorSession.ChooseFrom(TileMenu(7, 7), "menuPaste");
            // The pasted NPC comes from the same source character, so two real controls share the
            // guard's id as their source.
            Assert.True(AppRunner.RunUntil(() => Shown.Count(o => o.ObjectData.DetailData is Character c && c.LocalSourceId == "character:guard" && !o.IsMock) == 2));
            Assert.Equal(2, board.ObjectList.Count);
            // The paste gives the new NPC a private id of its own rather than reusing "guard1".
            Assert.Equal(2, board.ObjectList.Select(c => c.PrivateId).Distinct().Count());

            var pasted = board.ObjectList.Single(c => c.PrivateId != "guard1").PrivateId;
            EditorSession.Mouse((UIElement)Npc(pasted).FindName("LayoutRoot"), "MouseRightButtonUp");
            EditorSession.ChooseFrom(npcMenu, "menuCut");
            // Cut takes the pasted NPC out of the server's store, leaving only the original on the
            // board.
            Assert.True(AppRunner.RunUntil(() => NpcOnBoard(pasted) == null));
            Assert.Equal("guard1", Assert.Single(board.ObjectList).PrivateId);
            EditorSession.Mouse((UIElement)Npc("guard1").FindName("LayoutRoot"), "MouseRightButtonUp");
            EditorSession.ChooseFrom(npcMenu, "menuDelete");
            // Delete removes both the server character and every shown control for "guard1".
            Assert.True(AppRunner.RunUntil(() => NpcOnBoard("guard1") == null && Shown.All(o => o.PrivateId != "guard1")));
            Assert.DoesNotContain(board.ObjectList, c => c.PrivateId == "guard1");
        }
    }
}
