/*
 * Defines the script command that shows an element built from a downloaded XAML document and
 * registers it under a target ID. ControlCommandBase.Invoke runs first: it resolves the ID and
 * queues the base Run, which reuses or hides an already registered element. Because
 * CreateNewElement returns null, the base never creates one. This class's Run handles Show for an
 * unregistered ID by downloading XamlUrl, parsing it with XamlReader, and passing the result to
 * SetControlProperties and AddControl.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using System.Net;
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Utility;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Command
{
    //------------------------------------------------------------------------------
    //! @brief		XAMLのコントロールを制御するクラスです
    //!
    //------------------------------------------------------------------------------
    [Header("XAMLコントロールの表示")]
    [Description("XAMLコントロールを表示させます。")]
    [EditableControl(typeof(ControlCommandControl))]
    public class XAMLControlCommand : ControlCommandBase
    {
        /// <summary>
        /// Used as written, without special-text replacement, and fetched through
        /// DownloadStringNoCasheAsync.
        /// </summary>
        [CommandControlMemberAttribute(CommandControlMemberType.Text)]
        public string XamlUrl
        {
            get;
            set;
        }

        public XAMLControlCommand()
        {
            this.XamlUrl = "";
        }

        public override string ToString()
        {
            return String.Format("[{0}]　ID：{1} URL:{2} ", Name, TargetId, XamlUrl);
        }

        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            AsyncUtility.DispatcherBeginInvoke((@event) => this.Run(@event), eventInvoker);
            return TaskSource.Task;
        }

        protected override FrameworkElement CreateNewElement()
        {
            // Returning null keeps the base Run from creating an element, leaving creation to the
            // download in Run.
            return null;
        }

        private void Run(EventInvoker eventInvoker)
        {

            FrameworkElement control;
            if (this.Type == ControlCommandType.Show)
            {
                // For an element already registered, only the properties are reapplied here; the
                // base Run makes it visible.
                if (UserDataManager.ControlDictionary.ContainsKey(replacedTargetId))
                {
                    control = UserDataManager.ControlDictionary[replacedTargetId];
                    SetControlProperties(control, eventInvoker);
                }
                else
                {
                    var wc = new WebClient();
                    wc.DownloadStringCompleted += (s, e) =>
                    {
                        // A failed download, or XAML whose root is not a FrameworkElement, adds
                        // nothing and reports no error.
                        if (e.Error == null)
                        {
                            control = XamlReader.Load(e.Result) as FrameworkElement;
                            if (control != null)
                            {
                                SetControlProperties(control, eventInvoker);
                                AddControl(control, eventInvoker);
                            }


                        }
                    };
                    var path = this.XamlUrl;
                    wc.DownloadStringNoCasheAsync(path);
                }
            }

            // Completes the task right after the download starts, without waiting for the XAML to
            // load or be added.
            TaskSource.TrySetResult(true);
        }
    }
}
