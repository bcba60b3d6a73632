/*
 * Implements an effect that starts the event of a board object. RunEffect only records an actual
 * value of 1, and the effect contributes empty text to descriptions and chains. ShowEffect runs
 * the event on the given target object. When none is given, it uses the object in
 * UserDataManager's control list whose location matches the effect's stored coordinates.
 */
using System.Collections.Generic;
using System.Linq;
using questnotesWebSite.Attribute;
using QuestNotesCommon.Attribute;
using System.Windows.Browser;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using System.Threading.Tasks;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Effect;
using System.Windows;

namespace questnotesWebSite.Effect
{
    [EditableControl(typeof(NoArgumentEffectControl))]
    [Header("イベント")]
    [Description("イベントを起こします。")]
    public class ActionEffect : EffectBase
    {
        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            return "";
        }

        public override string GetChainedText()
        {
            return "";
        }

        public override void RunEffect(Interface.IActionData currentData, ActionData actionData = null)
        {
            EffectData.ActualValue = 1;
        }

        public override System.Threading.Tasks.Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, Character targetCharacterData)
        {
            Character self = ServiceDataManager.GetCharacter(actionOwner);
            bool isSelfSelect = actionOwner == UserDataManager.UsingCharacter.Id;

            //イベント開始
            if (targetObject != null)
            {
                // Returns the task from RunEvent unchanged.
                return targetObject.RunEvent(actionOwner);
            }
            else
            {
                //指定したスロットにオブジェクトがない場合は再度実行する
                Point point = new Point(EffectData.LocationX, EffectData.LocationY);
                // Matches on exact Point equality, so the stored LocationX and LocationY must
                // equal the object's Location exactly.
                BoardObjectControl control = UserDataManager.ObjectDataControlList.Where(p=> p.Location == point).FirstOrDefault();
                if (control != null)
                {
                    return control.RunEvent(actionOwner);
                }
                else
                {
                    // When no object sits at that location, a null task is returned rather than a
                    // completed one.
                    return null;
                }
            }
        }
    }
}
