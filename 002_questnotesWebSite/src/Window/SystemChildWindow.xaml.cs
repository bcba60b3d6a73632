/*
 * Shows the system menu, where the player can switch characters, go back to the title, return to
 * the home point or quest entry point, or fully recover. Actions that would cancel a quest or
 * leave a party first open an OK/Cancel NotifyChildWindow. Its Closed handler sends the server
 * request only when DialogResult is true. Refresh sets whether the recover and return-to-entry
 * buttons are visible, based on the current character's board and quest state. The window
 * collapses itself once it sends a return or recover request.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Controls;
using System.Reactive.Linq;
using System.Windows.Threading;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.Extend;
using System.Windows.Browser;
using Ionic.Zip;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Window
{
    public partial class SystemChildWindow : FloatableWindowKeyboradControl
    {
        public SystemChildWindow()
        {
            InitializeComponent();
            // Canvas.SetTop only affects placement when the window's parent is a Canvas.
            Canvas.SetTop(this, 200);
            this.Name = "SystemChildWindow";
        }


        private void buttonSelect_Click(object sender, RoutedEventArgs e)
        {
            CharacterSelectChildWindow window = new CharacterSelectChildWindow();
            window.Closed += selectWindow_Closed;
            window.ShowDialog();
        }

        /// <summary>
        /// Handles the character-select dialog closing; on a confirmed selection the current main
        /// view is replaced by a freshly built one, otherwise only the BGM is restarted.
        /// </summary>
        void selectWindow_Closed(object sender, EventArgs e)
        {
            var window = sender as CharacterSelectChildWindow;
            if (window.DialogResult == true)
            {
                //キャラクター詳細画面変更処理
                var mainView = new MainViewControl();
                // The old view is removed before the new one is stored and added, so the layout
                // root holds a single main view.
                MainPage.GetLayoutRoot().Children.Remove(MainPage.staticMainViewControl);

                MainPage.staticMainViewControl = mainView;
                MainPage.GetLayoutRoot().Children.Add(mainView);
            }
            else
            {
                //BGMを再開。
                UserDataManager.SoundManager.PlayBGM();
            }
        }

        private void buttonTitle_Click(object sender, RoutedEventArgs e)
        {
            // The service connection is closed before the layout root is refreshed.
            QuestNotesServiceClientExtend.CloseConnection(UserDataManager.QuestNotesClient);
            MainPage.RefreshLayoutRoot();
        }

        private async void buttonHome_Click(object sender, RoutedEventArgs e)
        {
            // The tutorial for this point is awaited first, so any confirmation or return happens
            // only after it finishes.
            var task = await TutorialUtility.ShowTutorial("ReturnHomePoint");

            //クエスト中なら確認ウィンドウを表示する。パーティーにいたら同様。
            if (!string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
            {
                // The quest check comes first, so a character that is both on a quest and in a
                // party sees only the quest warning.
                var child = new NotifyChildWindow();
                child.ButtonType = NotifyChildWindowButton.OKCancel;
                child.NotifyType = NotifyChildWindowType.Caution;
                child.MessageContent = "ホームポイントに戻ると、クエストがキャンセルされます。";
                child.Closed +=window_Closed;
                child.ShowDialog();
            }
            else if (UserDataManager.UsingCharacter.Party != null)
            {
                var child = new NotifyChildWindow();
                child.ButtonType = NotifyChildWindowButton.OKCancel;
                child.NotifyType = NotifyChildWindowType.Caution;
                child.MessageContent = "ホームポイントに戻ると、パーティーから自動的に脱退されます。";
                child.Closed +=window_Closed;
                child.ShowDialog();
            }
            else
            {
                // With no quest and no party there is nothing to lose, so the return is sent
                // without asking.
                this.Visibility = Visibility.Collapsed;
                UserDataManager.QuestNotesClient.CharacterReturnHomePointAsyncExtend();

            }
        }

        /// <summary>
        /// Shared by both home-point confirmations; on cancel nothing is sent and this window stays
        /// visible.
        /// </summary>
        void window_Closed(object sender, EventArgs e)
        {
            NotifyChildWindow window = sender as NotifyChildWindow;
            if (window.DialogResult == true)
            {
                this.Visibility = Visibility.Collapsed;
                UserDataManager.QuestNotesClient.CharacterReturnHomePointAsyncExtend();

            }
        }

        /// <summary>
        /// If no quest is active, nothing happens beyond the tutorial.
        /// </summary>
        private async void buttonReturnEnter_Click(object sender, RoutedEventArgs e)
        {
            var task = await TutorialUtility.ShowTutorial("ReturnQuestPoint");

            //クエストポイントに戻る、の場合はこっちのウィンドウ
            if (!string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
            {
                var child = new NotifyChildWindow();
                child.ButtonType = NotifyChildWindowButton.OKCancel;
                child.NotifyType = NotifyChildWindowType.Caution;
                child.MessageContent = "クエストポイントに戻ると、クエストがキャンセルされます。";
                child.Closed += windowEnter_Closed;
                child.ShowDialog();
            }
        }

        /// <summary>
        /// Sends the return-to-entry request only when the player confirmed the quest cancellation.
        /// </summary>
        void windowEnter_Closed(object sender, EventArgs e)
        {
            NotifyChildWindow window = sender as NotifyChildWindow;
            if (window.DialogResult == true)
            {
                this.Visibility = Visibility.Collapsed;
                UserDataManager.QuestNotesClient.CharacterReturnEnterBoardAsyncExtend();
            }
        }

        /// <summary>
        /// If the character has no Board, the recover button keeps whatever visibility it already
        /// had.
        /// </summary>
        public override void Refresh()
        {
            //シナリオのマスターのときにしか、回復してもとに戻れるボタンが活性化しない。
            if (UserDataManager.UsingCharacter.Board != null)
            {
                var scenarioPlayer = UserDataManager.GetCharacterScenario(UserDataManager.UsingCharacter.Board.OwnerScenarioId);
                // The recover button shows only when the board's owning scenario is known and its
                // master is this user.
                if (scenarioPlayer != null && scenarioPlayer.Scenario.MasterId == UserDataManager.UserId)
                    buttonRecover.Visibility = Visibility.Visible;
                else
                    buttonRecover.Visibility = Visibility.Collapsed;
            }

            //何かクエスト中だったらクエストポイントに戻るボタンを有効化。
            if (string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
                buttonReturnEnter.Visibility = Visibility.Collapsed;
            else
                buttonReturnEnter.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The recovery notice is added to chat locally before the status message goes out on a
        /// worker.
        /// </summary>
        private void buttonReturnRecover_Click(object sender, RoutedEventArgs e)
        {
            //全回復させる
            Character chara = ServiceDataManager.GetCharacter(UserDataManager.UsingCharacter.Id);
            //全回復させる場合
            if (chara != null)
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", chara.Name + " は全回復しました。", Enums.SystemColors.System);

            //キャラクターIDと状態を送る。
            var round = MainPage.GetMainViewControl().TacticsWindow.Round;
            // Round is read on the calling thread and captured by this lambda; for example, 0
            // sends only the Refresh status, while 3 also ends the round.
            AsyncUtility.InvokeByWorker(() =>
            {
                QuestNotesCommon.Message.StatusMessage message = new QuestNotesCommon.Message.StatusMessage();
                message.Status = QuestNotesCommon.Enums.Statuses.Refresh;
                message.TargetCharacterId = UserDataManager.UsingCharacter.Id;
                UserDataManager.QuestNotesClient.SendMessage(message, false);
                //ラウンド中だったら次へ。
                if (round != 0)
                    UserDataManager.QuestNotesClient.EndRoundAsync(UserDataManager.UserToken);
            }, false);

            // The window collapses right away, without waiting for the worker's messages to
            // finish.
            this.Visibility = Visibility.Collapsed;
        }

    }
}
