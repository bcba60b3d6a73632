/*
 * Trigger condition that matches a character by ID. Value is expanded through
 * TextUtility.ReplaceAllSpecialText against the current scenario's Id, then compared with both the
 * actor's Id and PrivateId. IsCounterTrigger, inherited from CharacterTriggerBase, inverts the
 * result, and ToString renders the condition as Japanese text.
 */
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.Trigger;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Data.Trigger
{
    [Header("キャラクターID")]
    [Description("キャラクターIDで判定します。")]
    [EditableControl(typeof(CharacterIdTriggerControl))]
    public class CharacterIdTrigger : CharacterTriggerBase
    {
        private string characterId;
        /// <summary>キャラクターIDを取得、設定します。</summary>
        [Description("条件とするキャラクターIDを指定します。")]
        [Header("キャラクターID")]
        [CommandControlMember(CommandControlMemberType.キャラクター)]
        public string Value
        {
            get { return characterId; }
            set { characterId = value; }
        }

        public override bool IsTriggered(ServiceReference1.Character actor, IActionData actionData = null)
        {
            var scenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            string id = TextUtility.ReplaceAllSpecialText(Value, UserDataManager.ScenarioData.Id);
            // Either identifier matching is enough. For example, a Value that expands to the
            // actor's PrivateId triggers even when the actor's Id differs.
            if (actor.Id == id || actor.PrivateId == id)
            {
                return !IsCounterTrigger;
            }
            return IsCounterTrigger;
        }

        public override string ToString()
        {
            return string.Format("キャラクターIDが{0}{1}場合", Value, getConnectString());
        }
    }
}
