/*
 * Builds ReactionData from a character, its target, an optional point and an action ID.
 */
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Data.AI
{
    public interface IAIReaction
    {
        ReactionData GetReactionData(Character character, Character targetCharacter, System.Windows.Point? targetPoint, string actionId);
    }
}
