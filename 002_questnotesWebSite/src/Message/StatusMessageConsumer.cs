/*
 * Applies a status message to its target character, refreshes that character's board object, then
 * reacts when the knocked-out state changes. Party membership and a full refresh are handled here;
 * any other status goes through ChangeStatus. On recovery it re-checks game over, plays the BGM,
 * re-adds the character to the action list and may show the tactics window again. On knock-out it
 * may remove actions and hide that window, then ends the game if the game-over check holds.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;
using QuestNotesCommon.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.Data;
using QuestNotesCommon.Message;
using QuestNotesCommon.Attribute;
namespace questnotesWebSite.Message
{
    /// <summary>
    /// Links this consumer to StatusMessage.
    /// </summary>
    [ConsumerType(typeof(StatusMessage))]
    public class StatusMessageConsumer :MessageConsumerBase<StatusMessage>
    {
        #region メソッド
        public override void Invoke()
        {
            // A message for an unknown character id does nothing.
            var character = ServiceDataManager.GetCharacter(Message.TargetCharacterId);
            if (character != null)
            {
                // Taken before any change so that it can be compared with the state afterwards.
                bool isKnockOutBefore = character.IsKnockedOut();
                if (Message.Status == Statuses.IsPartyMember)
                {
                    // A value of 1 makes the character a party member; any other value removes it.
                    character.IsPartyMember = Message.Value == 1;
                    if (character.IsPartyMember == false)
                    {
                        // A character that leaves the party stops following on the board.
                        var boardObject = UserDataManager.GetBoardObject(Message.TargetCharacterId);
                        if (boardObject != null)
                        {
                            boardObject.ResetFollowing();
                        }
                    }
                }
                else if (Message.Status == Statuses.Refresh)
                {
                    // Refresh clears all damage and conditions and makes the character visible
                    // again.
                    character.DamageHP = 0;
                    character.DamageSP = 0;
                    character.DamageWill = 0;
                    character.IsVisible = true;
                    character.Condition.Clear();
                    character.RefreshRevision();
                }
                else
                {
                    character.ChangeStatus(Message.Status, Message.Value);
                    character.RefreshRevision();
                }
                var boardObject2 = UserDataManager.GetBoardObject(character.Id);
                if (boardObject2 != null)
                {
                    boardObject2.Refresh(true);
                }
                bool isKnockOutAfter = character.IsKnockedOut();
                // The rest runs only on a change, such as from knocked out to standing or back,
                // not on every status update.
                if (isKnockOutBefore != isKnockOutAfter)
                {
                    if (isKnockOutAfter == false)
                    {
                        //ゲームオーバーチェック
                        UserDataManager.IsGameOver = ActionUtility.IsGameOver();
                        //BGM変更
                        UserDataManager.SoundManager.PlayBGM();
                        //再びアクション一覧に追加
                        ActionManager.AddActionItemAsync(character.Id, false);
                        //自キャラだったら行動ウィンドウ再表示
                        if (character.Id == UserDataManager.UsingCharacter.Id)
                        {
                            // The tactics window is shown again only for the player's own
                            // character and only when the round is not 0.
                            if (MainPage.GetMainViewControl().TacticsWindow.Round != 0)
                            {
                                WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().TacticsWindow,
                                    WindowPositionHorizontal.Right, WindowPositionVertical.Center);
                            }
                        }
                    }
                    else
                    {
                        // The action list and tactics window are touched only when the round is
                        // not 0.
                        if (MainPage.GetMainViewControl().TacticsWindow.Round != 0)
                        {
                            //アクション一覧から削除
                            ActionManager.RemoveActionItemListByCharacterId(Message.TargetCharacterId, true);
                            MainPage.GetMainViewControl().TacticsWindow.Visibility = Visibility.Collapsed;
                        }
                        //ゲームオーバーチェック
                        if (ActionUtility.IsGameOver() == true)
                        {
                            // Game over is checked directly here, while the recovery branch stores
                            // the check in UserDataManager.IsGameOver.
                            MainPage.GetMainViewControl().GameOver();
                        }

                    }
                }
            }
        }
        #endregion
    }
}
