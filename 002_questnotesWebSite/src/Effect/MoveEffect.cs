/*
 * Value effect that moves the acting character on the board. RunEffect records the move amount in
 * EffectData.ActualValue. If the acting character has the Move condition, it also sets the
 * action's HitResult to No. ShowEffect then calls MoveBy on the actionOwner's board object,
 * passing that amount and a point built from EffectData.LocationX and LocationY.
 */
using System;
using System.Collections.Generic;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Effect;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Effect
{
    [Header("移動")]
    [EditableControl(typeof(ValueEffectControl))]
    [Description("対象を移動させます。")]
    public class MoveEffect : ValueEffectBase
    {
        public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
        {
            string status = GetStatusText();
            string valueString = GetValueString(support);

            string result = "する。";
            if (isContinue)
            {
                result = "し、";
            }

            return string.Format("{0}{1}移動{2}", status, valueString, result);
        }

        public override void RunEffect(IActionData currentData, ActionData action = null)
        {
            EffectData.ActualValue = GetEffectValue(currentData);
            // The character checked is the one named by currentData.CharacterId, not the effect's
            // target.
            var character = ServiceDataManager.GetCharacter(currentData.CharacterId);
            if (character.HasCondition(Enums.ConditionType.Move))
            {
                action.HitResult = QuestNotesCommon.Action.HitResult.No;
            }
        }

        public override System.Threading.Tasks.Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, ServiceReference1.Character targetCharacterData)
        {
            // Looked up by actionOwner rather than by the target ID. When no board object is
            // found, the method returns a null task.
            BoardObjectControl boardObject = UserDataManager.GetBoardObject(actionOwner);
            if (boardObject != null)
            {
                return boardObject.MoveBy(EffectData.ActualValue, new System.Windows.Point(EffectData.LocationX, EffectData.LocationY));
            }
            return null;
        }
    }
}
