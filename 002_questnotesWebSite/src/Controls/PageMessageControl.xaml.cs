/*
 * Shows a MessageCommand's text one piece per click. Refresh expands special text, splits the
 * content on the literal characters backslash and r, and shows the first piece. Each left click
 * appends the next piece and echoes it to the chat window. When no pieces remain, the control
 * disables itself, raises ClickOK and advances the event. For party-invoked events with a party
 * present it goes through the service; otherwise it completes the command's TaskSource. Refresh
 * must run before clicks, since it fills SplitedContent and resets the index.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Command;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using System.Windows.Threading;

namespace questnotesWebSite.Controls
{
    public partial class PageMessageControl : UserControl, IMessageViewer, IViewer
    {
        public event EventHandler ClickOK;
        protected virtual void OnClickOK(RoutedEventArgs e)
        {
            if (ClickOK != null)
            {
                ClickOK(this, e);
            }
        }
        public event EventHandler<SelectionClickEventArgs> ClickSelection;
        protected virtual void OnClickSelection(SelectionClickEventArgs e)
        {
            if (ClickSelection != null)
            {
                ClickSelection(this, e);
            }
        }

        /// <summary>
        /// Position of the next piece GetNextChunk returns; Refresh resets it to 0.
        /// </summary>
        private int currentIndex = 0;

        public PageMessageControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This viewer collects no input, so it returns null.
        /// </summary>
        virtual public string GetInputValue()
        {
            return null;
        }

        /// <summary>
        /// Returns pieces in order, then null once they are used up or when nothing has been split
        /// yet; for pieces "a" and "b" the calls give "a", "b", then null.
        /// </summary>
        public string GetNextChunk()
        {
            if (SplitedContent != null)
            {
                if (SplitedContent.Count > currentIndex)
                {
                    var line = SplitedContent[currentIndex];

                    currentIndex++;

                    return line;
                }
            }

            return null;
        }

        private void gridPageMessage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var line = GetNextChunk();
            if (line != null)
            {
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", line, Enums.SystemColors.System, null);
                this.textBlockContent.Text += line;
            }
            else
            {
                // Disabled to mark the page finished; Refresh enables it again.
                this.IsEnabled = false;
                this.OnClickOK(e);
                // Party events advance through the server for the whole party; any other case,
                // including a party event with no party, resolves the local TaskSource.
                if (MessageCommand.Invoker.InvokerType == EventInvokerType.Party && UserDataManager.UsingCharacter.Party != null)
                {
                    AsyncUtility.InvokeByWorker(() =>
                    {
                        UserDataManager.QuestNotesClient.CharacterInvokeEventGoNextAsync(UserDataManager.UserToken, EventInvokerType.Party, MessageCommand.Id, null);
                    }, false);
                }
                else
                {
                    MessageCommand.TaskSource.TrySetResult(true);
                }
            }
        }

        public void Refresh()
        {
            currentIndex = 0;
            this.IsEnabled = true;
            this.textBlockContent.Text = "";
            this.Visibility = System.Windows.Visibility.Visible;
            var content = MessageCommand.Content;
            content = TextUtility.ReplaceAllSpecialText(content, MessageCommand.Invoker, 0);

            // The verbatim string is a backslash followed by r, not a carriage return, so "a\rb"
            // written in the text splits into "a" and "b".
            this.SplitedContent = content.Split(new string[] { @"\r" }, StringSplitOptions.None).ToList();

            // The first piece is shown here without being echoed to chat; only later pieces are
            // echoed on click.
            this.textBlockContent.Text = GetNextChunk();
        }

        public List<string> SplitedContent
        {
            get;
            set;
        }

        /// <summary>
        /// Sends all remaining pieces to chat without adding them to the text block, leaving the
        /// index at the end.
        /// </summary>
        public void Break()
        {
            var line = GetNextChunk();
            while (line != null)
            {
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", line, Enums.SystemColors.System, null);
                line = GetNextChunk();
            }
        }

        public MessageCommand MessageCommand
        {
            get;
            set;
        }

        /// <summary>
        /// No behaviour for processing-mode changes in this viewer.
        /// </summary>
        public void OnChangedProcessMode(string textAmount)
        {
        }

        public string GetCurrentText()
        {
            return textBlockContent.Text;
        }
    }
}
