/*
 * Handles item messages for the player's session, and Invoke branches on the message type. Get
 * fetches the item and adds it to the cache, the chat log, the item window and the using
 * character's list. Delete removes the item from the item window and from that list. Drop removes
 * the object from the map. It then treats the message as a Get for the using character, or
 * announces a party member's pickup in chat.
 */
using System.Windows.Controls;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Message;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using System.Linq;

namespace questnotesWebSite.Message
{
    [ConsumerType(typeof(ItemMessage))]
    public class ItemMessageConsumer : MessageConsumerBase<ItemMessage>
    {
        public override void Invoke()
        {
            InvokeAsync();
        }

        private void InvokeAsync()
        {
            if (Message.ItemMessageType == QuestNotesCommon.Message.ItemMessageType.Get)
            {
                GetItem();
            }
            else if (Message.ItemMessageType == QuestNotesCommon.Message.ItemMessageType.Delete)
            {
                DeleteItem();
            }
            else if (Message.ItemMessageType == QuestNotesCommon.Message.ItemMessageType.Drop)
            {

                // Every receiver removes the dropped object from the map before deciding who
                // received the item.
                MainPage.GetMainViewControl().mapContainer1.map1.DeleteObject(Message.CharacterItemId);

                if (Message.FromCharacterId == UserDataManager.UsingCharacter.Id)
                {
                    GetItem();
                }
                else
                {
                    
                    if (UserDataManager.UsingCharacter.Party != null)
                    {
                        var chara = UserDataManager.UsingCharacter.Party.Character.Where(p => p.Id == Message.FromCharacterId).
                            FirstOrDefault();
                        // A sender outside the party produces no chat line, and so does having no
                        // party at all.
                        if (chara == null) return;

                        var chraItem = ServiceDataManager.GetCharacterItem(Message.CharacterItemId);

                        MainPage.GetMainViewControl().ChatChildWindow.AddContent(null,
                                       chara.Name + "が" + "[" + chraItem.Name + "] を拾った。",
                                       SystemColors.System, chraItem);
                    }
                }
            }
        }



        private void DeleteItem()
        {
            // An ID missing from the character's items is ignored, so the item window and the list
            // are only ever changed together.
            var delChara = UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Where(p => p.Id == Message.CharacterItemId).FirstOrDefault();
            if (delChara != null)
            {
                MainPage.GetMainViewControl().ItemWindow.DeleteItem(Message.CharacterItemId, true);
                UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Remove(delChara);
            }
        }


        /// <summary>
        /// async void: Invoke returns before the fetch completes, and the four updates below run in
        /// order once it returns.
        /// </summary>
        private async void GetItem()
        {
            var resultItem = await ServiceDataManager.GetCharacterItemTask(Message.CharacterItemId);
            ServiceDataManager.AddCharacterItem(resultItem);
            var name = resultItem.Name;

            MainPage.GetMainViewControl().ChatChildWindow.AddContent(null,
                           "[" + name + "] を手に入れた。",
                           SystemColors.System, resultItem);
            MainPage.GetMainViewControl().ItemWindow.AddItem(resultItem);
            UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Add(resultItem);

        }

    }
}
