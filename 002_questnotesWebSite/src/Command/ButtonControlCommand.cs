/*
 * Defines the script command that shows, hides or updates a QNButtonControl that holds a text and
 * an image. The shared flow in ControlCommandBase creates the control through CreateNewElement. It
 * then calls SetControlProperties each time the command shows the control. This override fills in
 * the text and image after the base has applied position, size and opacity. A click on the inner
 * button starts the event named by the ClickEventId of the command stored in that button's Tag.
 */
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Utility;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Command
{
    //------------------------------------------------------------------------------
    //! @brief		ボタンコントロールを制御するコマンドクラスです
    //!
    //------------------------------------------------------------------------------
    [Header("ボタンコントロールの操作")]
    [Description("ボタンコントロールを操作します。")]
    [EditableControl(typeof(ControlCommandControl))]
    public class ButtonControlCommand : ControlCommandBase
    {
        /// <summary>
        /// Passed through TextUtility.ReplaceAllSpecialText with the current invoker before it is
        /// shown, so it is resolved the same way as the other text properties.
        /// </summary>
        [Description("表示するテキストを入力します。")]
        [CommandControlMemberAttribute(CommandControlMemberType.Text)]
        [Header("テキスト")]
        public string Text { get; set; }
       
        [Description("表示する画像のURLを指定します。")]
        [CommandControlMemberAttribute(CommandControlMemberType.Text)]
        [Header("画像のURL")]
        [Resource]
        public string ImageUrl { get; set; }

        public ButtonControlCommand()
        {
            // HelpText is set here because the base constructor leaves it unset.
            this.ImageUrl = "";
            this.HelpText = "";
            this.Text = "";
        }

        public override string ToString()
        {
            return String.Format("[{0}]　ID：{1} URL:{2} ", Name, TargetId, ImageUrl);
        }


        protected override FrameworkElement CreateNewElement()
        {
            QNButtonControl control = new QNButtonControl();
            // The handler is attached once, when the control is made. A reused control keeps it,
            // so later commands reach the handler only through the Tag set in
            // SetControlProperties.
            control.buttonBase.Click += new RoutedEventHandler(buttonBase_Click);
            return control;
        }

        protected override void SetControlProperties(FrameworkElement control, EventInvoker invoker)
        {
            base.SetControlProperties(control,invoker);
            
            QNButtonControl realControl = control as QNButtonControl;
            if (realControl != null)
            {
                string tmpText = TextUtility.ReplaceAllSpecialText(Text, invoker);
                realControl.textBlockContent.Text = tmpText;

                // Pointing the inner button's Tag at this command lets buttonBase_Click read the
                // ClickEventId of whichever command last configured the control.
                realControl.buttonBase.Tag = this;
                

                // The resolved URL goes through GetNoCacheUrl. If IsolatedStorageUtility reports
                // it as local, it is read from isolated storage; otherwise it is loaded as a
                // BitmapImage from the URI made by CreateOrDefault.
                var imageUrl = TextUtility.ReplaceAllSpecialText(ImageUrl, invoker).GetNoCacheUrl();

                if ( IsolatedStorageUtility.IsLocalResource( imageUrl))
                {
                    BitmapImage local = new System.Windows.Media.Imaging.BitmapImage();
                    IsolatedStorageUtility.SetLocalStream(local, imageUrl);

                    realControl.imageContent.Source = local;
                }
                else
                {
                    realControl.imageContent.Source = new BitmapImage(imageUrl.CreateOrDefault());
                }
                
                // Uniform keeps the image's aspect ratio inside the button, unlike the Fill used
                // by ImageControlCommand.
                realControl.imageContent.Stretch = Stretch.Uniform;
                
            }
            

        }

        void buttonBase_Click(object sender, RoutedEventArgs e)
        {
            //死亡時はイベント呼び出し禁止
            if (!UserDataManager.UsingCharacter.IsKnockedOut())
            {

                FrameworkElement target = sender as FrameworkElement;
                var command = target.Tag as ButtonControlCommand;


                if (!String.IsNullOrEmpty(command.ClickEventId))
                {
                    // Unlike the base click handler, this event is started with only its ID,
                    // without the scenario ID, key or argument of the invoker that showed the
                    // control.
                    EventInvoker eventInvoker = new EventInvoker(command.ClickEventId);
                    eventInvoker.LoadEvent(true);
                }
            }
        }
    }
}
