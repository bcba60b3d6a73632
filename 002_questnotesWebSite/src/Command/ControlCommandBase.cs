/*
 * Holds the shared logic for script commands that show, hide or reconfigure a UI element on the
 * main view's control container, keyed by a target ID. Invoke resolves that ID with the invoker's
 * special text and queues Run. Run reuses the element registered under the ID in
 * UserDataManager.ControlDictionary, creates one through the subclass's CreateNewElement, or
 * collapses it, and then completes the command's task. SetControlProperties copies help text,
 * opacity, position and size onto the element. AddControl registers a new element and hooks the
 * mouse handlers that start the click and enter events.
 */
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using questnotesWebSite.Extend;
using System.Windows.Markup;
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Utility;
using System.Xml.Serialization;
using questnotesWebSite.Controls.CommandControl;

namespace questnotesWebSite.Command
{
    //------------------------------------------------------------------------------
    //! @brief		コントロールのコマンドを更新するベースクラスです
    //!
    //------------------------------------------------------------------------------
    public abstract class ControlCommandBase : BaseCommand
    {
        /// <summary>
        /// Show creates or reuses the target element, while Hide only collapses an existing one.
        /// SystemControlCommand reuses this enum for its own visibility switch.
        /// </summary>
        public enum ControlCommandType
        {
            [LabeledEnumAttribute("表示")]
            Show,
            [LabeledEnumAttribute("非表示")]
            Hide
        }

        /// <summary>
        /// Invoker passed to the last AddControl call. The mouse handlers are bound to the instance
        /// that added the element, so they use this instance's ScenarioId and Key even after
        /// another command reconfigures the element.
        /// </summary>
        [XmlIgnore]
        EventInvoker currentInvoker;

        [CommandControlMemberAttribute(CommandControlMemberType.Text)]
        [Header("ヘルプ")]
        [Description("マウスがコントロール内に入ったときに表示するヘルプテキストを設定します。")]
        public string HelpText
        {
            get;
            set;
        }

        [CommandControlMemberAttribute(CommandControlMemberType.Id)]
        [Header("対象ID")]
        [Description("対象となるコントロールのIDを指定します。")]
        public string TargetId
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as a string so it can hold special text. It is resolved and parsed as an Int32 in
        /// SetControlProperties, and a value that does not parse leaves the current position
        /// unchanged.
        /// </summary>
        [CommandControlMemberAttribute(CommandControlMemberType.SignedNumber)]
        [Header("X")]
        [Description("[コントロールのX座標を設定します。")]
        public string LocationX
        {
            get;
            set;
        }

        [CommandControlMemberAttribute(CommandControlMemberType.SignedNumber)]
        [Header("Y")]
        [Description("コントロールのY座標を設定します。")]
        public string LocationY
        {
            get;
            set;
        }

        /// <summary>
        /// Read from the command in the element's Tag on click. An empty value disables both the
        /// click event and the hand cursor.
        /// </summary>
        [Header("クリックイベント")]
        [Description("クリックしたときに呼び出したいイベントのIDを指定します。")]
        public string ClickEventId
        {
            get;
            set;
        }

        [Header("エンターイベント")]
        [Description("マウスがコントロール内に入ったときに呼び出したいイベントのIDを指定します。")]
        public string EnterEventId
        {
            get;
            set;
        }

        [CommandControlMemberAttribute(CommandControlMemberType.SignedNumber)]
        [Header("高さ")]
        [Description("高さを設定します。")]
        public string Height
        {
            get;
            set;
        }

        [CommandControlMemberAttribute(CommandControlMemberType.SignedNumber)]
        [Header("横幅")]
        [Description("横幅を設定します。")]
        public string Width
        {
            get;
            set;
        }

        /// <summary>
        /// Parsed as a double after resolution, so it accepts fractional values such as "0.5". The
        /// default "1" means fully opaque.
        /// </summary>
        [CommandControlMemberAttribute(CommandControlMemberType.SignedNumber)]
        [Header("透明度")]
        [Description("透明度を設定します。")]
        public string Opacity
        {
            get;
            set;
        }

        [Header("タイプ")]
        [Description("コントロールのタイプを選択します。")]
        public ControlCommandType Type
        {
            get;
            set;
        }


        public ControlCommandBase()
        {
            // Opacity defaults to "1", while the other numeric fields default to empty strings.
            // These fail to parse, so the element keeps its own values.
            this.Type = ControlCommandType.Show;
            this.Opacity = "1";
            this.ClickEventId = "";
            this.EnterEventId = "";
            this.LocationX = "";
            this.LocationY = "";
            this.TargetId = "";
            this.Width = "";
            this.Height = "";
        }

        /// <summary>
        /// Returns the new element to show when none is registered under the target ID. Returning
        /// null makes Run skip creation.
        /// </summary>
        protected abstract FrameworkElement CreateNewElement();

        /// <summary>
        /// Help text resolved at the last SetControlProperties call and shown by
        /// control_MouseEnter, so the help follows the command that most recently configured the
        /// element.
        /// </summary>
        private string replacedHelpText = "";

        /// <summary>
        /// Target ID after special-text replacement, set in Invoke before Run is queued. It is the
        /// key in ControlDictionary and the Argument passed to started events.
        /// </summary>
        protected string replacedTargetId;


