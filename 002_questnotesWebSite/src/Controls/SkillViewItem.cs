/*
 * Wraps a new SkillViewControl filled from either a Skill or a CharacterSkill.
 */
using questnotesWebSite.ServiceReference1;
using System.Windows.Controls;

namespace questnotesWebSite.Controls
{
    public class SkillViewItem 
    {
        private SkillViewControl skillViewControl;

        public SkillViewControl SkillViewControl
        {
            get { return skillViewControl; }
            set { skillViewControl = value; }
        }

        public SkillViewItem(Skill skill)
        {
            this.SkillViewControl = new SkillViewControl();
            this.SkillViewControl.Skill = skill;
        }

        /// <summary>
        /// Unlike the Skill form, this one also copies the character's skill Level onto the
        /// control.
        /// </summary>
        public SkillViewItem(CharacterSkill skill)
        {
            this.SkillViewControl = new SkillViewControl();
            this.SkillViewControl.Level = skill.Level;
            this.SkillViewControl.CharacterSkill = skill;
        }
    }
}
