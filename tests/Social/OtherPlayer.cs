using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using QuestNotes.Tests.Start;
using QuestNotesCommon.Utility;
using questnotesWebSite.ServiceReference1;

namespace QuestNotes.Tests.Social
{
    /// <summary>A second player, put in the game server's stand-in by the test's own calls (there is one client here).</summary>
    static class OtherPlayer
    {
        /// <summary>Registers the user with a character, signs it in without a client of its own and puts it on the board the first character stands on.</summary>
        public static IdentifyToken Enter(string id, string name, string besideCharacterId = "alice@0")
        {
            var service = GameServer.Server.Service;
            var characterId = id + "@0";
            service.RegisterUser(id, "secret2", id + "@mail.test");
            service.RegisterCharacter(SerializeUtility.Serialize(new CharacterBase { Id = characterId, Name = name, Level = 1 }),
                SerializeUtility.Serialize(new PlayerCharacter { Id = characterId }), new ObservableCollection<string>(), id, "secret2");
            var token = service.Login(id, "secret2", characterId);
            GameServer.Server.Store.FindUser(id).Callback = null;
            service.CharacterJoin(token, GameServer.Server.Store.FindCharacter(besideCharacterId).Board.Id, 1, 0);
            var board = ((Character)AppRunner.Get("UsingCharacter")).Board;
            AppRunner.RunUntil(() => board.Character.Any(c => c.Id == characterId));
            return token;
        }

        /// <summary>Opens the community window from the main menu.</summary>
        public static questnotesWebSite.Window.CommunityChildWindow Community(questnotesWebSite.Controls.MainViewControl view)
        {
            var menu = (SilverlightContrib.Controls.CoolMenu)((UserControl)view.FindName("mainMenu")).FindName("coolMenu");
            AppRunner.Click((System.Windows.UIElement)menu.Items[3]);
            AppRunner.RunUntil(() => false, 0);
            return view.CommunityWindow;
        }

        /// <summary>The lines of a chat window's log, as text.</summary>
        public static string[] Lines(RichTextBox log)
        {
            return log.Blocks.OfType<Paragraph>().Select(p => string.Concat(p.Inlines.OfType<Run>().Select(r => r.Text))).ToArray();
        }
    
        /// <summary>The lines of a room window's log.</summary>
        public static string[] Lines(questnotesWebSite.Window.RoomChildWindow room)
        {
            return ((StackPanel)room.FindName("stackPanelContent")).Children.OfType<TextBlock>().Select(t => t.Text).ToArray();
        }
    }
}
