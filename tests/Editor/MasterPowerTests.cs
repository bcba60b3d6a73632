/*
 * Drives the editor as the master on the Cave scenario while a second account joins the same board
 * by calling the server service directly, then checks the kick action on that player's piece and
 * the heal button in the system window. The server store is the check for the kick, while the
 * client's UsingCharacter value is the check for the heal, so both sides of each round trip are
 * asserted.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using questnotesWebSite.Menu;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using QuestNotesCommon.Utility;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>The master's powers on the board of its scenario: send a player away, heal and end the round.</summary>
    public class MasterPowerTests
    {
        /// <summary>
        /// An expression-bodied property, so it reads the app's list of piece controls by its key
        /// on every use and always sees the list after the map reloads.
        /// </summary>
        static List<BoardObjectControl> Shown => (List<BoardObjectControl>)AppRunner.Get("ObjectDataControlList");

        [Fact]
        public void MasterKicksAPlayerFromTheBoardAndHealsItself()
        {
            var view = EditorSession.EnterEditor("Cave");
            // The board id comes from the server's record of the master's character, so the second
            // player joins whichever board the editor entered.
            var boardId = GameServer.Server.Store.FindCharacter("alice@0").Board.Id;

            // A second player, Bob, stands on the same board.
            var service = GameServer.Server.Service;
            service.RegisterUser("bob", "secret2", "bob@mail.test");
            service.RegisterCharacter(SerializeUtility.Serialize(new CharacterBase { Id = "bob@0", Name = "Bob" }), SerializeUtility.Serialize(new PlayerCharacter { Id = "bob@0" }), new ObservableCollection<string>(), "bob", "secret2");
            // Login goes through Invoke by name, and its result is cast to the token that
            // CharacterJoin takes as its first argument.
            var token = (IdentifyToken)service.Invoke("Login", new object[] { "bob", "secret2", "bob@0" }, null);
            service.Invoke("CharacterJoin", new object[] { token, boardId, 2, 2 }, null);

            // The master comes back to the board and finds Bob there.
            EditorSession.Choose("menuBoard");
            var list = (ListBox)AppRunner.Window<questnotesWebSite.Controls.Master.Window.BoardChildWindow>().FindName("listBoxBoard");
            // Right-clicking the current board's row opens its context menu, and navigating
            // reloads the map so the newly joined piece can appear.
            EditorSession.Mouse(list, "MouseRightButtonUp", list.ItemContainerGenerator.ContainerFromItem(EditorSession.Board));
            EditorSession.ChooseFrom(EditorSession.ContextMenu<BoardContextMenu>(), "menuNavigate");
            // RunUntil waits for the reload; without it the Single below would throw, because the
            // piece is not in the list yet.
            Assert.True(AppRunner.RunUntil(() => Shown.Any(o => o.ObjectData.DetailData is Character c && c.Id == "bob@0")));

            var bob = Shown.Single(o => o.ObjectData.DetailData is Character c && c.Id == "bob@0");
            EditorSession.Mouse((UIElement)bob.FindName("LayoutRoot"), "MouseRightButtonUp");
            var menu = EditorSession.ContextMenu<CharacterContextMenu>();
            // The kick entry must be visible on another player's piece before it is chosen.
            Assert.Equal(Visibility.Visible, ((UIElement)menu.FindName("menuKickFromBoard")).Visibility);
            EditorSession.ChooseFrom(menu, "menuKickFromBoard");
            Assert.True(AppRunner.RunUntil(() => Shown.All(o => !(o.ObjectData.DetailData is Character c && c.Id == "bob@0"))));
            // The kicked character has no board on the server while the master's character keeps
            // its own, so the kick touched only the chosen piece.
            Assert.Null(GameServer.Server.Store.FindCharacter("bob@0").Board);
            Assert.NotNull(GameServer.Server.Store.FindCharacter("alice@0").Board);

            // Hurt in a fight, the master heals and goes back from the system window.
            Character Alice() => (Character)AppRunner.Get("UsingCharacter");
            Alice().DamageHP = 5;
            // Escape on the main view opens the system window, whose recover button clears
            // DamageHP from 5 to 0; the window collapses after the heal.
            AppRunner.KeyDown((UIElement)view.FindName("LayoutRoot"), System.Windows.Input.Key.Escape);
            var system = AppRunner.Window<SystemChildWindow>();
            AppRunner.Press(system.FindName("buttonRecover"));
            Assert.True(AppRunner.RunUntil(() => Alice().DamageHP == 0));
            Assert.Equal(Visibility.Collapsed, system.Visibility);
        }
    }
}
