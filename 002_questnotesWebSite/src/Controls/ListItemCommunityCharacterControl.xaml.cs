/*
 * Shows one character as a list entry whose layout depends on ViewType. Mini is a compact row,
 * Friend a slightly larger row, and Check adds the character's status and skill bonuses. The
 * character is held as the DataContext, so XAML bindings and code read the same object. Refresh
 * runs on Loaded and can be called again after ViewType, Status, SkillId or the character change.
 * Right-clicking opens a player or non-player context menu, and left-clicking the name passes the
 * character as a target while a target-select mode is active.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using questnotesWebSite.Menu;
using questnotesWebSite.Utility;
using QuestNotesCommon.Enums;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls
{
    public partial class ListItemCommunityCharacterControl : UserControl
    {
        /// <summary>
        /// Setting the character rebinds the XAML through DataContext; the getter returns null when
        /// the context is not a Character.
        /// </summary>
        public Character Character
        {
            get
            {
                return this.DataContext as Character;
            }
            set
            {
                this.DataContext = value;
            }
        }
        /// <summary>
        /// Picks the layout Refresh applies; the constructor sets Mini.
        /// </summary>
        public ViewType ViewType
        {
            get;
            set;
        }
        /// <summary>
        /// Status and SkillId are read only by the Check layout, to choose which status bonus and
        /// which skill bonus to show.
        /// </summary>
        public Statuses Status
        {
            get;
            set;
        }
        public String SkillId
        {
            get;
            set;
        }
        /// <summary>
        /// Refresh sets this to the matching skill's level in Check view; in every other case it
        /// keeps its current value, 0 unless set earlier.
        /// </summary>
        public int SkillLevel
        {
            get;
            set;
        }
        public ListItemCommunityCharacterControl()
        {
            InitializeComponent();

            this.ViewType = ViewType.Mini;

            this.Loaded += new RoutedEventHandler(CharacterTagControl_Loaded);
            this.MouseEnter += new MouseEventHandler(ListItemCommunityCharacterControl_MouseEnter);
            this.MouseRightButtonUp += new MouseButtonEventHandler(ListItemCommunityCharacterControl_MouseRightButtonUp);
            this.SkillLevel = 0;
        }

        void ListItemCommunityCharacterControl_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Marks the right click as handled so parent elements do not also react to it.
            e.Handled = true;
            Point p = InputUtility.GetMousePoint();
            if (this.Character.IsPlayerCharacter)
            {
                CharacterContextMenu.Open(p, this.Character);
            }
            else
            {
                NonPlayerCharacterContextMenu.Open(p, this.Character);
            }
        }

        void ListItemCommunityCharacterControl_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText("右クリックでキャラクターメニューを表示できます。");
        }

        public void Refresh()
        {
            // Without a character nothing changes; ViewType values other than Mini, Check and
            // Friend get only the login styling.
            if (Character != null)
            {
                this.UpdateCharacter();

                if (this.ViewType == questnotesWebSite.Controls.ViewType.Mini)
                {
                    this.Height = 20;
                    this.imageCharacter.Width = 16;
                    this.imageCharacter.Height = 16;
                    this.stackPanelText.Margin = new Thickness(20, 0, 0, 0);
                    this.imageCharacter.Margin = new Thickness(0, 0, 0, 0);
                    this.textBlockChat.Visibility = Visibility.Collapsed;
                    this.rectangleChat.Visibility = Visibility.Collapsed;
                    this.textBlockName.FontWeight = new FontWeight();
                }

                if (this.ViewType == questnotesWebSite.Controls.ViewType.Check)
                {
                    this.textBlockCheckBonus.Text = "判定値：3d";
                    this.textBlockCheckBonus.Visibility = Visibility.Visible;
                    this.textBlockStatus.Visibility = Visibility.Visible;
                    // The status editor stays collapsed in both branches; it is filled only so the
                    // bonus can be computed from its Value and ValueRevision.
                    this.creatingStatusEditControl1.Visibility = Visibility.Collapsed;
                    this.creatingStatusEditControl1.DataContext = Character;
                    this.creatingStatusEditControl1.StatusType = this.Status;
                    this.creatingStatusEditControl1.VisibleUp = Visibility.Collapsed;
                    this.creatingStatusEditControl1.VisibleDown = Visibility.Collapsed;
                    this.creatingStatusEditControl1.Refresh();
                    if (this.Status == Statuses.None)
                    {
                        this.creatingStatusEditControl1.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        // The bonus is (Value + ValueRevision - 10) / 3 in integer division,
                        // truncated toward zero. Value 14 with ValueRevision 2 gives 6 / 3 = 2,
                        // and 11 with 0 gives 1 / 3 = 0. With Status None the status block is
                        // shown but its text is not set here.
                        this.textBlockStatus.Text = string.Format("ステータスボーナス:+{0}", (this.creatingStatusEditControl1.Value + this.creatingStatusEditControl1.ValueRevision - 10) / 3);
                    }

                    // The first skill whose Id equals SkillId supplies the dice bonus; without a
                    // match the skill text stays hidden and SkillLevel keeps its value.
                    CharacterSkill cs = Character.CharacterBase.CharacterSkill.Where(p => p.Skill.Id == SkillId).FirstOrDefault();
                    if (cs != null)
                    {
                        this.textBlockSkill.Visibility = Visibility.Visible;
                        this.textBlockSkill.Text = string.Format("スキルボーナス：+{0}d", cs.Level);
                        SkillLevel = cs.Level;
                    }
                }

                if (this.ViewType == questnotesWebSite.Controls.ViewType.Friend)
                {
                    this.Width = 100;
                    this.Height = 20;
                    this.imageCharacter.Width = 32;
                    this.imageCharacter.Height = 32;
                    this.stackPanelText.Margin = new Thickness(40, 0, 0, 0);
                    this.imageCharacter.Margin = new Thickness(0, 0, 0, 0);
                    this.textBlockChat.Visibility = Visibility.Collapsed;
                    this.rectangleChat.Visibility = Visibility.Collapsed;
                    this.textBlockName.FontWeight = new FontWeight();
                    this.textBlockChat.Text = this.Character.CharacterBase.Message;
                }
            }
        }

        void CharacterTagControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.Refresh();
        }

        public void UpdateCharacter()
        {
            // Non-player characters and logged-in players are drawn fully opaque in black, and an
            // offline player is drawn half transparent in gray. An explicit TextForeground
            // suppresses the color change but not the opacity.
            if (Character.IsLogin || !Character.IsPlayerCharacter)
            {
                this.imageCharacter.Opacity = 1;
                if (this.TextForeground == null)
                {
                    this.textBlockName.Foreground = new SolidColorBrush(Colors.Black);
                }
            }
            else
            {
                // ログインしていなかったら
                this.imageCharacter.Opacity = 0.5;
                if (this.TextForeground == null)
                {
                    this.textBlockName.Foreground = new SolidColorBrush(Colors.Gray);
                }
            }
        }
        Brush textForeground;
        /// <summary>
        /// Setting this recolors the name at once and stops UpdateCharacter from choosing black or
        /// gray. Setting it back to null re-enables that, though the current color stays until the
        /// next UpdateCharacter.
        /// </summary>
        public Brush TextForeground 
        {
            get
            {
                return this.textForeground;
            }
            set
            {
                this.textBlockName.Foreground = value;
                this.textForeground = value;
            }
        }

        private void textBlockName_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click on the name picks this character only in the two target-select modes; it
            // passes the character's Id with a default Point.
            if (Manager.UserDataManager.Mode == questnotesWebSite.Enums.ModeType.ActiveSelectTarget
                || Manager.UserDataManager.Mode == questnotesWebSite.Enums.ModeType.NormalSelectTarget)
            {
                questnotesWebSite.Utility.ActionUtility.SelectedTarget(this.Character.Id, new Point());
            }
        }
    }
}
