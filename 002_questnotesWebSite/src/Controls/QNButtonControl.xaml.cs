/*
 * Code-behind for a button made of an image and a text block. Image load failures go to a shared
 * error handler. Leaving the button with the mouse sets the text back to white. Opening the image
 * stops the loading indicator.
 */
using System;
using System.Data.Services.Client;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using System.Windows.Interactivity;
using questnotesWebSite;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using AudioPlayer;

namespace questnotesWebSite.Controls
{
    public partial class QNButtonControl : UserControl
    {
        public QNButtonControl()
        {
            InitializeComponent();
            // Routes image load failures to the shared LoadErrorUtility handler.
            imageContent.ImageFailed += new EventHandler<System.Windows.ExceptionRoutedEventArgs>(LoadErrorUtility.ImageControlImageFailed);
        }

        private void buttonBase_MouseLeave(object sender, MouseEventArgs e)
        {
            // Resets the text color to white when the mouse leaves.
            textBlockContent.Foreground = new SolidColorBrush(Colors.White);
        }

        private void imageContent_ImageOpened(object sender, RoutedEventArgs e)
        {
            // Stops the loading indicator once the image has loaded.
            loadingControl1.Stop();
        }

    }
}
