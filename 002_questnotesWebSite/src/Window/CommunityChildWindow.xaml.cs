/*
 * Community window with friend, party and room tabs. The constructor enables minimizing and points
 * textCopyControl1 at the board ID text, and on load the friend list binds to the current player
 * character's CharacterFriend collection. SetBoard filters the board's characters down to players,
 * and SetBoardData shows the board ID and name with a public or private mark. Removing a friend
 * updates the local list and then calls the service on a worker, and switching tabs shows that
 * tab's tutorial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;


namespace questnotesWebSite.Window
{
    /// <summary>
    /// CommunityChildWindowクラスです。
    /// </summary>
    public partial class CommunityChildWindow : FloatableWindowKeyboradControl
    {
        /// <summary>
        /// CommunityChildWindowに新しいインスタンスを初期化します。
        /// </summary>
        public CommunityChildWindow()
        {
            InitializeComponent();

            // 最小化可能にする。
            this.HasMinimazeButton = true;
            // The copy button therefore copies whatever SetBoardData writes into textBlockBoard,
            // which is the board ID.
            this.textCopyControl1.TextBlock = this.textBlockBoard;

            // Windowの読み込みが行われた時発生する。
            this.Loaded += CommunityChildWindow_Loaded;
            this.Name = "CommunityChildWindow";
        }

        /// <summary>
        /// ウィンドウの読み込みが行われた時に発生します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        void CommunityChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // 友達のリストをバインド
            this.listBoxFriend.ItemsSource = UserDataManager.UsingCharacter.PlayerCharacter.CharacterFriend;
        }

        /// <summary>
        /// ボードを設定した時に呼び出されます。
        /// </summary>
        /// <param name="board">ボード</param>
        public void SetBoard(Board board)
        {
            // データを
            this.DataContext = board;
            // Source is set before the filter because assigning Source gives a new View; a filter
            // set first would stay on the old view.
            this.collectionSourceBoard.Source = board.Character;
            // Keeps only characters whose IsPlayerCharacter is true.
            this.collectionSourceBoard.View.Filter = o => ((Character)o).IsPlayerCharacter == true;
        }

        private void buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            // フレンドから削除
            var item = this.listBoxFriend.SelectedItem as CharacterFriend;
            if (item != null)
            {
                // Matched by Character rather than by the selected instance; only the first match
                // is removed.
                var data = UserDataManager.UsingCharacter.PlayerCharacter.CharacterFriend.Where(p => p.Character == item.Character).FirstOrDefault();
                if (data != null)
                {
                    // The local list changes before the service call is queued.
                    UserDataManager.UsingCharacter.PlayerCharacter.CharacterFriend.Remove(data);

                    AsyncUtility.InvokeByWorker(() =>
                    {
                        UserDataManager.QuestNotesClient.DeleteFriendAsync(UserDataManager.UserToken, data.Character,data.Character);
                    }, false);
                }
            }
        }

        /// <summary>
        /// ボードのデータを設定した時に、コントロールに設定したデータを表示します。
        /// </summary>
        /// <param name="boardItem">ボードのデータ</param>
        public void SetBoardData(Board boardItem)
        {
            this.textBlockBoard.Text = boardItem.Id;
            // The name is reassigned before the suffix is appended, so repeated calls do not stack
            // suffixes.
            this.textBlockBoardName.Text = boardItem.Name;

            // プレイヤーのみの場合
            if (UserDataManager.BoardData.IsIsolatedByParty == true)
            {
                // The mark follows UserDataManager.BoardData, not the boardItem argument. A board
                // isolated by party shows network.png and a private suffix; otherwise it shows
                // connected.png and a public suffix.
                this.imageIsPubliBoard.Source = new BitmapImage(new Uri("/questnotesWebSite;component/Image/network.png", UriKind.Relative));
                this.textBlockBoardName.Text += "(プライベート)";
            }
            else
            {
                this.imageIsPubliBoard.Source = new BitmapImage(new Uri("/questnotesWebSite;component/Image/connected.png", UriKind.Relative));
                this.textBlockBoardName.Text += "(パブリック)";
            }
        }

        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guards against the handler running while tabControl1 is still null.
            if (this.tabControl1 != null)
            {
                // Each of the three tabs maps to its own tutorial key; any other tab shows none.
                if (this.tabControl1.SelectedItem == this.tabItemFriend)
                {
                    // フレンド一覧の場合
                    TutorialUtility.ShowTutorial("CommunityFriend");
                }
                else if (this.tabControl1.SelectedItem == this.tabItemParty)
                {
                    // パーティ一覧の場合
                    TutorialUtility.ShowTutorial("CommunityParty");
                }
                else if (this.tabControl1.SelectedItem == this.tabItemRoom)
                {
                    // ルーム一覧の場合
                    TutorialUtility.ShowTutorial("CommunityRoom");
                }

            }
        }
    }
}
