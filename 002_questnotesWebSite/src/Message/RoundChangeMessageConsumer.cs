/*
 * Handles the round-change message. It first writes the new round into the current character's
 * board state, clears the step values, stops the running event invoker, enables the board and
 * hides the wait window. It then branches on the round number: round -1 ends the active scene and
 * restores normal play, round 0 starts the scene, and any other value opens the tactics window for
 * that round.
 */
using System.Collections.Generic;
using System.Windows;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Message.Callback;
using questnotesWebSite.Controls;
using questnotesWebSite.Manager;
using questnotesWebSite.Message;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;
using QuestNotesCommon.Action;
using questnotesWebSite.Data;

namespace questnotesWebSite.Message
{
    /// <summary>
    /// ラウンド変更の通知をハンドリングする処理を
    /// 記述したメソッドが登録されたメッセージコンシューマです。
    /// </summary>
    [ConsumerType(typeof(RoundChangeCallbackMessage))]
    public class RoundChangeMessageConsumer : MessageConsumerBase<RoundChangeCallbackMessage>
    {
        /// <summary>
        /// ラウンド変更の通知をハンドリングします。
        /// </summary>
        public override void Invoke()
        {
            // メインウィンドウを取得
            MainViewControl mainWindow = MainPage.GetMainViewControl();

            // データ更新(盤面情報) 
            UserDataManager.UsingCharacter.Board.Step = null; // 初期化
            // Step and StepCount are cleared around the round assignment so no step from the
            // previous round survives.
            UserDataManager.UsingCharacter.Board.Round = Message.Round;
            UserDataManager.UsingCharacter.Board.StepCount = null; // 初期化

            MainPage.GetMainViewControl().TacticsWindow.IsSurprise = false;
            // The window shows one more than the message round: 2 displays 3, 0 displays 1, and -1
            // gives 0, which the end branch sets again.
            MainPage.GetMainViewControl().TacticsWindow.Round = Message.Round + 1;

            // イベント待機を中断する。
            if (UserDataManager.CurrentEventInvoker != null)
            {
                // Breaking here, before the branches, stops any event wait from the previous round
                // before the end branch loads a new invoker.
                UserDataManager.CurrentEventInvoker.Break();
            }

            // 盤面を操作可能状態に変更。
            mainWindow.IsEnableBoard = true;

            // 待機ウィンドウを閉じる。
            mainWindow.TacticsWindow.WaitWindow.Visibility = System.Windows.Visibility.Collapsed;

            // メッセージ内容からラウンド情報を取得し、表示上のラウンドを操作
            if (Message.Round == -1) // ラウンド終了
            {
                // 見せる演出を消す
                ResultUtility.ResultTaskSouceList.Clear();

                // アクティブシーン終了 -> 状態を初期化
                mainWindow.utilityButtonMenu.EndActiveScene();

                // アクティブシーンを終了
                UserDataManager.Mode = Enums.ModeType.Normal;

                mainWindow.TacticsWindow.Round = 0;
                mainWindow.TacticsWindow.Visibility = System.Windows.Visibility.Collapsed;
                mainWindow.TacticsWindow.Mode = TacticsWindowMode.None;

                // 終了通知を行う。
                mainWindow.ChatChildWindow.AddContent("", "アクティブシーンが終了しました。", Enums.SystemColors.System);

                // アクティブシーンに参加していたキャラクターを取得。
                List<Character> activeCharacterList = UserDataManager.GetBoardActiveCharacterList(true, true);
                
                // キャラクターの状態、行動フラグをリセット
                foreach (Character character in activeCharacterList)
                {
                    // Each character active on the board gets SetConditionPeriod and has both its
                    // action and reaction flags cleared, so none carries a chosen action into the
                    // next scene.
                    character.SetConditionPeriod();
                    character.IsSetAction = false;
                    character.IsSetReaction = false;
                }

                // BGMを戻す
                UserDataManager.SoundManager.PlayBGM();

                mainWindow.mapContainer1.BoardStateChange();

                // AIの行動を実行する。
                AIBackgroundWorker.StartNPCDefault();

                // ラウンド終了前イベントを呼出
                EventInvoker eventInvoker = ActionUtility.GetRoundChangeEventInvoker();
                // A null invoker means there is no round-change event to run.
                if (eventInvoker != null)
                {
                    eventInvoker.LoadEvent(true);
                }
            }
            else if (Message.Round == 0) // アクティブシーン開始
            {
                // Round 0 starts the active scene, passing the character id named in the message.
                ActionManager.RoundStart(Message.FromCharacterId);
            }
            else
            {
                TutorialUtility.ShowTutorial("ActiveEnd");
                // The step is cleared before the window is shown so the window opens at the start
                // of the round.
                mainWindow.TacticsWindow.Step = null; // 初期化
                ActionManager.ShowTacticsWindowAsync(Message.Round, 0);
            }
        }
    }
}
