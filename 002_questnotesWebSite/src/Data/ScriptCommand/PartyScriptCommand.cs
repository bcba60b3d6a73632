/*
 * Sends any non-empty text given with the "/party" command as a party chat message, broadcast to
 * the party through the shared client held by UserDataManager. Null or empty text sends nothing.
 */
using QuestNotesCommon.Attribute;
using questnotesWebSite.Manager;
using QuestNotesCommon.Message;

namespace questnotesWebSite.Data.ScriptCommand
{
    public class PartyScriptCommand : ScriptCommandBase,Interface.IChatScriptCommand
    {
        public override string ToString()
        {
            return "/party";
        }

        public override void Invoke(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                ChatMessage messageData = new ChatMessage();
                messageData.ChatMessageType = ChatMessageType.Party;
                messageData.BroadcastType = BroadcastType.Party;
                messageData.Content = text;
                UserDataManager.QuestNotesClient.SendMessage(messageData, true);
            }
        }
    }
}
