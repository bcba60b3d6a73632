/*
 * Main menu bar of the site. Moving the selection to a menu entry pushes that entry's text to the
 * main view's help area. Clicking one of the first five entries opens its matching floating window
 * through WindowManager and shows the tutorial for that window. Entries are matched by reference
 * against coolMenu.Items positions 0 to 4, so the mapping from entry to window depends on the
 * order of the items in the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using SilverlightContrib.Controls;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls
{
    public partial class MainMenuControl : UserControl
    {
        public MainMenuControl()
        {
            InitializeComponent();
        }

        private void CoolMenu_MenuIndexChanged(object sender, SelectedMenuItemArgs e)
        {
            // The help text is the menu entry's own label.
            MainViewControl.SetHelpText(e.Item.Text);
        }

        private void CoolMenu_MenuItemClicked(object sender, SelectedMenuItemArgs e)
        {
            // The windows are taken from the main view control that MainPage holds, not created
            // here.
            var view = MainPage.GetMainViewControl();
            System.Windows.Controls.FloatableWindow win = null;
            // Each branch picks the window and shows the tutorial before the window is displayed;
            // an entry past index 4 matches no branch, so win stays null and nothing opens.
            if (e.Item == coolMenu.Items[0])
            {
                win = view.CharacterWindow;
                TutorialUtility.ShowTutorial("CharacterStatus");
            }
            else if (e.Item == coolMenu.Items[1])
            {
                win = view.ItemWindow;
                TutorialUtility.ShowTutorial("Item");
            }
            else if (e.Item == coolMenu.Items[2])
            {
                win = view.SkillWindow;
                TutorialUtility.ShowTutorial("Skill");
            }
            else if (e.Item == coolMenu.Items[3])  
            {
                win = view.CommunityWindow;
                TutorialUtility.ShowTutorial("CommunityBoard");
            }
            else if (e.Item == coolMenu.Items[4])
            {
                win = view.ConfigWindow;
                TutorialUtility.ShowTutorial("ConfigBasic");
            }
            if (win != null)
            {
                // The window is handed to WindowManager and centered both horizontally and
                // vertically.
                win = WindowManager.ChangeVisibleForStaticWindow(win, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
            }
        }
    }
}
