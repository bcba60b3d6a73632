/*
 * Shows one line of help text that scrolls when it is too wide. SetText puts the text into two
 * text blocks and lays them out to measure their width. Text at least 480 wide sets up two
 * animations and starts the storyboard after a one-second delay on a BackgroundWorker. A new
 * SetText cancels a pending delay, so only the latest text starts scrolling. The minimize button
 * switches the control between widths 20 and 500.
 */
using System;
using System.Data.Services.Client;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using System.Windows.Interactivity;
using System.ComponentModel;

namespace questnotesWebSite.Controls
{
    public partial class HelpTextControl : UserControl
    {
        /// <summary>
        /// Holds the worker for the delay still pending, so the next SetText can cancel it.
        /// </summary>
        private BackgroundWorker beforeWorker = null;

        public HelpTextControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A BackgroundWorker started from the UI thread raises RunWorkerCompleted on that thread,
        /// so the storyboard can start here. A cancelled delay does not start it.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                storyBoard.Begin();
            }
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Waits one second and then checks for cancellation, so a cancel sent during the wait
            // is seen here.
            System.Threading.Thread.Sleep(1000);
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Switches between a 20-wide collapsed state and the full 500-wide view.
        /// </summary>
        private void MinimazeButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.canvas.Visibility == System.Windows.Visibility.Visible)
            {
                this.Width = 20;
                canvas.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.Width = 500;
                canvas.Visibility = System.Windows.Visibility.Visible;
            }
        }

        public void SetText(string text)
        {
            if (beforeWorker != null)
            {
                beforeWorker.CancelAsync();
                beforeWorker = null;
            }
            storyBoard.Stop();
            this.ScrollText.Text = text;
            this.ScrollText1.Text = text;
            // Forces layout so ActualWidth reflects the new text before it is measured.
            this.UpdateLayout();
            // Text narrower than 480 stays still.
            if (this.ScrollText.ActualWidth >= (480))
            {
                // For a width of 800, animation runs to -800 and animation1 starts from 800. Both
                // last 800/80 = 10 seconds. The int cast drops the fraction, so a width of 850
                // also gives 10 seconds.
                animation.To = -1 * this.ScrollText.ActualWidth;
                animation1.From = this.ScrollText.ActualWidth;
                animation.Duration = new Duration(new TimeSpan(0, 0, (int)(this.ScrollText.ActualWidth / 80)));
                animation1.Duration = new Duration(new TimeSpan(0, 0, (int)(this.ScrollText.ActualWidth / 80)));
                var defaultWork = new BackgroundWorker();
                defaultWork.WorkerSupportsCancellation = true;
                defaultWork.DoWork += new DoWorkEventHandler(worker_DoWork);
                defaultWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
                defaultWork.RunWorkerAsync();
                beforeWorker = defaultWork;
            }
            else
            {
                storyBoard.Stop();
            }
        }
    }
}
