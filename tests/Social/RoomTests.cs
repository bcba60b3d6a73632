using System.Linq;
using System.Windows;
using System.Windows.Controls;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Window;
using Xunit;

namespace QuestNotes.Tests.Social
{
    public class RoomTests
    {
        /// <summary>Creates a room from the community window's room tab.</summary>
        static RoomManagerControl CreateRoom(MainViewControl view, string name, string password, int maxCount)
        {
            var rooms = (RoomManagerControl)SocialSession.Community(view).FindName("roomManagerControl1");
            ((TextBox)rooms.FindName("textBoxName")).Text = name;
            ((PasswordBox)rooms.FindName("passwordBox1")).Password = password;
            ((NumericUpDown)rooms.FindName("numericUpDown1")).Value = maxCount;
            AppRunner.Press(rooms.FindName("buttonCreate"));
            AppRunner.RunUntil(() => view.RoomWindow != null);
            return rooms;
        }

        static string[] Members(RoomManagerControl rooms)
        {
            return ((ListBox)rooms.FindName("listBoxRoom")).Items.Cast<ListItemCommunityCharacterControl>().Select(c => c.Character.Name).ToArray();
        }

        static questnotesWebSite.ServiceReference1.Room StoredRoom() { return GameServer.Server.Store.Rooms.Single(); }

        static string[] StoredMembers() { return StoredRoom().PlayerCharacter.Select(p => p.Id).OrderBy(i => i).ToArray(); }

        static BoardObjectControl Piece(string characterId)
        {
            return ((System.Collections.IEnumerable)AppRunner.Get("ObjectDataControlList")).Cast<BoardObjectControl>().First(b => b.ObjectData.DetailData.Id == characterId);
        }

        [Fact]
        public void TheOwnerCreatesEditsAndKicksFromARoom()
        {
            var view = GameSession.EnterGame();
            var bob = SocialSession.OtherPlayer("bob", "Bob");
            var rooms = CreateRoom(view, "Tea", "pw", 4);
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "ルームを作成しました。"));
            Assert.Equal("[(Locked)Room]Tea", view.RoomWindow.Title);
            Assert.True(StoredRoom().HasPassword);
            Assert.Equal(4, StoredRoom().MaxCount);
            Assert.Equal(new[] { "Alice" }, Members(rooms));
            Assert.True(AppRunner.RunUntil(() => ((TextBlock)Piece("alice@0").FindName("textBlockRoom")).Text == "Tea"));

            GameServer.Server.Service.CharacterJoinRoom(bob, StoredRoom().Id, "pw");
            Assert.True(AppRunner.RunUntil(() => SocialSession.Lines(view.RoomWindow).Contains("Bobが参加しました。")));

            ((TextBox)rooms.FindName("textBoxName")).Text = "Tea time";
            AppRunner.Press(rooms.FindName("buttonEdit"));
            Assert.True(SocialSession.Shows(view.ChatChildWindow, "ルームの設定が変更されました。"));
            Assert.Equal("Tea time", StoredRoom().Name);
            Assert.Equal("[Room]Tea time", view.RoomWindow.Title);
            Assert.Equal("Tea time", ((TextBlock)Piece("alice@0").FindName("textBlockRoom")).Text);
            Assert.Equal(new[] { "Alice", "Bob" }, Members(rooms));

            var list = (ListBox)rooms.FindName("listBoxRoom");
            list.SelectedItem = list.Items.Cast<ListItemCommunityCharacterControl>().Single(c => c.Character.Name == "Bob");
            AppRunner.Press(rooms.FindName("buttonKick"));
            Assert.True(AppRunner.RunUntil(() => StoredMembers().SequenceEqual(new[] { "alice@0" })));
            Assert.Equal(new[] { "Alice" }, Members(rooms));
        }
    }
}
