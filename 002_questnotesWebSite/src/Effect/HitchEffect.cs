/*
 * Value effect whose display step calls Hitch on a target's board object. RunEffect stores the
 * result of GetEffectValue in EffectData.ActualValue, and ShowEffect later passes that amount,
 * together with the action owner, to Hitch. ToString builds the Japanese sentence, ending in a
 * connective form when isContinue is set.
 */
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
    [Header("ヒッチ")]
    [Description("対象を引き寄せます。")]
    [EditableControl(typeof(ValueEffectControl))]
    public class HitchEffect : ValueEffectBase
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

            return string.Format("{0}{1}ヒッチ{2}", status, valueString, result);
        }

        public override void RunEffect(IActionData currentData, ActionData action = null)
        {
            EffectData.ActualValue = GetEffectValue(currentData);
        }

        public override System.Threading.Tasks.Task<bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, ServiceReference1.Character targetCharacterData)
        {
            // The board object is looked up by EffectData.TargetCharacterId and is not taken from
            // the targetObject parameter.
            BoardObjectControl boardObject = UserDataManager.GetBoardObject(EffectData.TargetCharacterId);
            if (boardObject != null)
            {
                return boardObject.Hitch(actionOwner, EffectData.ActualValue);
            }
            // Returns null when no board object exists for that ID, so callers must allow for a
            // null task.
            return null;
        }
    }
}
