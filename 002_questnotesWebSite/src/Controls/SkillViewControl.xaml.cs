/*
 * Displays a skill's name, thumbnail and level, with a level-up button. Setting CharacterSkill
 * forwards its Skill to the Skill setter, which refreshes the name and image. The Level setter
 * refreshes the level text. A right-click opens a detail window for the current Skill, and the
 * button raises ClickLevelUp for the owner to handle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls
{
    /// <summary>
    /// スキルの名前とレベルを表示し、レベルアップボタンを持つ
    /// </summary>
    public partial class SkillViewControl : UserControl
    {
        public event EventHandler ClickLevelUp;

        private Skill skill;
        private CharacterSkill characterSkill;
        private int level;

        public Skill Skill
        {
            get { return skill; }
            set
            {
                skill = value;
                // A null skill clears the name and thumbnail instead of throwing.
                textBlockName.Text = value == null ? "" : value.Name;
                // The thumbnail is cleared when either the skill or its ThumbnailImageUri is null.
                imageThumbnail.Source = value == null || value.ThumbnailImageUri == null ? null : new BitmapImage(value.ThumbnailImageUri);
            }
        }

        /// <summary>
        /// キャラクターのスキル。設定するとそのスキルも表示する
        /// </summary>
        public CharacterSkill CharacterSkill
        {
            get { return characterSkill; }
            set
            {
                characterSkill = value;
                // Assigning null stores null but keeps the previously shown skill on screen.
                if (value != null)
                {
                    Skill = value.Skill;
                }
            }
        }

        public int Level
        {
            get { return level; }
            set
            {
                level = value;
                // The text is "Lv" plus the number, so Level 3 shows "Lv3".
                textBlockLevel.Text = "Lv" + value;
            }
        }

        public bool IsEnableLevelUp
        {
            get { return buttonLevelUp.IsEnabled; }
            set { buttonLevelUp.IsEnabled = value; }
        }

        public Visibility VisiblityLevelUpButton
        {
            get { return buttonLevelUp.Visibility; }
            set { buttonLevelUp.Visibility = value; }
        }

        public Visibility VisiblityThumbnail
        {
            get { return imageThumbnail.Visibility; }
            set { imageThumbnail.Visibility = value; }
        }

        public SkillViewControl()
        {
            InitializeComponent();
            // Going through the setter makes the text read "Lv0" before any level is assigned.
            Level = 0;
            this.MouseRightButtonUp += new MouseButtonEventHandler(SkillViewControl_MouseRightButtonUp);
        }

        void SkillViewControl_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Passes the current Skill, which is null if neither Skill nor CharacterSkill has been
            // set.
            var detailWindow = new DetailChildWindow(this.Skill);
            questnotesWebSite.Manager.WindowManager.ShowFloatableWindowForDetail(detailWindow);
        }

        private void buttonLevelUp_Click(object sender, RoutedEventArgs e)
        {
            if (ClickLevelUp != null)
            {
                ClickLevelUp(this, EventArgs.Empty);
            }
        }
    }
}
