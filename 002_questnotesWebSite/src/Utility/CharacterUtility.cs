/*
 * Static helpers that act either on the signed-in player's character held in UserDataManager or on
 * other characters looked up by Id through ServiceDataManager. Condition changes update the
 * character's condition list, then the board icon and chat log for visible conditions, and then
 * call RefreshRevision. Social actions such as block, kick, friend, trade and party post a chat
 * notice or dialog, then hand a request to QuestNotesClient on a worker through
 * AsyncUtility.InvokeByWorker without waiting for a reply. Most methods reach the UI through
 * MainPage.GetMainViewControl(), so the main view must already exist when they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Interface;
using questnotesWebSite.Controls;
using questnotesWebSite.Window;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// キャラクター操作ユーティリティクラスです。
    /// </summary>
    public static class CharacterUtility
    {
        /// <summary>
        /// 指定したキャラクターがNPCやPT員等のプロクシが必要なキャラクターの場合はtrue、否の場合はfalseを返します。
        /// </summary>
        /// <param name="characterId">キャラクターのID</param>
        /// <returns>
        /// 指定したキャラクターがNPCやPT員等のプロクシが必要なキャラクターの場合はtrue、否の場合はfalse
        /// </returns>
        public static bool IsRequireProxy(string characterId)
        {
            // The result is true when any one of the three checks holds, so only a logged-in
            // player character outside the party returns false.
            Character character = Manager.ServiceDataManager.GetCharacter(characterId);
            if (character.IsPartyMember || !character.IsLogin || !character.IsPlayerCharacter)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// キャラクターを初期化します。
        /// </summary>
        public static void ResetCharacter()
        {
            // Both windows are made visible before the quest state below is cleared.
            MainPage.GetMainViewControl().CharacterWindow.ChangeVisiblityChangeStatus(Visibility.Visible);
            MainPage.GetMainViewControl().SkillWindow.ChangeVisiblityChangeStatus(Visibility.Visible);
            // Both the cached scenario and board and the character's own references to them are
            // cleared, so no quest or board data is left behind for the next scenario.
            UserDataManager.ScenarioData = null;
            UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId = null;
            UserDataManager.UsingCharacter.Board = null;
            UserDataManager.BoardData = null;
            // Damage counters are set to zero and every condition is dropped.
            UserDataManager.UsingCharacter.DamageHP = 0;
            UserDataManager.UsingCharacter.DamageSP = 0;
            UserDataManager.UsingCharacter.DamageWill = 0;
            UserDataManager.UsingCharacter.Condition.Clear();
        }

        /// <summary>
        /// 指定したCharacterMinimalからCahracterに変換します。
        /// </summary>
        /// <param name="mini">CharacterMinimal</param>
        /// <returns>変換したCharacter</returns>
        public static Character ConvertToCharacter(CharacterMinimal mini)
        {
            // Only the name and thumbnail are copied into a new CharacterBase, and its other
            // fields keep their defaults; IsMini is set to true to mark this partial data.
            CharacterBase characterBase = new CharacterBase();
            characterBase.Name = mini.Name;
            characterBase.FaceImage = mini.Thumbnail;
            return new Character()
            {
                Id = mini.CharacterId,
                BoardObject = mini.BoardObject,
                IsMini = true,
                IsPlayerCharacter = mini.IsPlayerCharacter,
                IsLogin = mini.IsLogin,
                LocationX = mini.LocationX,
                LocationY = mini.LocationY,
                BaseCharacterId = mini.BaseCharacterId,
                LocalSourceId = mini.LocalSourceId,
                CharacterBase = characterBase,
            };
        }

        /// <summary>
        /// キャラクターにパラメーターを付加します。
        /// </summary>
        /// <param name="characterId">キャラクターのID</param>
        /// <param name="condition">付加するパラメーター</param>
        internal static void GetCondition(string characterId, Condition condition)
        {
            Character character = Manager.ServiceDataManager.GetCharacter(characterId);
            if (character != null)
            {
                // Conditions are kept to one entry per Type: if the character already holds a
                // condition of the same Type, that first match is removed before the new one is
                // added, so it is replaced rather than duplicated.
                Condition sameCondition = character.Condition.Where(p => p.Type == condition.Type).FirstOrDefault();
                if (sameCondition != null)
                {
                    character.Condition.Remove(sameCondition);
                }
                character.Condition.Add(condition);

                // Hidden conditions change only the list; visible ones also get a board icon and a
                // chat line.
                if (condition.IsVisible)
                {
                    // The character may have no board object, for example when it is not on the
                    // board; the icon is then skipped but the chat message is still posted.
                    var bo = UserDataManager.GetBoardObject(character.Id);
                    if (bo != null)
                    {
                        bo.ShowConditionIcon(condition);
                    }

                    string content = string.Format("{0}は[{1}]になった", character.Name, condition.Name);
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, content, Enums.SystemColors.System, null);
                }

                // This runs whenever the character was found, for hidden and visible conditions
                // alike.
                character.RefreshRevision();
            }
        }

        /// <summary>
        /// キャラクターからパラメーターを取り除きます。
        /// </summary>
        /// <param name="characterId">キャラクターのID</param>
        /// <param name="conditionTypeId">条件タイプのID</param>
        internal static void DeleteCondition(string characterId, string conditionTypeId)
        {
            Character character = Manager.ServiceDataManager.GetCharacter(characterId);
            if (character != null)
            {
                // Only the first condition of the given Type is removed. If none matches, nothing
                // happens: no message is posted and no revision refresh occurs.
                Condition removeVictim = character.Condition.Where(p => p.Type == conditionTypeId).FirstOrDefault();
                if (removeVictim != null)
                {
                    character.Condition.Remove(removeVictim);
                    if (removeVictim.IsVisible)
                    {
                        string content = string.Format("{0}は[{1}]でなくなった", character.Name, removeVictim.Name);
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, content, Enums.SystemColors.System, null);
                    }
                    
                    character.RefreshRevision();
                }
            }
        }

        /// <summary>
        /// 指定した経験値をキャラクターに与え、レベルアップしたかどうかを返します。
        /// </summary>
        /// <param name="value">取得経験値</param>
        public static bool IsLevelUp(int value)
        {
            // The level-up threshold is (Level + 1) * 10, checked before the level is raised. Once
            // Level has been incremented, the subtraction below uses the new Level * 10, which
            // equals that threshold. Example: at Level 2 with Experience 25, gaining 8 gives 33 ≥
            // 30, so Level becomes 3, CP rises by 5 and Experience becomes 3. At most one level is
            // gained per call: at Level 2 with 45 points, Level becomes 3 and Experience stays at
            // 15, even though the next threshold is 40.
            UserDataManager.UsingCharacter.PlayerCharacter.Experience += value;
            if (UserDataManager.UsingCharacter.PlayerCharacter.Experience >= (UserDataManager.UsingCharacter.CharacterBase.Level + 1) * 10)
            {
                UserDataManager.UsingCharacter.CharacterBase.Level += 1;

                UserDataManager.UsingCharacter.PlayerCharacter.CP += 5 ;
                UserDataManager.UsingCharacter.PlayerCharacter.Experience -= (UserDataManager.UsingCharacter.CharacterBase.Level * 10);

                // A level-up is reported three ways: a notification window, the "LevelUp" tutorial
                // and a chat line.
                WindowManager.ShowFloatbleWindow(new NotifyChildWindow()
                {
                    Group = WindowManager.Unimportant,
                    NotifyType = Enums.NotifyChildWindowType.Info,
                    ButtonType = Enums.NotifyChildWindowButton.OK,
                    MessageContent = UserDataManager.UsingCharacter.Name + " がレベルアップしました。",
                }, WindowPositionHorizontal.Center, WindowPositionVertical.Center, null);

                TutorialUtility.ShowTutorial("LevelUp");
                MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, UserDataManager.UsingCharacter.Name + " がレベルアップしました。", Enums.SystemColors.System, null);

                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定したキャラクターのブロックを解除します。
        /// </summary>
        /// <param name="character">キャラクター</param>
        public static void RemoveBlock(Character character)
        {
            // Only a character-type block entry whose Target matches this character's Id is
            // considered. The entry is removed from the local list first, and the server call is
            // given both the entry's Id and the entry itself.
            ServiceReference1.Block blockData = UserDataManager.User.Block.Where(p => p.IsCharacter == true && p.Target == character.Id).FirstOrDefault();
            if (blockData != null)
            {
                UserDataManager.User.Block.Remove(blockData);

                // このキャラクターをリストから削除
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.RemoveBlockDataAsync(UserDataManager.UserToken, blockData.Id, blockData);
                }, false);
            }
        }

        /// <summary>
        /// 指定したキャラクターをパーティーからキックします。
        /// </summary>
        /// <param name="character">キャラクター</param>
        public static void KickFromParty(Character character)
        {
            // クエスト中ならパーティーを抜けられないようにする
            if (!string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
            {
                // Only a notice is shown here; no kick request is sent while a quest is running.
                WindowManager.ShowFloatbleWindow(new NotifyChildWindow
                {
                    MessageContent = "クエスト中にパーティーをキックできません。",
                    ButtonType = Enums.NotifyChildWindowButton.OK,
                    NotifyType = Enums.NotifyChildWindowType.Caution,
                }, WindowPositionHorizontal.Center, WindowPositionVertical.Center, null);
            }
            else
            {
                // The request goes out with KickType.Party, and this method does not wait for its
                // result.
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.CharacterKickAsync(UserDataManager.UserToken, character.Id, ServiceReference1.KickType.Party);
                }, false);
            }
        }

        /// <summary>
        /// 指定したキャラクターをフレンドから削除します。
        /// </summary>
        /// <param name="character">キャラクター</param>
        public static void RemoveFriend(Character character)
        {
            AsyncUtility.InvokeByWorker(() =>
            {
                // The character's Id is passed as both the second and the third argument.
                UserDataManager.QuestNotesClient.DeleteFriendAsync(UserDataManager.UserToken, character.Id, character.Id);
            }, false);
        }

        /// <summary>
        /// 指定したキャラクターを盤上から追い出します。
        /// </summary>
        /// <param name="character">キャラクター</param>
        public static void KickFromBoard(Character character)
        {
            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.CharacterKickAsync(UserDataManager.UserToken, character.Id, ServiceReference1.KickType.Board);
            }, false);
        }

        /// <summary>
        /// 指定したキャラクターのブロックを行います。
        /// </summary>
        /// <param name="character">キャラクター</param>
        public static void AddBlock(Character character)
        {
            // The config window is read here, before the worker runs, and is handed to the request
            // rather than looked up inside the lambda.
            var window = MainPage.GetMainViewControl().ConfigWindow;
            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.AddBlockDataAsync(UserDataManager.UserToken, character.Id, true, window);
            }, false);
        }

        /// <summary>
        /// 指定したキャラクターにトレードを申請します。
        /// </summary>
        /// <param name="character">キャラクター</param>
        public static void Trade(Character character)
        {
            // Outside a quest, the trade request is sent at once. During a quest, the target must
            // be in the current party and the user must confirm, because a trade is not undone
            // when the quest is cancelled.
            if (!string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
            {
                // クエスト中でパーティー外ならトレードできないようにする
                if (UserDataManager.UsingCharacter.Party == null || UserDataManager.UsingCharacter.Party.Character.Where(p=>p.Id == character.Id).FirstOrDefault() == null)
                {
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty,"クエスト中は、パーティー以外とのトレードはできません。", Enums.SystemColors.System, null);
                    return;
                }

                NotifyChildWindow messageWindow = new NotifyChildWindow();
                messageWindow.NotifyType = Enums.NotifyChildWindowType.Info;
                messageWindow.ButtonType = Enums.NotifyChildWindowButton.OKCancel;
                messageWindow.MessageContent = "トレードしたデータはクエストをキャンセルしても復元しません。トレードを申請しますか？";
                // The handler is attached before ShowDialog. The invite is sent only when
                // DialogResult is true; cancelling or closing the dialog sends nothing.
                messageWindow.Closed += (s, e2) =>
                {
                    if (messageWindow.DialogResult == true)
                    {
                        InviteToTrade(character);
                    }
                };
                messageWindow.ShowDialog();
            }
            else
            {
                InviteToTrade(character);
            }
        }

        /// <summary>
        /// トレード申請を行います。
        /// </summary>
        /// <param name="character"></param>
        private static void InviteToTrade(Character character)
        {
            // The chat notice is posted before the request is queued, so it appears whatever the
            // server later answers.
            MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, "トレードを要請しました。", Enums.SystemColors.System, null);
            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.CharacterInviteAsync(UserDataManager.UserToken, character.Id, ServiceReference1.InviteType.Trade);
            }, false);
        }

        /// <summary>
        /// 指定したキャラクターにフレンド申請を行います。
        /// </summary>
        /// <param name="character">キャラクター</param>
        public static void AddFriend(Character character)
        {
            // A new friend request is always sent. If an earlier one is still flagged as pending,
            // the user is first told it was cancelled. The flag is set to true below and is not
            // cleared anywhere in this class.
            if (UserDataManager.IsInvitingFriend)
            {
                MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, "申請中のフレンド要請をキャンセルしました。", Enums.SystemColors.System, null);
            }

            MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, "フレンド要請しました。", Enums.SystemColors.System, null);
            UserDataManager.IsInvitingFriend = true;
            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.CharacterInviteAsync(UserDataManager.UserToken, character.Id, ServiceReference1.InviteType.Friend);
            }, false);
        }

        /// <summary>
        /// 指定したキャラクターにパーティー参加申請を行います。
        /// </summary>
        /// <param name="character">キャラクター</param>
        public static void InviteToParty(Character character)
        {
            // The caller must already belong to a party. Invites are allowed while it has fewer
            // than 5 members: with 4 members a request is sent, and with 5 the limit message is
            // shown instead.
            Party party = UserDataManager.UsingCharacter.Party;
            if (party != null)
            {   
                // 人数制限を行う
                if (party.Character.Count < 5)
                {
                    // This follows the same pending-flag pattern as AddFriend: the earlier request
                    // is reported as cancelled, and the new one replaces it.
                    if (UserDataManager.IsInvitingParty)
                    {
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, "申請中のパーティー申請をキャンセルしました。", Enums.SystemColors.System, null);
                    }

                    MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, "パーティー申請しました。", Enums.SystemColors.System, null);
                    UserDataManager.IsInvitingParty = true;
                    AsyncUtility.InvokeByWorker(() =>
                    {
                        UserDataManager.QuestNotesClient.CharacterInviteAsync(UserDataManager.UserToken, character.Id, ServiceReference1.InviteType.Party);
                    }, false);
                }
                else
                {
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, "既にパーティー参加人数の上限です。", Enums.SystemColors.System, null);
                }
            }
            else
            {
                MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, "パーティ申請を行うには、あなたがパーティに所属している必要があります。", Enums.SystemColors.System, null);
            }
        }

        /// <summary>
        /// 指定したキャラクターとのやりとりに移行します。
        /// </summary>
        /// <param name="character">キャラクター</param>
        public static void Talk(Character character)
        {
            // The chat target is set by the character's Name, not its Id.
            MainPage.GetMainViewControl().ChatChildWindow.SetTarget(character.Name);
        }

        /// <summary>
        /// 指定したキャラクターの情報を表示します。
        /// </summary>
        /// <param name="character">キャラクター</param>
        public static void ViewDetail(Character character)
        {
            // The detail window is built from the given character and shown through the window
            // manager's detail-specific path.
            DetailChildWindow detailChildWindow = new DetailChildWindow(character);
            WindowManager.ShowFloatableWindowForDetail(detailChildWindow);
        }

        /// <summary>
        /// 指定したキャラクターをクリップボードに格納します。
        /// </summary>
        /// <param name="character">キャラクター</param>
        public static void Copy(Character character)
        {
            // Because Character is a reference type, the reference itself is stored, so later
            // changes to this character are seen through EditClipboard.
            UserDataManager.EditClipboard = character;
        }
    }
}
