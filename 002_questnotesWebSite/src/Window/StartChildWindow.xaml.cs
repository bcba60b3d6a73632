/*
 * Shows a start-up dialog and, when it closes with its start-up checkbox visible and checked,
 * saves "startCheck" as false in the application's isolated storage settings. This runs on every
 * close, not only after OK, and any exception during the save is swallowed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO.IsolatedStorage;

namespace questnotesWebSite.Window
{
    public partial class StartChildWindow : FloatableWindow
    {
        public StartChildWindow()
        {
            InitializeComponent();

            this.Closed += new EventHandler(StartChildWindow_Closed);
        }

        /// <summary>
        /// Lets the opener hide the checkbox, which also turns off saving the setting on close.
        /// </summary>
        public Visibility CheckBoxVisiblityStartUp
        {
            get
            {
                return startCheckbox.Visibility;
            }
            set
            {
                startCheckbox.Visibility = value;
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
        void StartChildWindow_Closed(object sender, EventArgs e)
        {
            try
            {
                if (CheckBoxVisiblityStartUp == Visibility.Visible)
                {
                    if (startCheckbox.IsChecked == true)
                    {
                        IsolatedStorageSettings.ApplicationSettings["startCheck"] = false;
                        IsolatedStorageSettings.ApplicationSettings.Save();

                    }


                }
            }
            catch { }
        }

    }
}
