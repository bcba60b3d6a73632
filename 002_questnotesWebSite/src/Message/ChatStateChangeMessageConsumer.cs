/*
 * Handles a chat state change message by looking up the sending character in ServiceDataManager
 * and copying the message's IsWriting flag onto that character.
 */
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Message;

namespace questnotesWebSite.Message
{
    [ConsumerType(typeof(ChatStateChangeMessage))]
    public class ChatStateChangeMessageConsumer : MessageConsumerBase<ChatStateChangeMessage>
    {
        public override void Invoke()
        {
            var character = Manager.ServiceDataManager.GetCharacter(this.Message.FromCharacterId);
            character.IsWriting = this.Message.IsWriting;
        }
    }
}
