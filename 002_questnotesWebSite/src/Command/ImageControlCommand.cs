/*
 * Defines the script command that shows or hides a plain Image element on the main view, using the
 * shared create, reuse and hide flow of ControlCommandBase. CreateNewElement makes a stretched
 * Image with a load-failure handler. SetControlProperties points its source at the resolved
 * ImageUrl after the base has applied position, size and opacity.
 */
using System;
using System.Windows.Media;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using System.Windows;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using System.Windows.Media.Imaging;
using questnotesWebSite.Extend;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Utility;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Command
{
    //------------------------------------------------------------------------------
    //! @brief		画像コントロールを制御するコマンドクラスです
    //!
    //------------------------------------------------------------------------------
    [Description("画像コントロールを操作します。")]
    [EditableControl(typeof(ControlCommandControl))]
    [Header("画像コントロールの操作")]
    public class ImageControlCommand : ControlCommandBase
    {
        /// <summary>
        /// Overridden to report CommandInvokeType.None for this command.
        /// </summary>
        public override CommandInvokeType CommandInvokerType
        {
            get
            {
                return CommandInvokeType.None;
            }
        }

        [CommandControlMemberAttribute(CommandControlMemberType.Text)]
        [Header("URL")]
        [Description("表示する画像のURLを指定します。")]
        [Resource]
        public string ImageUrl { get; set; }

        public ImageControlCommand()
        {
            this.ImageUrl = "";
        }

        public override string ToString()
        {
            return String.Format("[{0}]　ID：{1} URL:{2} ", Name, TargetId, ImageUrl);
        }


        protected override FrameworkElement CreateNewElement()
        {
            Image ret = new Image();
            // Load failures go to LoadErrorUtility.ImageControlImageFailed. The handler is
            // attached once, when the element is created.
            ret.ImageFailed += new EventHandler<ExceptionRoutedEventArgs>(LoadErrorUtility.ImageControlImageFailed);
            // Fill stretches the image to the element's Width and Height, ignoring its aspect
            // ratio.
            ret.Stretch = Stretch.Fill;
            return ret;
        }

        protected override void SetControlProperties(FrameworkElement control, EventInvoker invoker)
        {
            base.SetControlProperties(control, invoker);

            Image imageControl = control as Image;
            // Only Image elements get a new source. A different element type reused under the same
            // ID receives just the base properties.
            if (imageControl != null)
            {
                // The URL is resolved with the invoker's special text and made non-cached.
                // Isolated-storage resources are read through SetLocalStream; any other URL
                // becomes a BitmapImage from CreateOrDefault.
                var imageUrl = TextUtility.ReplaceAllSpecialText(ImageUrl, invoker).GetNoCacheUrl();

                if (IsolatedStorageUtility.IsLocalResource(imageUrl))
                {
                    BitmapImage local = new System.Windows.Media.Imaging.BitmapImage();
                    IsolatedStorageUtility.SetLocalStream(local, imageUrl);

                    imageControl.Source = local;
                }
                else
                {
                    imageControl.Source = new BitmapImage(imageUrl.CreateOrDefault());
                }
            }
        }
    }
}
