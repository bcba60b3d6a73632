/*
 * AI action that carries a chosen ActionType directly instead of naming a skill or an item.
 */
namespace questnotesWebSite.Data.AI
{
    using QuestNotesCommon.Interface;
    using QuestNotesCommon.Model;
    using questnotesWebSite;
    using questnotesWebSite.Controls;
    using questnotesWebSite.ServiceReference1;
    using System;
    using System.Windows;

    public class DefaultAIAction : AIActionBase
    {
        private ActionType actionType;

        public ActionType Type
        {
            get
            {
                return this.actionType;
            }
            set
            {
                this.actionType = value;
            }
        }

        /// <summary>
        /// Builds the base ActionData first and then sets the stored type on it. EffectableDataId
        /// stays as the base left it.
        /// </summary>
        public override ActionData GetActionData(Character character, Character targetCharacter, Point? targetPoint)
        {
            ActionData actionData = base.GetActionData(character, targetCharacter, targetPoint);
            actionData.ActionType = this.actionType;
            return actionData;
        }

        /// <summary>
        /// Display text is just the enum name of Type.
        /// </summary>
        public override string ToString()
        {
            return this.Type.ToString();
        }
    }
}
