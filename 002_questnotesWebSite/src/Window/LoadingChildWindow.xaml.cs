/*
 * Progress dialog shared by several concurrent loads. AddLoading registers an item and opens the
 * dialog when the list was empty; CompleteLoading marks an item done, advances the bar and shows
 * the next pending item's text. When every item is done the list is cleared and a background
 * worker waits 500 ms before closing, so a load started within that gap keeps the same dialog
 * open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;
using System.Windows.Threading;

namespace questnotesWebSite.Window
{
	public partial class LoadingChildWindow : FloatableWindow
	{
        public List<LoadingItem> LoadingItemList { get; set; }

        public LoadingChildWindow()
		{
            LoadingItemList = new List<LoadingItem>();

            endWaitWorker.DoWork += new DoWorkEventHandler(endWaitWorker_DoWork);
            endWaitWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(endWaitWorker_RunWorkerCompleted);
            endWaitWorker.WorkerSupportsCancellation = true;
            InitializeComponent();
		}

        private BackgroundWorker endWaitWorker = new BackgroundWorker();

        void endWaitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-checked after the wait: an item added meanwhile keeps the window open, and IsOpen
            // is cleared before the queued Close so a later AddLoading shows the dialog again.
            if (LoadingItemList.Count == 0)
            {
                if (IsOpen)
                {
                    IsOpen = false;
                    this.Dispatcher.BeginInvoke(() => 
                    {
                        Close();
                    });

                }
            }
        }

        void endWaitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(500);
        }
    
        public bool IsOpen { get; set; }

        public double Value
        {
            get 
            {
                return progressBar1.Value;
            }
            set
            {
                progressBar1.Value = value;
            }
        }

        public string Text
        {
            get
            {
                return textBlock1.Text;
            }
            set
            {
                textBlock1.Text = value;
            }
        }

        public void AddLoading(LoadingItem item)
        {
            LoadingItemList.Add(item);
            // Only the first item of a batch sets the text; if the window is still open during the
            // closing wait it is reused and the bar bumped by 30 instead of reset.
            if (LoadingItemList.Count == 1)
            {
                textBlock1.Text = item.Content;
                if (!IsOpen)
                {
                    Value = 0;
                    ShowDialog();
                    IsOpen = true;
                }
                else
                {
                    Value += 30;
                }
            }
        }

        public void CompleteLoading(String id)
        {
            // Unknown ids are ignored; with duplicate ids only the first match is marked.
            var loading = LoadingItemList.Where(p => p.Id == id).FirstOrDefault();
            if (loading != null)
            {
                loading.IsComplete = true;
                var loadingComp = LoadingItemList.Where(p => p.IsComplete == false).FirstOrDefault();
                if (loadingComp == null)
                {
                    LoadingItemList.Clear();
                    if (!endWaitWorker.IsBusy)
                    {
                        endWaitWorker.RunWorkerAsync();
                    }
                    
                }
                else
                {
                    // Each completed item except the last adds 30 to the bar, e.g. three items go
                    // 0, 30, 60 before the list empties.
                    Value += 30;
                    textBlock1.Text = loadingComp.Content;

                }
            }


        }
    }
}
