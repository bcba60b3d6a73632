/*
 * Reactions an AI action can produce, each of which turns itself into the ReactionData used to run
 * a battle action. The base method fills in the ids and the optional target; each subclass calls
 * it and then sets the reaction type. The XmlInclude attributes let XmlSerializer write and read
 * both subclasses through the abstract base.
 */
using System;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Enums;
using System.Xml.Serialization;
using System.Windows;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Data.AI
{
    /// <summary>
    /// AI_Actionから行われる行動。
    /// </summary>
    [XmlInclude(typeof(SkillAIReaction))]
    [XmlInclude(typeof(DefaultAIReaction))]
    public abstract class AIReactionBase : IAIReaction
    {
        /// <summary>
        /// 戦闘で実行するためのデータを取得する。
        /// </summary>
        /// <param name="character"></param>
        /// <param name="targetCharacter"></param>
        /// <param name="targetPoint"></param>
        /// <param name="actionId"></param>
        /// <returns></returns>
        public virtual ReactionData GetReactionData(Character character , Character targetCharacter ,  Point? targetPoint,string actionId)
        {
            var data = new ReactionData();
            data.ActionId = actionId;
            // The character is dereferenced, so it must be non-null. The target character and the
            // target point are optional and stay unset when absent.
            data.CharacterId = character.Id;
            if (targetCharacter != null)
            {
                data.TargetCharacterId = targetCharacter.Id;
            }
            if (targetPoint != null)
            {
                // Point coordinates are doubles and the int cast truncates toward zero, so 3.9
                // becomes 3 and -0.5 becomes 0.
                data.LocationX = (int)targetPoint.Value.X;
                data.LocationY = (int)targetPoint.Value.Y;
            }
            return data;
        }
    }

    /// <summary>
    /// ゲッターで行動を取得するリアクション
    /// </summary>
    public class DefaultAIReaction : AIReactionBase
    {
        public ReactionType Type { get; set; }

        public override ReactionData GetReactionData(Character character, Character targetCharacter, Point? targetPoint, string actionId)
        {
            var data = base.GetReactionData(character, targetCharacter, targetPoint,actionId);
            // The reaction kind comes from the configured Type, and no skill id is set.
            data.ReactionType = Type;
            return data;
        }

        public override string ToString()
        {
            return Type.ToString();
        }
    }
    public class SkillAIReaction : AIReactionBase
    {
        public string SkillId { get; set; }

        public override ReactionData GetReactionData(Character character, Character targetCharacter, Point? targetPoint, string actionId)
        {
            var data = base.GetReactionData(character, targetCharacter, targetPoint, actionId);
            // A skill reaction always uses ReactionType.Skill and carries SkillId as
            // EffectableDataId.
            data.ReactionType = ReactionType.Skill;
            data.EffectableDataId = this.SkillId;
            return data;
        }
        public override string ToString()
        {
            return "スキル id:" + SkillId;
        }
    }
}