        protected virtual void SetControlProperties(FrameworkElement control, EventInvoker invoker)
        {
            // The Tag links the element back to this command. The mouse handlers then read this
            // command's event IDs and help text, even when another command created the element.
            control.Tag = this;
            replacedHelpText = TextUtility.ReplaceAllSpecialText(this.HelpText , invoker);
            string tmpText = TextUtility.ReplaceAllSpecialText(this.Opacity, invoker);
            double tmpDouble = 0;
            // Example: an Opacity of "0.5" sets 0.5, while text that does not parse keeps the
            // element's current opacity.
            if (double.TryParse(tmpText, out tmpDouble))
            {
                control.Opacity = tmpDouble;
            }
            if (this.LocationX != null)
            {
                tmpText = TextUtility.ReplaceAllSpecialText(this.LocationX, invoker);
                var tmpInt = -1;
                // Example: "120" places the left edge at 120 on the Canvas. An empty or
                // non-numeric value skips the call and keeps the previous position.
                if (Int32.TryParse(tmpText, out tmpInt))
                {
                    Canvas.SetLeft(control, tmpInt);
                }
            }
            if (this.LocationY != null)
            {
                tmpText = TextUtility.ReplaceAllSpecialText(this.LocationY, invoker);
                var tmpInt = -1;
                if (Int32.TryParse(tmpText, out tmpInt))
                {
                    Canvas.SetTop(control, tmpInt);
                }
            }
            if (this.Width != null)
            {
                tmpText = TextUtility.ReplaceAllSpecialText(this.Width, invoker);
                var tmpInt = -1;
                if (Int32.TryParse(tmpText, out tmpInt))
                {
                    control.Width = tmpInt;
                }
            }
            if (this.Height != null)
            {
                tmpText = TextUtility.ReplaceAllSpecialText(this.Height, invoker);
                var tmpInt = -1;
                if (Int32.TryParse(tmpText, out tmpInt))
                {
                    control.Height = tmpInt;
                }
            }
        }

        protected void AddControl(FrameworkElement control, EventInvoker invoker)
        {
            // Stored before the element is registered so the handlers hooked below can use the
            // invoker's ScenarioId and Key.
            currentInvoker = invoker;
            try
            {
                // Any exception from adding the element, hooking handlers or registering the ID is
                // shown in a message box instead of being passed on. Steps already done stay in
                // place.
                MainPage.GetMainViewControl().controlContainer.Children.Add(control);
                control.MouseLeftButtonUp += new MouseButtonEventHandler(control_MouseLeftButtonUp);
                control.MouseEnter += new MouseEventHandler(control_MouseEnter);
                // Registering under the resolved ID lets later Show and Hide commands with the
                // same ID find this element instead of creating another.
                UserDataManager.ControlDictionary.Add(replacedTargetId, control);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            // Resolved here, before Run is queued, so Run and the later handlers all see the same
            // ID.
            replacedTargetId =  TextUtility.ReplaceAllSpecialText(TargetId, eventInvoker);
            // The returned task completes only when the queued Run calls TrySetResult.
            AsyncUtility.DispatcherBeginInvoke((@event)=>Run(@event),eventInvoker );
            return TaskSource.Task;
        }


        private void Run(EventInvoker eventInvoker)
        {
            FrameworkElement control;
            if (this.Type == ControlCommandType.Show)
            {
                if (UserDataManager.ControlDictionary.ContainsKey(replacedTargetId))
                {
                    control = UserDataManager.ControlDictionary[replacedTargetId];
                    // A reused element is made visible again and then reconfigured with current
                    // values, so a Hide followed by a Show restores it with fresh properties.
                    control.Visibility = System.Windows.Visibility.Visible;
                    SetControlProperties(control, eventInvoker);
                }
                else
                {
                    control = this.CreateNewElement();
                    if (control != null)
                    {
                        // Properties are set before AddControl so the element already has its Tag
                        // and size when it enters the container.
                        SetControlProperties(control, eventInvoker);
                        AddControl(control, eventInvoker);
                    }
                }
            }
            else if (this.Type == ControlCommandType.Hide)
            {
                // Hiding an ID with no element does nothing. A hidden element stays registered, so
                // a later Show reuses it.
                if (UserDataManager.ControlDictionary.ContainsKey(replacedTargetId))
                {
                    control = UserDataManager.ControlDictionary[replacedTargetId];
                    control.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            // Reached in every branch, so the task completes even when nothing was found or
            // created.
            TaskSource.TrySetResult(true);
        }


        protected void control_MouseEnter(object sender, MouseEventArgs e)
        {
            var target = sender as FrameworkElement;
            var command = target.Tag as ControlCommandBase;
            //死亡時はイベント呼び出し禁止
            if (!UserDataManager.UsingCharacter.IsKnockedOut())
            {
                // The hand cursor only signals that a click event exists; the event itself runs on
                // mouse button up.
                if (!String.IsNullOrEmpty(command.ClickEventId))
                {
                    target.Cursor = Cursors.Hand;
                }
                if (!String.IsNullOrEmpty(command.EnterEventId))
                {
                    // The started event gets the scenario and key of the invoker that added the
                    // element, with the resolved target ID as its argument.
                    new EventInvoker(command.EnterEventId, currentInvoker.ScenarioId, currentInvoker.Key)
                        {
                            Argument = command.replacedTargetId
                        }.LoadEvent(true);
                }
            }
            // This sits outside the knocked-out check, so help text still shows while events are
            // blocked.
            MainViewControl.SetHelpText(command.replacedHelpText);
        }

        protected void control_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var target = sender as FrameworkElement;
            var command = target.Tag as ControlCommandBase;
            //死亡時はイベント呼び出し禁止
            if (!UserDataManager.UsingCharacter.IsKnockedOut())
            {
                if (!String.IsNullOrEmpty(command.ClickEventId))
                {
                    new EventInvoker(command.ClickEventId, currentInvoker.ScenarioId, currentInvoker.Key)
                        {
                            Argument = command.replacedTargetId
                        }.LoadEvent(true);
                }
            }
        }
    }
}
