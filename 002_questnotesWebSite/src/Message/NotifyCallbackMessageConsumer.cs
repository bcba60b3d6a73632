/*
 * Handles a callback reporting that a character has set or cancelled its action or reaction, and
 * updates the matching flag on the cached character.
 */
using System;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Message;
using QuestNotesCommon.Message.Callback;
using questnotesWebSite.Manager;
using questnotesWebSite;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Message
{
    [ConsumerType(typeof(NotifyCallbackMessage))]
    public class NotifyCallbackMessageConsumer : MessageConsumerBase<NotifyCallbackMessage>
    {
        public override void Invoke()
        {

            Character character = ServiceDataManager.GetCharacter(Message.FromCharacterId);
            if (Message.NotifyType == NotifyType.Action)
            {
                // A cancel clears the flag and any other notice sets it; any other notify type
                // changes nothing.
                character.IsSetAction = !Message.IsCancel;
            }
            else if (Message.NotifyType == NotifyType.Reaction)
            {
                character.IsSetReaction = !Message.IsCancel;
            }
        }
    }
}
