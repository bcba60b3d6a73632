/*
 * Generic base for the master-data editors that manages the edited record's illustration and
 * thumbnail images. IsDatabaseData chooses between two modes: uploading files or URLs (database
 * mode) or picking from resources (resource mode). Subclasses expose their own image, upload and
 * selector controls by overriding four virtual properties that return null here. On Loaded, the
 * base shows the control for the current mode and subscribes to the exposed controls' events to
 * keep the preview images current. showThumbnailWindow opens the dialog for the thumbnail; at save
 * time getThumbnailUrl and getIllustUrl resolve the final URLs, uploading a chosen local file or
 * falling back to the typed or stored address.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using System.Windows.Media.Imaging;
using QuestNotesCommon.Interface;
using questnotesWebSite.Extend;
using System.IO;

namespace questnotesWebSite.Controls.Master
{
    public class ManagerControlBase<T> : EditableControlBase<T> where T : class, ISerializedCloneable
    {
        /// <summary>
        /// True means images come from UploadControl and the upload dialog; false means they come
        /// from ResourceSelectorControl. It is read in the Loaded handler, so set it before the
        /// control loads for the visibility switch to match.
        /// </summary>
        public bool IsDatabaseData { get; set; }

        /// <summary>
        /// Resets the image state for a new record. Both URLs are set to null, which skips the
        /// setters' image updates, so the shown images stay as they were. A fresh upload window
        /// drops any earlier thumbnail choice.
        /// </summary>
        public virtual void Refresh()
        {
            ThumbnailImageUrl = null;
            IllustImageUrl = null;
            this.UploadFileWindow = new questnotesWebSite.Window.UploadFileChildWindow();
            if (UploadControl != null)
            {
                // Clearing the file result and checking the web option returns the upload control
                // to its starting state.
                UploadControl.DialogResultFile = null;
                UploadControl.radioButtonWeb.IsChecked = true;
            }
        }

        /// <summary>
        /// ResourceSelectorControlを取得する。継承先でオーバーライドして使用。ResourceSelectorControlが存在しない場合はnullを返す。
        /// </summary>
        public virtual ResourceSelectorControl ResourceSelectorControl
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// UploadControlを取得する。継承先でオーバーライドして使用。UploadControlが存在しない場合はnullを返す。
        /// </summary>
        public virtual UploadControl UploadControl
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// ImageIconを取得する。継承先でオーバーライドして使用。ImageIconが存在しない場合はnullを返す。
        /// </summary>
        public virtual Image ImageIcon
        {
            // ThumbnailImageUrl's setter and the thumbnail dialogs dereference this for any
            // non-empty value, so a subclass that uses thumbnails must override it.
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Imageを取得する。継承先でオーバーライドして使用。Imageが存在しない場合はnullを返す。
        /// </summary>
        public virtual Image Image
        {
            // The illustration previews and IllustImageUrl's setter use this without a null check.
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Holds the thumbnail address exactly as assigned, not the address used for display.
        /// </summary>
        private string thumbnailImageUrl;

        public string ThumbnailImageUrl
        {
            get
            {
                return thumbnailImageUrl;
            }
            set
            {
                // Null or empty values are stored without touching ImageIcon, which lets the
                // constructor assign an empty string before any subclass control exists.
                if (!String.IsNullOrEmpty(value))
                {
                    
                    // The image loads from the address after it passes through
                    // WebClientExtend.GetNoCacheUrl and CreateOrDefault, while the field below
                    // keeps the value as assigned.
                    ImageIcon.Source = new BitmapImage(WebClientExtend.GetNoCacheUrl(value).CreateOrDefault());
                }
                thumbnailImageUrl = value;
            }
        }

        private string illustImageUrl;

        public string IllustImageUrl
        {
            get
            {
                return illustImageUrl;
            }
            set
            {
                // Same rule as the thumbnail: an empty value skips the Image update.
                if (!String.IsNullOrEmpty(value))
                {
                    Image.Source = new BitmapImage(WebClientExtend.GetNoCacheUrl(value).CreateOrDefault());
                }
                illustImageUrl = value;
            }
        }

        /// <summary>
        /// This runs before any subclass constructor body, so the controls a subclass exposes
        /// through the virtual properties are not created yet; assigning empty strings keeps the
        /// URL setters from touching them.
        /// </summary>
        public ManagerControlBase()
        {
            this.IsDatabaseData = true;
            // The mode-dependent visibility and the event wiring wait for Loaded, when
            // IsDatabaseData and the subclass controls are settled.
            this.Loaded += new RoutedEventHandler(ManagerControlBase_Loaded);

            UploadFileWindow = new questnotesWebSite.Window.UploadFileChildWindow();
            ThumbnailImageUrl = "";
            IllustImageUrl = "";
        }

        /// <summary>
        /// Shows the upload control in database mode or the resource selector otherwise, and
        /// collapses the other. Event subscription after that depends only on which controls exist,
        /// not on the mode.
        /// </summary>
        void ManagerControlBase_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsDatabaseData)
            {
                if (ResourceSelectorControl != null)
                {
                    ResourceSelectorControl.Visibility = System.Windows.Visibility.Collapsed;
                }
                if (UploadControl != null)
                {
                    UploadControl.Visibility = System.Windows.Visibility.Visible;
                }
            }
            else
            {
                if (UploadControl != null)
                {
                    UploadControl.Visibility = System.Windows.Visibility.Collapsed;
                }
                if (ResourceSelectorControl != null)
                {
                    ResourceSelectorControl.Visibility = System.Windows.Visibility.Visible;
                }
            }

            if (ResourceSelectorControl != null)
            {
                ResourceSelectorControl.commandControlAutoCompleteBox.TextChanged += new RoutedEventHandler(commandControlAutoCompleteBox_TextChanged);
            }
            if (UploadControl != null)
            {
                UploadControl.LoadedFile += new EventHandler(UploadControl_LoadedFile);
                UploadControl.ChangedUrlTextBox += new EventHandler(UploadControl_ChangedUrlTextBox);
            }
        }

        void commandControlAutoCompleteBox_TextChanged(object sender, RoutedEventArgs e)
        {
            // Non-blank text previews the chosen resource in Image; blank text falls back to
            // ThumbnailImageUrl.
            if (!String.IsNullOrWhiteSpace(ResourceSelectorControl.Text))
            {
                // The address comes from GetActualText, not from the raw Text checked above.
                var uri = ResourceSelectorControl.GetActualText().CreateOrDefault();
                BitmapImage bi = new BitmapImage(uri);
                this.Image.Source = bi;
            }
            else
            {
                this.Image.Source = new BitmapImage(ThumbnailImageUrl.CreateOrDefault());
            }
        }

        void UploadControl_ChangedUrlTextBox(object sender, EventArgs e)
        {
            // A non-blank URL is previewed directly; a blank one restores the stored illustration
            // URL.
            if (!String.IsNullOrWhiteSpace(UploadControl.Url))
            {
                Uri uri = UploadControl.Url.CreateOrDefault();
                BitmapImage bi = new BitmapImage(uri);
                this.Image.Source = bi;
            }
            else
            {
                this.Image.Source = new BitmapImage(IllustImageUrl.CreateOrDefault());
            }
        }

        void UploadControl_LoadedFile(object sender, EventArgs e)
        {
            // The local file is read through the dialog's stream and shown directly, with no URL
            // involved.
            BitmapImage bi = new BitmapImage();
            bi.SetSource(this.UploadControl.DialogOpenFile.File.OpenRead());
            Image.Source = bi;
        }

        questnotesWebSite.Window.UploadFileChildWindow uploadThumbWindow;

        /// <summary>
        /// The thumbnail dialog for database mode; Refresh and showThumbnailWindow replace the
        /// instance.
        /// </summary>
        public questnotesWebSite.Window.UploadFileChildWindow UploadFileWindow
        {
            get { return uploadThumbWindow; }
            set { uploadThumbWindow = value; }
        }

        
        /// <summary>
        /// Opens the thumbnail dialog for the current mode, centered. In resource mode, a new
        /// selector window is shown each time.
        /// </summary>
        protected void showThumbnailWindow()
        {
            if (IsDatabaseData)
            {
                // The previous file and URL are copied into the new window, so an earlier choice
                // survives reopening; the Closed handler is attached once per new instance.
                var file = UploadFileWindow.uploadControlThumb.DialogOpenFile;
                var url = UploadFileWindow.uploadControlThumb.Url;
                UploadFileWindow = new questnotesWebSite.Window.UploadFileChildWindow();
                UploadFileWindow.uploadControlThumb.DialogOpenFile = file;
                UploadFileWindow.uploadControlThumb.Url = url;
                UploadFileWindow.Closed += new EventHandler(UploadFileWindow_Closed);
                Manager.WindowManager.ShowFloatbleWindow(UploadFileWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);

            }
            else
            {
                var selectorWindow = new Window.ResourceSelectorWindow();
                selectorWindow.Closed += new EventHandler(selecterWindow_Closed);
                Manager.WindowManager.ShowFloatbleWindow(selectorWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
        }

        /// <summary>
        /// Only an OK result changes anything: the chosen resource is shown as the thumbnail and
        /// its actual text becomes ThumbnailImageUrl. If CreateOrDefault returns null, both stay
        /// unchanged.
        /// </summary>
        void selecterWindow_Closed(object sender, EventArgs e)
        {
            var selectorWin = sender as Window.ResourceSelectorWindow;
            if (selectorWin.DialogResult.GetValueOrDefault() == true)
            {
                var picUri = selectorWin.resourceSelectorControl1.GetActualText().CreateOrDefault();
                if (picUri != null)
                {
                    var bi = new BitmapImage(picUri);
                    this.ImageIcon.Source = bi;
                    this.ThumbnailImageUrl = selectorWin.resourceSelectorControl1.GetActualText();
                }
            }
        }

        void UploadFileWindow_Closed(object sender, EventArgs e)
        {
            BitmapImage bi;
            // In local mode, the picked file is shown only when the file dialog result is true,
            // and ThumbnailImageUrl is left alone because getThumbnailUrl uploads the file at save
            // time. In web mode, a non-blank URL is previewed and stored.
            if (UploadFileWindow.uploadControlThumb.IsLocalMode)
            {
                if (UploadFileWindow.uploadControlThumb.DialogResultFile.GetValueOrDefault() == true)
                {
                    bi = new BitmapImage();
                    bi.SetSource(UploadFileWindow.uploadControlThumb.DialogOpenFile.File.OpenRead());
                    ImageIcon.Source = bi;
                    
                }
            }
            else
            {
                if (!String.IsNullOrWhiteSpace(UploadFileWindow.uploadControlThumb.Url))
                {
                    // A relative or malformed address gives no image, as on the other paths.
                    var picUri = UploadFileWindow.uploadControlThumb.Url.CreateOrDefault();
                    bi = new BitmapImage(picUri);
                    ImageIcon.Source = bi;
                    ThumbnailImageUrl = UploadFileWindow.uploadControlThumb.Url;
                }
            }
        }



        /// <summary>
        /// Resolves the thumbnail URL to save. Resource mode returns ThumbnailImageUrl as set by
        /// the selector. In database mode, a local file picked with a true dialog result is
        /// uploaded under id and type, and the returned URL is used; in web mode, a non-blank typed
        /// URL is returned as is. Any other case falls back to ThumbnailImageUrl. Each call with a
        /// local file uploads it again.
        /// </summary>
        protected string getThumbnailUrl(string id, Utility.UploadType type)
        {
            if (!IsDatabaseData)
            {
                return ThumbnailImageUrl;
            }
            
            if (UploadFileWindow.uploadControlThumb.IsLocalMode)
            {
                
                if (UploadFileWindow.uploadControlThumb.DialogResultFile.GetValueOrDefault() == true)
                {
                    string filename = UploadFileWindow.uploadControlThumb.DialogOpenFile.File.Name;
                    return Utility.UploadUtility.UploadFile(filename, UploadFileWindow.uploadControlThumb.DialogOpenFile.File.OpenRead(), type, id);
                }
            }
            else
            {
                if (!String.IsNullOrWhiteSpace(UploadFileWindow.uploadControlThumb.Url))
                {
                    return UploadFileWindow.uploadControlThumb.Url;
                }
            }

            return ThumbnailImageUrl;
        }


        /// <summary>
        /// Same resolution for the illustration, using UploadControl in database mode and
        /// ResourceSelectorControl otherwise; an empty selector text or no usable upload falls back
        /// to IllustImageUrl. Neither control is null-checked, so a subclass that calls this must
        /// override the matching property.
        /// </summary>
        protected string getIllustUrl(string id, Utility.UploadType type)
        {

            if ( !IsDatabaseData)
            {
                if ( !String.IsNullOrEmpty(this.ResourceSelectorControl.Text))
                {
                    return this.ResourceSelectorControl.GetActualText();
                }
            }
            else
            {
                if (this.UploadControl.IsLocalMode)
                {
                    if (this.UploadControl.DialogResultFile.GetValueOrDefault() == true)
                    {
                        string filename = this.UploadControl.DialogOpenFile.File.Name;
                        return Utility.UploadUtility.UploadFile(filename, this.UploadControl.DialogOpenFile.File.OpenRead(), type, id);
                    }
                }
                else
                {
                    if (!String.IsNullOrWhiteSpace(this.UploadControl.Url))
                    {
                        return this.UploadControl.Url;
                    }

                }
            }
            return IllustImageUrl;
        }
    }

    /// <summary>
    /// Closes the generic base over Skill without adding members.
    /// </summary>
    public class SkillManagerControlBase : ManagerControlBase<ServiceReference1.Skill>
    {

    }

    /// <summary>
    /// Closes the generic base over Item without adding members.
    /// </summary>
    public class ItemManagerControlBase : ManagerControlBase<ServiceReference1.Item>
    {

    }

    /// <summary>
    /// Closes the generic base over CharacterBase without adding members.
    /// </summary>
    public class CharacterManagerControlBase : ManagerControlBase<ServiceReference1.CharacterBase>
    {




    }
}
