/*
 * Handles an incoming ChatMessage by choosing the part of the main view that matches its
 * ChatMessageType. A message whose sender fails BlockChecker.CheckFrom is dropped before anything
 * else. Voice makes the sender's character speak; Party and Private messages go to the map and to
 * the chat window under the sender's name; Room goes to the room window; Speak writes name and
 * content into chat; a non-empty Notice is shown as a system message and also logged in chat.
 * Chat-window text mostly passes through BlockChecker.CheckTextContent, but the map calls and the
 * Speak and Notice lines use the raw content.
 */
namespace questnotesWebSite.Message
{
    using System.Windows.Controls;
    using questnotesWebSite.Controls;
    using questnotesWebSite.Enums;
    using QuestNotesCommon.Attribute;
    using QuestNotesCommon.Message;

    /// <summary>
    /// ChatMessage用コンシューマです。
    /// </summary>
    [ConsumerType(typeof(ChatMessage))]
    public class ChatMessageConsumer : MessageConsumerBase<ChatMessage>
    {
        /// <summary>
        /// 処理を呼び出します。
        /// </summary>
        public override void Invoke()
        {
            // The sender is checked before any type branch, so a blocked sender's message shows
            // nowhere.
            if (Utility.BlockChecker.CheckFrom(Message.FromCharacterId) == false)
            {
                return;
            }
            MainViewControl mainControl = MainPage.GetMainViewControl();
            // Voice returns early, so it adds no chat line.
            if (Message.ChatMessageType == ChatMessageType.Voice)
            {
                // しゃべらせる
                mainControl.SpeakCharacter(Message.FromCharacterId, Utility.BlockChecker.CheckTextContent(Message.Content));
                return;
            }
            if (Message.ChatMessageType == ChatMessageType.Party)
            {
                // パーティ
                ServiceReference1.Character character = Manager.ServiceDataManager.GetCharacter(Message.FromCharacterId);
                // Party content appears as the character's tag text, as a map speech entry and as
                // a chat line, in that order.
                mainControl.SpeakCharacterTag(character, Utility.BlockChecker.CheckTextContent(Message.Content));
                mainControl.mapContainer1.Speak(Message.Content, Message.FromCharacterId, MessageType.Party);
                // The filtered content is passed as a format argument, so a "{" or "}" in
                // it is shown as typed.
                string chat = "{0} : {1}";
                // A character named Hero sending hi gives Hero : hi.
                string line = string.Format(chat, character.Name, Utility.BlockChecker.CheckTextContent(Message.Content));
                MainPage.GetMainViewControl().ChatChildWindow.AddContent(character.Id, line, SystemColors.Party, character);
            }
            else if (Message.ChatMessageType == ChatMessageType.Room)
            {
                // ルーム
                mainControl.RoomWindow.AddContent(Message.FromCharacterId, Manager.ServiceDataManager.GetCharacter(Message.FromCharacterId).Name + " : " + Utility.BlockChecker.CheckTextContent(Message.Content), SystemColors.NormalRoom);
            }
            else if (Message.ChatMessageType == ChatMessageType.Private)
            {
                // 秘匿
                mainControl.mapContainer1.Speak(Message.Content, Message.FromCharacterId, MessageType.Private);
                // Filtered content is passed as a format argument here too, so braces in the
                // message are shown as typed.
                string chat = "(From {0} : {1} )";
                // The sender must be known to ServiceDataManager, since character.Name is read
                // without a null check.
                ServiceReference1.Character character = Manager.ServiceDataManager.GetCharacter(Message.FromCharacterId);
                string line = string.Format(chat, character.Name, Utility.BlockChecker.CheckTextContent(Message.Content));
                MainPage.GetMainViewControl().ChatChildWindow.AddContent(character.Id, line, SystemColors.Private, character);
            }
            else if (Message.ChatMessageType == ChatMessageType.Speak)
            {
                // なりきり発言
                ServiceReference1.Character character = Manager.ServiceDataManager.GetCharacter(Message.FromCharacterId);
                // Speak uses a space and no colon, so Hero and waves give Hero waves, built from
                // unfiltered content.
                mainControl.ChatChildWindow.AddContent(Message.FromCharacterId, string.Format("{0} {1}", character.Name, Message.Content), SystemColors.Normal, character);
            }
            else if (Message.ChatMessageType == ChatMessageType.Notice)
            {
                // 全体発言
                if (!string.IsNullOrEmpty(Message.Content))
                {
                    // An empty Notice shows and logs nothing.
                    mainControl.SystemMessageControl.ShowMessage(Message.Content, 5000);
                    // A null sender id is passed because a notice line is not tied to a character.
                    mainControl.ChatChildWindow.AddContent(null, Message.Content, SystemColors.System);
                }
            }
        }
    }
}
