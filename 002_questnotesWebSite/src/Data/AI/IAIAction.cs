/*
 * Turns an acting character, its target and an optional point into ActionData.
 */
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Data.AI
{
    public interface IAIAction
    {
        ActionData GetActionData(Character character, Character targetCharacter, System.Windows.Point? targetPoint);
    }
}
