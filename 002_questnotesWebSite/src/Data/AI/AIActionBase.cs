/*
 * Abstract base for AI actions. It turns an acting character, an optional target character and an
 * optional target point into an ActionData request that subclasses then extend. The XmlInclude
 * list lets XML serialization handle the three subclasses when they are typed as this base.
 */
namespace questnotesWebSite.Data.AI
{
    using QuestNotesCommon.Interface;
    using QuestNotesCommon.Model;
    using questnotesWebSite;
    using questnotesWebSite.Controls;
    using questnotesWebSite.ServiceReference1;
    using System.Windows;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    [XmlInclude(typeof(SkillAIAction)), XmlInclude(typeof(ItemAIAction)), XmlInclude(typeof(DefaultAIAction))]
    public abstract class AIActionBase : IAIAction
    {
        protected AIActionBase()
        {
        }

        /// <summary>
        /// The acting character is required because its Id is always read. Absent targets leave
        /// their fields at the ActionData defaults.
        /// </summary>
        public virtual ActionData GetActionData(Character character, Character targetCharacter, Point? targetPoint)
        {
            ActionData data = new ActionData();
            data.CharacterId = character.Id;
            if (targetCharacter != null)
            {
                data.TargetCharacterId = targetCharacter.Id;
            }
            if (targetPoint != null)
            {
                // The int cast drops the fraction toward zero: the point (12.8, -3.6) gives
                // LocationX 12 and LocationY -3.
                data.LocationX = (int) targetPoint.Value.X;
                data.LocationY = (int) targetPoint.Value.Y;
            }
            return data;
        }
    }
}
