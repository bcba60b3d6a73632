/*
 * Routes a pressed key to the application's shortcuts and reaches each target through
 * MainPage.GetMainViewControl(). RunShortcut tries Alt and Escape user shortcuts first, then
 * Ctrl+number skill shortcuts. Last, and only while the master menu is visible, it tries Ctrl+S to
 * save. Each group checks the modifiers on its own, so a single press is offered to every group.
 */
using System.Windows.Input;
using questnotesWebSite.Manager;
using System.Windows.Controls;
using System.Windows;
using questnotesWebSite.Window;
using System.Windows.Controls.Primitives;

namespace questnotesWebSite.Utility
{
    public class KeyboradShortcutUtility
    {
        public static void RunShortcut(Key key)
        {
            runUserShortcut(key);
            runSkillShortcut(key);

            if (MainPage.GetMainViewControl().masterMenu.Visibility == Visibility.Visible)
            {
                runMasterShortcut(key);
            }
        }

        private static void runSkillShortcut(Key key)
        {
            // Bitwise test, so Ctrl still matches with other modifiers held, unlike the exact
            // match in runMasterShortcut.
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                // A result of -1 means the key gives no number; any other value is passed on as
                // the shortcut number.
                int num = KeyboardUtility.GetNumber(key);
                if (num != -1)
                {
                    MainPage.GetMainViewControl().actionShortcutControl1.RunShortcut(num);
                }
            }

        }

        private static void runMasterShortcut(Key key)
        {
            // Exact equality: Ctrl+Shift+S, for example, doesn't save.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                if (key == Key.S)
                {
                    MainPage.GetMainViewControl().masterMenu.SaveData();
                }
            }
        }

        private static void runUserShortcut(Key key)
        {
            // Escape needs no modifier and opens the system window centered, even when Alt is also
            // held.
            if (key == Key.Escape)
            {
                WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().SystemWindow, WindowPositionHorizontal.Center, WindowPositionVertical.Center);  
            }

            // The first chain handles P, U, I, O and Enter; the second chain below toggles a
            // window for A, S, D, F or G.
            if ((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
            {
                if (key == Key.P)
                {
                    WindowManager.CloseAllWindow();
                }
                else if (key == Key.U)
                {
                    MainPage.GetMainViewControl().utilityButtonMenu.ActivateBoard();
                }
                else if (key == Key.I)
                {
                    // IsChecked is a nullable bool, so a null value stays null after negation.
                    MainPage.GetMainViewControl().utilityButtonMenu.buttonFocus.IsChecked = !MainPage.GetMainViewControl().utilityButtonMenu.buttonFocus.IsChecked;
                }
                else if (key == Key.O) //navigate
                {
                    NavigateWindow window = new NavigateWindow();
                    WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
                }else  if (key == Key.Enter)
                {
                    // Enter moves focus to the chat input only while the chat window is shown.
                    if (MainPage.GetMainViewControl().ChatChildWindow.Visibility == Visibility.Visible)
                    {
                        MainPage.GetMainViewControl().ChatChildWindow.textBoxContent.Focus();
                    }
                }



                System.Windows.Controls.FloatableWindow window2 = null;
                if (key == Key.A) 
                {
                    window2 = MainPage.GetMainViewControl().CharacterWindow;
                    // The character, item and skill windows are refreshed before the toggle, even
                    // when this press will hide them.
                    MainPage.GetMainViewControl().CharacterWindow.Refresh();
                }
                else if (key == Key.S)
                {
                    window2 = MainPage.GetMainViewControl().ItemWindow;
                    MainPage.GetMainViewControl().ItemWindow.Refresh();
                }
                else if (key == Key.D)
                {
                    window2 = MainPage.GetMainViewControl().SkillWindow;
                    MainPage.GetMainViewControl().SkillWindow.Refresh();
                }
                else if (key == Key.F)
                {
                    window2 = MainPage.GetMainViewControl().CommunityWindow;
                }
                else if (key == Key.G)
                {
                    window2 = MainPage.GetMainViewControl().ConfigWindow;
                }

                if (window2 != null)
                {
                    // Only Collapsed counts as hidden. Showing a window clears its minimized flag
                    // and brings it to the front; otherwise the window is collapsed.
                    if (window2.Visibility == Visibility.Collapsed)
                    {
                        window2.IsMinimazed = false;
                        window2.Visibility = Visibility.Visible;
                        window2.BringToFront(true);
                    }
                    else
                    {
                        window2.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }
    }
}
