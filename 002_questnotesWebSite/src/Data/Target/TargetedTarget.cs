/*
 * Narrows a target result to the character the action is aimed at, and is editable only at
 * reaction timing. Without actionData the result is unchanged.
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
using questnotesWebSite.Data.Trigger;
using questnotesWebSite.Interface;

namespace questnotesWebSite.Data.Target
{
    [HeaderAttribute("ターゲット")]
    [DescriptionAttribute("アクションの対象になっているキャラクターを対象に絞ります。")]
    [EditableControl(typeof(TargetControlBase))]
    public class TargetedTarget : TargetBase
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
                // The match is by Id against actionData.TargetCharacterId, and the list is cleared
                // either way. When no listed character matches, the action's location becomes
                // TargetPoint instead. This way an action aimed at a square, or at a character no
                // longer listed, still yields a point.
                Character target = targetResult.TargetCharacters.Where(p => p.Id == actionData.TargetCharacterId).FirstOrDefault();
                targetResult.TargetCharacters.Clear();
                if (target != null)
                {
                    targetResult.TargetCharacters.Add(target);
                }
                else
                {
                    targetResult.TargetPoint = new Point(actionData.LocationX, actionData.LocationY);
                }
            }
        }

        public override string ToString()
        {
            return "アクションの対象になっているキャラクター";
        }


    }
}
