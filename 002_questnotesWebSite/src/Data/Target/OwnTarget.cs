/*
 * Makes the acting character the sole target and discards whatever the list held on entry. This
 * happens even when the actor was not among the candidates or the list was empty.
 */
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
    [HeaderAttribute("自分")]
    [DescriptionAttribute("自分を対象に絞ります。")]
    [EditableControl(typeof(NoArgumentTargetControl))]
    public class OwnTarget : TargetBase
    {
        public override void SetTargetCharacter(ITargetResult targetResult, Character actor, ActionData actionData = null)
        {
            targetResult.TargetCharacters.Clear();
            // TargetPoint is left as it was; only the character list is reset.
            targetResult.TargetCharacters.Add(actor);
        }

        public override string ToString()
        {
            return "自分";
        }
    }
}
