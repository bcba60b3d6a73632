using System.Windows;
using questnotesWebSite.Manager;

namespace questnotesWebSite.ServiceReference1 {
    public partial class Room {

        /// <summary>
        /// 鍵付きのルームだけ鍵の画像を表示する
        /// </summary>
        public Visibility IsVisibleLock {
            get { return this.HasPassword ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// ルームに参加する（結果は CharacterJoinRoomCompleted で受け取る）
        /// </summary>
        public void JoinRoom() {
            UserDataManager.QuestNotesClient.CharacterJoinRoomAsync(UserDataManager.UserToken, this.Id, string.Empty, string.Empty);
        }
    }
}
