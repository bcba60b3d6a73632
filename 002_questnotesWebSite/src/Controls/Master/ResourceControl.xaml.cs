/*
 * Lists the user's stored resource files (BlobDataItem) in a list box and manages them. Uploading
 * and replacing both open a ResourceUploadWindow of the current Mode. When that window closes with
 * a true result, each finished file is appended to Items. Deleting first asks for confirmation in
 * a NotifyChildWindow. On OK, each selected item is removed from the list, its size is taken off
 * the shared UserDataManager.TotalResourceSize, and its stored file is deleted. SetItems must be
 * called to populate the list.
 */
using Delay;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace questnotesWebSite.Controls.Master
{
    public partial class ResourceControl : UserControl
    {
        public ResourceControl()
        {
            this.InitializeComponent();
            // Items is an auto-property with no initializer, so the list has no source until
            // SetItems runs.
            this.listBoxResrouce.ItemsSource = this.Items;
        }

        public ObservableCollection<BlobDataItem> Items
        {
            get;
            set;
        }
        public ResourceType Mode
        {
            get;
            set;
        }
        public void SetItems(IEnumerable<BlobDataItem> items)
        {
            // Adds the new items' combined size to the shared running total on every call. For
            // example, sizes 100 and 250 add 350.
            UserDataManager.TotalResourceSize += items.Sum(p => p.Size);
            this.Items = items.ToObservableCollection();
            // The list box is rebound because replacing the Items property raises no change
            // notification.
            this.listBoxResrouce.ItemsSource = this.Items;
        }

        void window_Closed(object sender, EventArgs e)
        {
            Window.ResourceUploadWindow window =sender as Window.ResourceUploadWindow;
            if(window.DialogResult == true){
                foreach (var item in window.LocalFiles)
                {
                    // Only files whose upload reached the Finished state are added. Each one is
                    // expected to be a ResourceUserFile that carries its BlobDataItem.
                    if (item.State == mpost.SilverlightMultiFileUpload.Utils.Constants.Enums.FileStates.Finished)
                    {
                        var userFile = item as questnotesWebSite.Data.ResourceUserFile;
                        Items.Add(userFile.BlobDataItem);
                    }
                }
            }
        }

        void notifyWindow_Closed(object sender, EventArgs e)
        {
            NotifyChildWindow window = sender as NotifyChildWindow;
            if (window.DialogResult == true)
            {
                // The selection is copied with ToList first, because removing items from Items
                // changes SelectedItems while it is being enumerated.
                foreach (BlobDataItem item in this.listBoxResrouce.SelectedItems.Cast<BlobDataItem>().ToList())
                {
                    if (item != null)
                    {
                        Items.Remove(item);
                        UserDataManager.TotalResourceSize -= item.Size;
                        Utility.UploadUtility.DeleteResourceFile(item.Id);
                    }
                }
            }
        }


        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            NotifyChildWindow childWindow = new NotifyChildWindow();
            childWindow.ButtonType = NotifyChildWindowButton.OKCancel;
            childWindow.Closed += new EventHandler(notifyWindow_Closed);
            childWindow.NotifyType = NotifyChildWindowType.Caution;
            // With several items selected the message is generic, and with one selected it names
            // the resource. With none selected no message is set, but the dialog is still shown.
            if (this.listBoxResrouce.SelectedItems.Count > 1)
            {
                childWindow.MessageContent = "選択したリソースを完全に削除してしまってよろしいですか？";
            }
            else
            {
                var select = this.listBoxResrouce.SelectedItem as BlobDataItem;
                if (select != null)
                {
                    childWindow.MessageContent = string.Format("リソース[{0}]を完全に削除してしまってよろしいですか？", select.Name);
                }
            }
            childWindow.ShowDialog();
        }

        private void listBoxResrouce_DoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        private void buttonCopy_Click(object sender, RoutedEventArgs e)
        {
            var selectItem = this.listBoxResrouce.SelectedItem as BlobDataItem;

            if (selectItem!= null)
            {
                // Puts the selected item's non-HTTPS URL on the clipboard; nothing happens without
                // a selection.
                ClipboardExtend.SetText(selectItem.GetNonHttpsUrl());
            }
        }

        private void menuReplace_Click(object sender, RoutedEventArgs e)
        {
            var selectItem = this.listBoxResrouce.SelectedItem as BlobDataItem;

            if (selectItem != null)
            {
               
                Window.ResourceUploadWindow window =new Window.ResourceUploadWindow();
                window.Closed += new EventHandler(window_Closed);
                // Passing the selected blob's Id points the upload window at that existing
                // resource rather than a new one.
                window.BlobId = selectItem.Id;
                window.Type = this.Mode;
                window.ShowDialog();
            }
        }

        private void splitButtonNew_Click(object sender, RoutedEventArgs e)
        {
            Window.ResourceUploadWindow window = new Window.ResourceUploadWindow();
            window.Closed += new EventHandler(window_Closed);
            window.Type = this.Mode;
            window.ShowDialog();
        }
    }
}
