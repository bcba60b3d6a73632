/*
 * Shows one text message at a time in a popup it creates itself, with an optional cancel button
 * and an optional auto-close after a delay. Each ShowMessage stores a new GUID in messageGuild, so
 * a delayed close started for an earlier message is ignored once a newer one is shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;
using System.Windows.Controls.Primitives;
using System.Threading.Tasks;
using System.Threading;

namespace questnotesWebSite.Controls
{
    public partial class SystemMessageControl : UserControl
    {
        public Popup ParentPopup { get; set; }
        private string messageGuild;

        /// <summary>
        /// Cancel action of the current message. It stays set after the popup closes, but
        /// ShowMessage only calls it while the popup is open.
        /// </summary>
        private Action cancelAction;

        public SystemMessageControl()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(SystemMessageControl_Loaded);

             // Places itself at left 300, top 80 on a Canvas inside its own Popup, which stays
             // closed until ShowMessage.
             Canvas.SetTop(this, 80);
             Canvas.SetLeft(this, 300);
            ParentPopup = new Popup();
            ParentPopup.Child = new Canvas();
            (ParentPopup.Child as Panel).Children.Add(this);
            
            ParentPopup.IsOpen = false;
        }

        void SystemMessageControl_Loaded(object sender, RoutedEventArgs e)
        {
            rectangle1.Height = textBlockHelp.ActualHeight;
        }

        public void ShowMessage(string text, int duration = 0, Action action = null)
        {
            // Showing a message over an open one first runs the open message's cancel action, as
            // if it had been cancelled.
            if (ParentPopup.IsOpen)
            {
                if (cancelAction != null)
                {
                    cancelAction();
                }
            }

            messageGuild = Guid.NewGuid().ToString();
            textBlockHelp.Text = text;
            ParentPopup.IsOpen = true;
            cancelAction = action;

            if (action != null)
            {
                buttonCancel.Visibility = Visibility.Visible;
            }
            else
            {
                buttonCancel.Visibility = Visibility.Collapsed;
            }

            // A duration of 0 leaves the message open until it is closed; any other value is
            // milliseconds passed to Thread.Sleep.
            if (duration != 0)
            {
                CloseAwait(duration, messageGuild);
            }
        }

        private async void CloseAwait(int duration, string guid)
        {
            await Task.Factory.StartNew(() => Thread.Sleep(duration));
            
            if (guid == messageGuild)
            {
                CloseMessage();
            }
        }

        public void CloseMessage()
        {
            ParentPopup.IsOpen = false;
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // The popup is closed before the action runs.
            CloseMessage();
            if (cancelAction != null)
            {
                cancelAction();
            }
        }
    }
}
