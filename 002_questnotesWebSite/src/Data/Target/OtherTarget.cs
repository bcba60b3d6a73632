/*
 * Removes the acting character from the target result, matched by Id, and leaves every other
 * listed character in place.
 */
using System.Collections.Generic;
using System.Linq;
using questnotesWebSite.Manager;
using QuestNotesCommon;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Interface;
using questnotesWebSite.Controls.Target;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Data.Target
{
    [HeaderAttribute("自分以外")]
    [DescriptionAttribute("自分以外を対象に絞ります。")]
    [EditableControl(typeof(NoArgumentTargetControl))]
    public class OtherTarget : TargetBase
    {
        public override void SetTargetCharacter(ITargetResult targetResult, Character actor, ActionData actionData = null)
        {
            Character target = targetResult.TargetCharacters.Where(p => p.Id == actor.Id).FirstOrDefault();
            if (target != null)
            {
                // Only the first character with the actor's Id is removed. If the actor is not in
                // the list, nothing changes.
                targetResult.TargetCharacters.Remove(target);
            }
        }

        public override string ToString()
        {
            return "自分以外";
        }

    }
}
