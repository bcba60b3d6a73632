/*
 * AI action that uses an item. It marks the base ActionData as an Item action and names ItemId as
 * the effectable data.
 */
namespace questnotesWebSite.Data.AI
{
    using QuestNotesCommon.Interface;
    using questnotesWebSite;
    using questnotesWebSite.ServiceReference1;
    using System.Windows;

    public class ItemAIAction : AIActionBase
    {
        private string itemId;

        public string ItemId
        {
            get
            {
                return this.itemId;
            }
            set
            {
                this.itemId = value;
            }
        }

        public override ActionData GetActionData(Character character, Character targetCharacter, Point? targetPoint)
        {
            ActionData actionData = base.GetActionData(character, targetCharacter, targetPoint);
            // ItemId is passed through unchecked, so a null id reaches the request as null.
            actionData.EffectableDataId = this.ItemId;
            actionData.ActionType = ActionType.Item;
            return actionData;
        }
    }
}
