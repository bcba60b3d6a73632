/*
 * Applies a received EquipMessage to a character. It looks up the character, fetches the item when
 * an item id is given, and posts a chat notice in the relevant cases. It then equips the item or
 * clears the slot, refreshes the character's revision and updates the item window. An empty
 * CharacterItemId means unequip, and messages for unknown characters are ignored. After an item is
 * equipped, a client that is the board event notifier checks the opposite hand and sends unequip
 * messages when the two conflict.
 */
using System;
using System.Linq;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Enums;
using QuestNotesCommon.Message;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Interface;

namespace questnotesWebSite.Message
{
    /// <summary>
    /// 指定した装着位置に対する装備の変更を受け取るメッセージコンシューマです。
    /// </summary>
    [ConsumerType( typeof( EquipMessage ) )]
    public class EquipMessageConsumer : MessageConsumerBase<EquipMessage>
    {
        #region メソッド

        /// <summary>
        /// メッセージの処理を開始します。
        /// </summary>
        public override void Invoke()
        {
            // InvokeAsync is async void, so Invoke returns before the item lookup finishes and the
            // caller has nothing to await.
            InvokeAsync();
        }

        private async void InvokeAsync()
        {
            var character = ServiceDataManager.GetCharacter( Message.TargetCharacterId );

            if ( character != null )
            {
                CharacterItem item = null;

                if ( string.IsNullOrEmpty( Message.CharacterItemId ) == false )
                {
                    // Without an item id, item stays null, and every later item access is guarded
                    // by the same id check.
                    item = await ServiceDataManager.GetCharacterItemTask( Message.CharacterItemId );
                }

                //自身のキャラだった場合、あるいは受け取ったキャラと同じ部隊だった場合は通知表示
                if ( character.Id == UserDataManager.UsingCharacter.Id || (UserDataManager.UsingCharacter.Party != null && UserDataManager.UsingCharacter.Party.Character.Where( p => p.Id == character.Id ).FirstOrDefault() != null || MainPage.GetMainViewControl().TacticsWindow.Mode != Window.TacticsWindowMode.None ) )
                {
                    // In the enclosing test, && binds tighter than ||, so a tactics window mode
                    // other than None posts the notice by itself. Otherwise the character must be
                    // the user's own or in the user's party.
                    if ( string.IsNullOrEmpty( Message.CharacterItemId ) == false )
                    {
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent( "", string.Format( "{0}が[{1}]に[{2}]を装備しました。", character.Name, Message.EquipPosition.GetLabel(), item.Name ), Enums.SystemColors.System, item );
                    }
                    else
                    {
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent( "", string.Format( "{0}が[{1}]の装備を解除しました。", character.Name, Message.EquipPosition.GetLabel() ), Enums.SystemColors.System, null );
                    }
                }


                //装着
                if ( string.IsNullOrEmpty( Message.CharacterItemId ) == false )
                {
                    // The slot is set first, and the fetched item is then registered with the
                    // service data.
                    character.Equip( item.Id, Message.EquipPosition );
                    ServiceDataManager.AddCharacterItem( item );
                }
                else
                {
                    character.Equip( null, Message.EquipPosition );
                }

                // The revision is refreshed after every change, whether the slot was equipped or
                // cleared.
                character.RefreshRevision();

                // The item window is redrawn only for the character the user is playing.
                if ( character.Id == UserDataManager.UsingCharacter.Id )
                {
                    MainPage.GetMainViewControl().ItemWindow.Refresh();
                }


                // Opposite-hand checks run only after something was equipped, not after an
                // unequip.
                if ( item != null )
                {
                    UnequipoOppositeItem( character, item );
                }
            }


        }



        private void UnequipoOppositeItem( Character character, CharacterItem item )
        {
            // Clients where IsBoardEventNotifier is false skip these checks and send no follow-up
            // messages.
            if ( UserDataManager.IsBoardEventNotifier )
            {
                // Right and Left are checked against each other, so equipping either one
                // can release what is in the other slot.
                if ( Message.EquipPosition == EquipPositions.Left )
                {
                    // The weapon check runs first. When it clears the right slot locally, the size
                    // check that follows finds no item there and sends nothing more.
                    UnequipOppositeWeapon( character, item, EquipPositions.Right );
                    UnequipLargeSizeItem( character, item, EquipPositions.Right );
                }
                if ( Message.EquipPosition == EquipPositions.Right )
                {
                    UnequipOppositeWeapon( character, item, EquipPositions.Left );
                    UnequipLargeSizeItem( character, item, EquipPositions.Left );
                }
            }
        }

        private static void UnequipLargeSizeItem( Character character, CharacterItem item, EquipPositions oppositePosition )
        {
            // When either item is size L, an unequip message is sent for the opposite slot. This
            // check does not clear the slot locally.
            var oppositeItemId = character.GetEquipItemId( oppositePosition );
            var equipedItem = ServiceDataManager.GetCharacterItem( oppositeItemId );

            if ( equipedItem != null )
            {
                if ( item.Item.SizeType == Enums.SizeType.L || equipedItem.Item.SizeType == Enums.SizeType.L )
                {
                    var msg = new EquipMessage();
                    msg.TargetCharacterId = character.Id;
                    msg.EquipPosition = oppositePosition;
                    msg.CharacterItemId = null;
                    UserDataManager.QuestNotesClient.SendMessage( msg, true );
                }
            }
        }

        private static void UnequipOppositeWeapon( Character character, CharacterItem item, EquipPositions oppositePosition )
        {
            var oppositeItemId = character.GetEquipItemId( oppositePosition );
            // Only an equipped weapon can push out the opposite item here.
            if ( ItemUtility.IsWeapon( item.Item.ItemType ) )
            {
                // An empty opposite slot, or one holding this same item id, is left alone.
                if ( string.IsNullOrEmpty( oppositeItemId ) == false && item.Id != oppositeItemId )
                {
                    //反対側の装備が操作したキャラの武器だった場合、武器を解除
                    var equipedItem = ServiceDataManager.GetCharacterItem( oppositeItemId );

                    if ( equipedItem != null && ItemUtility.IsWeapon( equipedItem.Item.ItemType ) )
                    {
                        // The slot is cleared locally first, and then the change is sent to the
                        // others as an unequip message.
                        character.Equip( null, oppositePosition );

                        var msg = new EquipMessage();
                        msg.TargetCharacterId = character.Id;
                        msg.EquipPosition = oppositePosition;
                        msg.CharacterItemId = null;
                        UserDataManager.QuestNotesClient.SendMessage( msg, true );
                    }
                }
            }
        }

        #endregion
    }
}
