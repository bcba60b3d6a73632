/*
 * Handles image load failures by showing an error dialog with OK and Cancel buttons, and reloads
 * the failed Image only when the user confirms.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using questnotesWebSite.Enums;
using questnotesWebSite.Window;

namespace questnotesWebSite.Utility
{
    public static class LoadErrorUtility
    {
        public static void ImageControlImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            var window = new NotifyChildWindow();
            window.NotifyType = NotifyChildWindowType.Error;
            // The reload runs in the Closed handler because ShowDialog returns without waiting for
            // the user's choice.
            window.Closed += (s, e2) =>
            {
                if (window.DialogResult == true)
                {
                    var image = sender as Image;
                    ImageSource source = image.Source;
                    // Clearing Source and then restoring the same source makes the Image start
                    // loading it again.
                    image.Source = null;
                    image.Source = source;
                }
            };
            window.ButtonType = NotifyChildWindowButton.OKCancel;
            window.MessageContent =
                    "ピクチャーファイルの読み込みに失敗しました。再読込しますか？";
            window.ShowDialog();
        }
    }
}
