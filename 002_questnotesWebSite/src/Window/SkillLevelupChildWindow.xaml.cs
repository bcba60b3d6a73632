/*
 * Dialog for choosing how a skill levels up. On load it fills comboBoxType with the choices
 * allowed at the skill's current level, and OK sends the chosen type for the skill's Id to the
 * service on a worker. CharacterSkill must be set before the window loads, because the Loaded
 * handler reads it.
 */
using System.Windows;
using System.Windows.Controls;

using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Window
{
    public partial class SkillLevelupChildWindow : FloatableWindowKeyboradControl
    {
        public CharacterSkill CharacterSkill { get; set; }

        public SkillLevelupChildWindow()
        {
            InitializeComponent();

            Canvas.SetTop(this, 250);
            Canvas.SetLeft(this, 300);

            Loaded += SkillLevelupChildWindow_Loaded;
        }

        void SkillLevelupChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // One level below MaxLevel, the choices are ValueDice and HitDice, plus each of SP,
            // AP, Wait and Delay whose value is above zero, plus Range when IsRangeFixed is set.
            // At any other level the choices are only Value and Hit. For example, MaxLevel 5 at
            // Level 4 gives the first set, and Level 2 gives Value and Hit.
            if(CharacterSkill.Level == CharacterSkill.Skill.MaxLevel - 1)
            {
                comboBoxType.Items.Add(SkillLevelupType.ValueDice);
                comboBoxType.Items.Add(SkillLevelupType.HitDice);

                if (CharacterSkill.Skill.SP > 0)
                {
                    comboBoxType.Items.Add(SkillLevelupType.SP);
                }

                if (CharacterSkill.Skill.AP > 0)
                {
                    comboBoxType.Items.Add(SkillLevelupType.AP);
                }

                if (CharacterSkill.Skill.Wait > 0)
                {
                    comboBoxType.Items.Add(SkillLevelupType.Wait);
                }

                if (CharacterSkill.Skill.Delay > 0)
                {
                    comboBoxType.Items.Add(SkillLevelupType.Delay);
                }

                if (CharacterSkill.Skill.IsRangeFixed)
                {
                    comboBoxType.Items.Add(SkillLevelupType.Range);
                }
            }
            else
            {
                comboBoxType.Items.Add(SkillLevelupType.Value);
                comboBoxType.Items.Add(SkillLevelupType.Hit);                
            }

            // Both branches add at least two entries, so index 0 always exists and OK reads a
            // non-null SelectedValue.
            comboBoxType.SelectedIndex = 0;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // The Id sent is the skill definition's Id, not the CharacterSkill's.
            var id = CharacterSkill.Skill.Id;
            var type = (SkillLevelupType)comboBoxType.SelectedValue;

            // The call is started on a worker, and the dialog closes with true straight away
            // without waiting for its result.
            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.CharacterSkillLevelUpAsync(UserDataManager.UserToken,
                   id, type);
            });

            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
