/*
 * Implements the /clearbackground chat command, which collapses the background image, the
 * background paper and the logo on the main view, but only for administrator users.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
namespace questnotesWebSite.Data.ScriptCommand
{
    public class ClearBackgroundScriptCommand : ScriptCommandBase
    {
        public override string ToString()
        {
            return "/clearbackground";
        }

        public override void Invoke(string text)
        {
            // For any other user type the command does nothing and posts no message.
            if (UserDataManager.User.UserType == UserType.Administrator)
            {
                var control = MainPage.GetMainViewControl();
                control.imageBackground.Visibility = Visibility.Collapsed;
                control.imageBackgroundPaper.Visibility = Visibility.Collapsed;
                control.imageLogo.Visibility = Visibility.Collapsed;
            }
        }
    }
}
