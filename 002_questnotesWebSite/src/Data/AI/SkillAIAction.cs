/*
 * AI action that uses a skill. It is built like the item action but tagged ActionType.Skill, with
 * SkillId as the effectable data id.
 */
namespace questnotesWebSite.Data.AI
{
    using QuestNotesCommon.Interface;
    using QuestNotesCommon.Model;
    using questnotesWebSite;
    using questnotesWebSite.ServiceReference1;
    using System.Windows;

    public class SkillAIAction : AIActionBase
    {
        private string skillId;

        public string SkillId
        {
            get
            {
                return this.skillId;
            }
            set
            {
                this.skillId = value;
            }
        }

        public override ActionData GetActionData(Character character, Character targetCharacter, Point? targetPoint)
        {
            ActionData actionData = base.GetActionData(character, targetCharacter, targetPoint);
            actionData.EffectableDataId = this.SkillId;
            actionData.ActionType = ActionType.Skill;
            return actionData;
        }

        public override string ToString()
        {
            // Fixed prefix followed by the id. A null SkillId gives only the prefix, because
            // string concatenation treats null as empty.
            return ("スキル id:" + this.SkillId);
        }
    }
}
