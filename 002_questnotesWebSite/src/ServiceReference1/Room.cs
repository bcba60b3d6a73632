/*
 * Adds view helpers to the service's Room type: a visibility for its lock icon, and a join call
 * that sends the room id with the password read from the community window's room tab.
 */
using System.Windows;
using questnotesWebSite.Manager;

namespace questnotesWebSite.ServiceReference1 {
    public partial class Room {

        /// <summary>
        /// 鍵付きのルームだけ鍵の画像を表示する
        /// </summary>
        public Visibility IsVisibleLock {
            // Collapsed rather than Hidden, so an unlocked room's icon takes no layout space.
            get { return this.HasPassword ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// ルームに参加する（結果は CharacterJoinRoomCompleted で受け取る）。
        /// 鍵付きのルームにはルームタブのパスワード欄のパスワードで参加し、UserState でも渡す。
        /// </summary>
        public void JoinRoom() {
            // The box is read at call time and whatever HasPassword is, so its current text is
            // sent for every room.
            var password = MainPage.GetMainViewControl().CommunityWindow.roomManagerControl1.passwordBox1.Password;
            // The last argument is the userState, which comes back unchanged on the completion
            // event's arguments.
            UserDataManager.QuestNotesClient.CharacterJoinRoomAsync(UserDataManager.UserToken, this.Id, password, password);
        }
    }
}
