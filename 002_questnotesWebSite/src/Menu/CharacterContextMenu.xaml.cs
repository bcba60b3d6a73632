/*
 * Shows one shared context menu for a character, offering only the actions that fit how the user's
 * current character relates to the target. Open stores the target in the shared instance and hides
 * every item. It then reveals items based on login state, mode, friend list, party ownership,
 * block list and board master rights, and opens the menu at the given point. Each click handler
 * passes the stored target to the matching CharacterUtility call, so handlers act on the character
 * from the most recent Open.
 */
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using System;
using System.Linq;
using System.Windows;

namespace questnotesWebSite.Menu
{
    /// <summary>
    /// キャラクターのコンテキストメニューです。
    /// </summary>
    public partial class CharacterContextMenu : ContextMenuBase
    {
        //--------------------------------------------------------------------------------
        // フィールド
        //--------------------------------------------------------------------------------
        //==========
        // 静的フィールド
        //==========
        private static CharacterContextMenu instance = new CharacterContextMenu();

        //==========
        // プライベートフィールド
        //==========
        private Character character;

        //--------------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------------
        private CharacterContextMenu()
        {
            // The constructor is private; the only instance is the one made by the static field
            // initializer, and every Open reuses it.
            InitializeComponent();
        }

        //--------------------------------------------------------------------------------
        // メソッド
        //--------------------------------------------------------------------------------
        //==========
        // 静的メソッド
        //==========

        /// <summary>
        /// 指定したキャラクターのメニューを開きます。
        /// </summary>
        /// <param name="point">表示位置</param>
        /// <param name="character">対象キャラクター</param>
        public static void Open(Point point, Character character)
        {
            // Overwrites the previous target; the click handlers read this field.
            instance.character = character;

            // Hiding everything first stops items revealed for an earlier target from staying
            // visible. The foreach casts each item, so every entry in Items must be a VIBlend
            // MenuItem or the loop throws.
            foreach (VIBlend.Silverlight.Controls.MenuItem item in instance.Items)
            {
                item.Visibility = Visibility.Collapsed;
            }

            // Viewing details is offered for any character, including the user's own, which gets
            // nothing else.
            instance.menuViewDetail.Visibility = Visibility.Visible;

            if (character.Id != UserDataManager.UsingCharacter.Id)
            {
                if (character.IsLogin)
                {
                    // Trade needs the target logged in and the user in Normal mode; talk needs
                    // only the login.
                    if (UserDataManager.Mode == ModeType.Normal)
                    {
                        instance.menuTrade.Visibility = Visibility.Visible;
                    }

                    instance.menuTalk.Visibility = Visibility.Visible;
                }

                // フレンド
                if (UserDataManager.UsingCharacter.PlayerCharacter.CharacterFriend
                    .Where(p => p.Character == character.Id).FirstOrDefault() == null)
                {
                    // Adding a friend requires the target to be logged in, while an existing
                    // friend can be removed even when offline; the block items below follow the
                    // same pattern.
                    if (character.IsLogin)
                    {
                        instance.menuAddFriend.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    instance.menuRemoveFriend.Visibility = Visibility.Visible;
                }

                // パーティ
                if (UserDataManager.UsingCharacter.Party != null &&
                    UserDataManager.UsingCharacter.Party.OwnerId == UserDataManager.UsingCharacter.Id)
                {
                    // Party items appear only when the user's character owns its party: invite for
                    // a logged-in non-member, kick for any current member.
                    if (UserDataManager.UsingCharacter.Party.Character
                        .Where(p => p.Id == character.Id).FirstOrDefault() == null)
                    {
                        if (character.IsLogin)
                        {
                            instance.menuInviteToParty.Visibility = Visibility.Visible;
                        }
                    }
                    else
                    {
                        instance.menuKickFromParty.Visibility = Visibility.Visible;
                    }
                }

                // ブロック
                if (UserDataManager.User.Block
                    .Where(p => p.IsCharacter && p.Target == character.Id).FirstOrDefault() == null)
                {
                    if (character.IsLogin)
                    {
                        instance.menuAddBlock.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    instance.menuRemoveBlock.Visibility = Visibility.Visible;
                }

                // ボード
                if (!MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario)
                {
                    // Board kick is checked only when the scenario is not read-only. The board
                    // owner's scenario is looked up and used without a null check, so it must
                    // exist, and the item shows when that scenario's master is the current user
                    // ID.
                    CharacterScenario characterScenario =
                        UserDataManager.GetCharacterScenario(UserDataManager.UsingCharacter.Board.OwnerScenarioId);

                    if (characterScenario.Scenario.MasterId == UserDataManager.UserId)
                    {
                        instance.menuKickFromBoard.Visibility = Visibility.Visible;
                    }
                }
            }

            // Opens the reused instance at the given point once every item's visibility is
            // settled.
            instance.Open(point);
        }

        //==========
        // イベントハンドラ
        //==========
        private void menuViewDetail_Click(object sender, EventArgs e)
        {
            CharacterUtility.ViewDetail(character);
        }

        private void menuTrade_Click(object sender, EventArgs e)
        {
            CharacterUtility.Trade(character);
        }

        private void menuTalk_Click(object sender, EventArgs e)
        {
            CharacterUtility.Talk(character);
        }

        private void menuAddFriend_Click(object sender, EventArgs e)
        {
            CharacterUtility.AddFriend(character);
        }

        private void menuRemoveFriend_Click(object sender, EventArgs e)
        {
            CharacterUtility.RemoveFriend(character);
        }

        private void menuInviteToParty_Click(object sender, EventArgs e)
        {
            CharacterUtility.InviteToParty(character);
        }

        private void menuKickFromParty_Click(object sender, EventArgs e)
        {
            CharacterUtility.KickFromParty(character);
        }

        private void menuAddBlock_Click(object sender, EventArgs e)
        {
            CharacterUtility.AddBlock(character);
        }

        private void menuRemoveBlock_Click(object sender, EventArgs e)
        {
            CharacterUtility.RemoveBlock(character);
        }

        private void menuKickFromBoard_Click(object sender, EventArgs e)
        {
            CharacterUtility.KickFromBoard(character);
        }
    }
}
