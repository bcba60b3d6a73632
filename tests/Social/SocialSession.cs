using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using QuestNotesCommon.Utility;
using questnotesWebSite;
using questnotesWebSite.Controls;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;

namespace QuestNotes.Tests.Social
{
    /// <summary>What the social jobs' tests share: a second player, the community window, the chat logs, a character's menu.</summary>
    static class SocialSession
    {
        /// <summary>As GameSession.EnterGame, with the user made an administrator (the test's own call) before logging in.</summary>
        public static MainViewControl EnterGameAsAdministrator(string id = "alice", string character = "Alice")
        {
            var page = GameSession.Start();
            GameSession.Host(GameSession.HomeUrl, GameSession.HomeScenario);
            GameSession.Register(page, id, "secret1");
            GameServer.Server.MakeAdministrator(id);
            var select = GameSession.LogIn(page, id, "secret1");
            GameSession.CreateCharacter(select, 0, character);
            if (PluginHost.OpenWindows.LastOrDefault() is NotifyChildWindow) GameSession.AnswerNotice();
            return GameSession.Play(page, select);
        }

        /// <summary>
        /// A second player (there is one client here): registered with a character through the service's own calls,
        /// signed in without a client of its own and put on the board the first character stands on;
        /// unless shown is false, it waits until the client's board lists the player.
        /// </summary>
        public static IdentifyToken OtherPlayer(string id, string name, string besideCharacterId = "alice@0", bool shown = true)
        {
            var service = GameServer.Server.Service;
            var characterId = id + "@0";
            service.RegisterUser(id, "secret2", id + "@mail.test");
            service.RegisterCharacter(SerializeUtility.Serialize(new CharacterBase { Id = characterId, Name = name, Level = 1 }),
                SerializeUtility.Serialize(new PlayerCharacter { Id = characterId, Money = 200 }), new ObservableCollection<string>(), id, "secret2");
            var token = service.Login(id, "secret2", characterId);
            GameServer.Server.Store.FindUser(id).Callback = null;
            service.CharacterJoin(token, GameServer.Server.Store.FindCharacter(besideCharacterId).Board.Id, 1, 0);
            var board = ((Character)AppRunner.Get("UsingCharacter")).Board;
            if (shown) AppRunner.RunUntil(() => board.Character.Any(c => c.Id == characterId));
            return token;
        }

        /// <summary>A whisper from the other player to the character (the test's own call).</summary>
        public static void Whisper(IdentifyToken from, string toCharacterId, string content)
        {
            GameServer.Server.Service.SendMessage(from, new QuestNotesCommon.Message.ChatMessage { BroadcastType = QuestNotesCommon.Message.BroadcastType.Personal, ChatMessageType = QuestNotesCommon.Message.ChatMessageType.Private, Target = toCharacterId, Content = content });
        }

        /// <summary>Opens the community window from the main menu.</summary>
        public static CommunityChildWindow Community(MainViewControl view)
        {
            Menu(view, 3);
            return view.CommunityWindow;
        }

        /// <summary>Opens the config window from the main menu.</summary>
        public static ConfigChildWindow Config(MainViewControl view)
        {
            Menu(view, 4);
            return view.ConfigWindow;
        }

        static void Menu(MainViewControl view, int item)
        {
            var menu = (SilverlightContrib.Controls.CoolMenu)((UserControl)((UserControl)view.FindName("utilityButtonMenu")).FindName("mainMenuControl")).FindName("coolMenu");
            AppRunner.Click((UIElement)menu.Items[item]);
            AppRunner.RunUntil(() => false, 0);
        }

        /// <summary>The newest window of the type that the program shows through its window manager (not a dialog), once one matching is open.</summary>
        public static T Shown<T>(System.Func<T, bool> matching) where T : System.Windows.Controls.FloatableWindow
        {
            T found = null;
            AppRunner.RunUntil(() => (found = questnotesWebSite.Manager.WindowManager.Windows.OfType<T>().LastOrDefault(matching)) != null);
            return found;
        }

        /// <summary>Creates a party from the community window's party tab.</summary>
        public static PartyControl CreateParty(MainViewControl view, string name)
        {
            var party = (PartyControl)Community(view).FindName("partyControl");
            ((TextBox)party.FindName("textBoxName")).Text = name;
            AppRunner.Press(party.FindName("buttonCreate"));
            AppRunner.RunUntil(() => Party != null);
            return party;
        }

        /// <summary>The using character's party on the client.</summary>
        public static Party Party { get { return ((Character)AppRunner.Get("UsingCharacter")).Party; } }

        /// <summary>The other player accepts once the invitation (sent from a worker) has reached the server.</summary>
        public static void Accept(IdentifyToken player, string from, InviteType type)
        {
            var asked = type == InviteType.TradeStart ? InviteType.Trade : type;
            Xunit.Assert.True(AppRunner.RunUntil(() => GameServer.Server.Store.Invitations.ToArray().Any(i => i.From == from && i.To == player.CharacterId && i.Type == asked)));
            GameServer.Server.Service.CharacterAcceptInvite(player, from, type);
        }

        /// <summary>Right-clicks the character's piece on the board and chooses the item of the menu that opens.</summary>
        public static void Choose(string characterId, string menuItem)
        {
            var item = MenuItem(characterId, menuItem);
            Xunit.Assert.Equal(Visibility.Visible, item.Visibility);
            AppRunner.Click(item);
            AppRunner.RunUntil(() => false, 0);
        }

        /// <summary>Right-clicks the character's piece on the board; returns the item of the menu that opens.</summary>
        public static UIElement MenuItem(string characterId, string menuItem)
        {
            var piece = ((IEnumerable)AppRunner.Get("ObjectDataControlList")).Cast<BoardObjectControl>().First(b => b.ObjectData.DetailData.Id == characterId);
            var root = (UIElement)piece.FindName("LayoutRoot");
            AppRunner.RightClick(root);
            // The character menu is one shared instance, opened where the user clicked.
            var menu = (FrameworkElement)typeof(questnotesWebSite.Menu.CharacterContextMenu).GetField("instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            return (UIElement)menu.FindName(menuItem);
        }

        /// <summary>Sends from the chat window: the target (a character's name, a slash command or nothing) and the text.</summary>
        public static void Say(ChatChildWindow chat, string target, string content)
        {
            ((ComboBoxExtend)chat.FindName("comboBoxExtend1")).Text = target;
            ((TextBox)chat.FindName("textBoxContent")).Text = content;
            AppRunner.Press(chat.FindName("buttonSend"));
        }

        /// <summary>Whether the chat window's log shows the line (waiting a little for it).</summary>
        public static bool Shows(ChatChildWindow chat, string line)
        {
            return AppRunner.RunUntil(() => Lines(chat).Contains(line), 3000);
        }

        /// <summary>The lines of the chat window's log, as text (a link's text included).</summary>
        public static string[] Lines(ChatChildWindow chat)
        {
            return ((RichTextBox)chat.FindName("linkTextBox")).Blocks.OfType<Paragraph>()
                .Select(p => string.Concat(p.Inlines.SelectMany(i => i is Hyperlink h ? h.Inlines.ToArray() : new[] { i }).OfType<Run>().Select(r => r.Text))).ToArray();
        }

        /// <summary>The lines of a room window's log.</summary>
        public static string[] Lines(RoomChildWindow room)
        {
            return ((StackPanel)room.FindName("stackPanelContent")).Children.OfType<TextBlock>().Select(t => t.Text).ToArray();
        }
    }
}
