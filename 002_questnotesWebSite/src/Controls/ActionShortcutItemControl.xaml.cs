/*
 * A shortcut slot that holds at most one skill. Dropping a non-passive CharacterSkill replaces the
 * slot's content and stores the skill's Id in UserDataManager.ConfigData.ShortcutList at the
 * slot's number, and dragging the skill out clears both. A double-click or RunShortcut uses the
 * stored skill for the current character, hovering shows its help text, and a right click opens
 * its detail window. The isDoubleClicked flag is set by a double-click and cancels the next drag
 * start.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

using QuestNotesCommon.Message;

using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Extend;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Command;

namespace questnotesWebSite.Controls
{
    public partial class ActionShortcutItemControl : UserControl
    {
        /// <summary>
        /// Cleared on mouse leave, or once it has cancelled one drag start.
        /// </summary>
        bool isDoubleClicked = false;

        /// <summary>
        /// The slot number lives only in textBlockNumber's text, so the getter parses it back, and
        /// int.Parse throws if that text is not a whole number.
        /// </summary>
        public int ShortcutNumber
        {
            get
            {
                return int.Parse(textBlockNumber.Text);
            }
            set
            {
                textBlockNumber.Text = value.ToString();
            }
        }

        public ActionShortcutItemControl()
        {
            InitializeComponent();
        }

        private void LayoutRoot_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void listBoxDropTarget_ItemDragStarting(object sender, ItemDragEventArgs e)
        {
            if (isDoubleClicked)
            {
                e.Handled = true;
                e.Cancel = true;

                isDoubleClicked = false;
            }
        }

        private void listBoxDropTarget_ItemDragCompleted(object sender, ItemDragEventArgs e)
        {
            listBoxSkills.Items.Clear();

            // ShortcutNumber is the list index, so for slot 3 this empties ShortcutList[3].
            UserDataManager.ConfigData.ShortcutList[ShortcutNumber] = null;
        }

        private void listBoxDropTarget_Drop(object sender, Microsoft.Windows.DragEventArgs e)
        {
            CharacterSkill charaSkill = (DragDropManager.CurrentItem as CharacterSkill);

            if (charaSkill != null)
            {
                // A passive skill is ignored and the slot and config stay as they were, but the
                // drop is still marked handled.
                if (charaSkill.Skill.SkillTimingType != SkillTimingType.Passive)
                {
                    // Clearing before Add keeps a single skill in the slot, which every Items[0]
                    // read in this control relies on.
                    listBoxSkills.Items.Clear();
                    listBoxSkills.Items.Add(charaSkill);

                    UserDataManager.ConfigData.ShortcutList[ShortcutNumber] = charaSkill.Id;
                }
            }

            e.Handled = true;
        }

        private void listBoxDropTarget_ItemDroppedOnSource(object sender, Microsoft.Windows.DragEventArgs e)
        {

        }

        private void listBoxSkills_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (listBoxSkills.Items.Count != 0)
            {
                isDoubleClicked = true;

                CharacterSkill charaSkill = (listBoxSkills.Items[0] as CharacterSkill);
                charaSkill.UseSkill(UserDataManager.UsingCharacter.Id);
            }
        }

        private void listBoxSkills_MouseLeave(object sender, MouseEventArgs e)
        {
            isDoubleClicked = false;

            listBoxSkills.SelectedItem = null;
        }

        /// <summary>
        /// Uses the skill the same way a double-click does, and does nothing when the slot is
        /// empty.
        /// </summary>
        public void RunShortcut()
        {
            if (listBoxSkills.Items.Count != 0)
            {
                CharacterSkill charaSkill = (listBoxSkills.Items[0] as CharacterSkill);
                charaSkill.UseSkill(UserDataManager.UsingCharacter.Id);
            }
        }

        private void LayoutRoot_MouseEnter(object sender, MouseEventArgs e)
        {
            if (listBoxSkills.Items.Count != 0)
            {
                CharacterSkill charaSkill = (listBoxSkills.Items[0] as CharacterSkill);
                IDetailData idd = charaSkill;

                // Shows the name in brackets followed by the help text, e.g. a skill named Heal
                // gives "[Heal]" plus its help.
                MainViewControl.SetHelpText(string.Format("[{0}]{1}", idd.Name, idd.GetHelpText()));
            }
        }
        private void listBoxSkills_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // In Silverlight, handling the right-button press suppresses the built-in context menu
            // and lets MouseRightButtonUp reach the handler below.
            e.Handled = true;
        }

        private void listBoxSkills_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (listBoxSkills.Items.Count != 0)
            {
                CharacterSkill charaSkill = (listBoxSkills.Items[0] as CharacterSkill);
                IDetailData idd = charaSkill;
                DetailChildWindow.Show(idd);
            }
        }
    }
}
