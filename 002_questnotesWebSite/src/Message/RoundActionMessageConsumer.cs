/*
 * Handles RoundActionMessage. Action messages carry a serialized ActionData list, which is passed
 * to ActionManager.AddRoundActionAsync; other types carry a ReactionData list, which is passed to
 * AddReactionAsync. Both calls are for the target character, with the final flag false.
 */
using System;
using QuestNotesCommon.Message;
using QuestNotesCommon.Utility;
using QuestNotesCommon.Attribute;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Message;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Message
{
    [ConsumerType(typeof(RoundActionMessage))]
    public class RoundActionMessageConsumer : MessageConsumerBase<RoundActionMessage>
    {
        public override void Invoke()
        {
            // Any type other than Action is treated as reaction data.
            if (this.Message.Type == RoundActionType.Action)
            {
                var deserializedData = SerializeUtility.DeserializeList<ActionData>(this.Message.SerializedData);
                ActionManager.AddRoundActionAsync(this.Message.TargetCharacterId, deserializedData, false);
            }
            else
            {
                var deserializedData = SerializeUtility.DeserializeList<ReactionData>(this.Message.SerializedData);
                ActionManager.AddReactionAsync(this.Message.TargetCharacterId, deserializedData, false);
            }
        }
    }
}
