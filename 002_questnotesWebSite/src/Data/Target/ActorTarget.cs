/*
 * Narrows a target result, in place, to the character performing the action, and is editable only
 * at reaction timing. The filter works on whatever TargetCharacters holds on entry, so it can keep
 * the acting character only if that character is still in the list.
 */
using System.Linq;
using System.Windows;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Utility;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;
using System.Windows.Controls;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.Target;
using questnotesWebSite.Interface;

namespace questnotesWebSite.Data.Target
{
    [HeaderAttribute("アクター")]
    [DescriptionAttribute("アクションを行っているキャラクターを対象に絞ります。")]
    [EditableControl(typeof(NoArgumentTargetControl))]
    public class ActorTarget : TargetBase
    {
        public override EditableTimingType EditableTimingType
        {
            get
            {
                return EditableTimingType.Reaction;
            }
        }

        public override void SetTargetCharacter(ITargetResult targetResult, Character actor, ActionData actionData = null)
        {
            if (actionData != null)
            {
                // The match is by Id against actionData.CharacterId. When no listed character
                // matches, the list is still cleared and ends up empty. Without actionData the
                // result is left unchanged.
                Character target = targetResult.TargetCharacters.Where(p => p.Id == actionData.CharacterId).FirstOrDefault();
                targetResult.TargetCharacters.Clear();
                if (target != null)
                {
                    targetResult.TargetCharacters.Add(target);
                }
            }
        }

        public override string ToString()
        {
            return "アクションを行っているキャラクター";
        }


    }
}
