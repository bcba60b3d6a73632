/*
 * Decides whether the active character may learn a skill by deserializing the skill's stored
 * inherit conditions and checking each against the character's learned skills.
 */
using System.Collections.Generic;
using System.Linq;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// スキルの継承条件(Skill.Inherit に保存された SkillInheritData の一覧)の判定
    /// </summary>
    public static class SkillInheritCheckUtility
    {
        /// <summary>
        /// 使用中のキャラクターが全ての条件を満たせば true。条件のスキルを指定レベル以上で習得していること、
        /// IsReversed の条件は習得していないこと。
        /// </summary>
        public static bool CanMasterSkill(Skill skill)
        {
            // No stored conditions, or a string that deserializes to null, means the skill has no
            // prerequisite.
            if (string.IsNullOrEmpty(skill.Inherit))
            {
                return true;
            }
            var inherits = QuestNotesCommon.Utility.SerializeUtility.Deserialize<List<Data.SkillInheritData>>(skill.Inherit);
            if (inherits == null)
            {
                return true;
            }
            var characterSkills = UserDataManager.UsingCharacter.CharacterBase.CharacterSkill;
            foreach (var inherit in inherits)
            {
                // A condition is met when a learned skill has the same Id at the required level or
                // higher.
                var mastered = characterSkills.Any(p => p.Skill.Id == inherit.SkillId && p.Level >= inherit.Level);
                // Not mastered fails a normal condition, and mastered fails an IsReversed one.
                // Example: IsReversed true, required level 1, skill held at level 3, so true ==
                // true and false is returned.
                if (mastered == inherit.IsReversed)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
