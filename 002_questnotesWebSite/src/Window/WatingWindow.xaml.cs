/*
 * Waiting dialog with an optional cancel button; cancelling posts a chat notice, raises Cancel and
 * closes with a false result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Window
{
    public partial class WatingWindow : FloatableWindow
    {
        public WatingWindow()
        {
            InitializeComponent();
            // Places the window 300 units from the top of its canvas.
            Canvas.SetTop(this, 300);
        }

        public Visibility VisibleCancel
        {
            get { return this.CancelButton.Visibility; }
            set { this.CancelButton.Visibility = value; }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            //キャンセル
            MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, "キャンセルしました。", questnotesWebSite.Enums.SystemColors.System);
            // Subscribers hear Cancel before the dialog closes.
            OnCancel(e);

            this.DialogResult = false;
        }

        public event EventHandler Cancel;
        /// <summary>
        /// Passes the button's RoutedEventArgs on as the event's EventArgs.
        /// </summary>
        protected virtual void OnCancel(RoutedEventArgs e)
        {
            if (Cancel != null) Cancel(this, e);
        }
    }
}
