/*
 * Shows a message command's text one chunk at a time in a bar, and ends the command after the last
 * chunk. Chunks come from GetNextChunk on MessageWindowBase: Refresh shows the first one, and each
 * OK click moves on through GoNext. When the chunks run out, a party event is advanced on the
 * server by a background worker. For any other invoker, the awaiting task is completed locally.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// バー形式のメッセージ（MessageType.Bar）を表示するウィンドウです。
    /// </summary>
    public partial class BarMessageWindow : MessageWindowBase
    {
        public BarMessageWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OKボタンです。
        /// </summary>
        protected override Button OKButtonBase
        {
            get { return OKButton; }
        }

        public override void Refresh()
        {
            base.Refresh();
            this.OKButton.Content = "OK";
            this.OKButton.IsEnabled = true;
            // OnChangedProcessMode receives the shown text after every chunk change, here and in
            // GoNext alike.
            this.textBlockContent.Text = GetNextChunk();
            OnChangedProcessMode(this.textBlockContent.Text);
        }

        /// <summary>
        /// 次のメッセージがあれば表示し、なければメッセージコマンドを終了させます。
        /// </summary>
        protected override void GoNext()
        {
            string text = GetNextChunk();
            if (text != null)
            {
                this.textBlockContent.Text = text;
                OnChangedProcessMode(text);
                return;
            }

            this.OnClickOK(new RoutedEventArgs());
            // The window is hidden rather than closed, and then the command is completed in one of
            // two ways.
            this.Visibility = Visibility.Collapsed;
            // Party events with an actual party go to the server with no input value; everything
            // else, including a Party invoker when the character has no party, completes
            // MessageCommand.TaskSource locally.
            if (MessageCommand.Invoker.InvokerType == EventInvokerType.Party && UserDataManager.UsingCharacter.Party != null)
            {
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.CharacterInvokeEventGoNextAsync(UserDataManager.UserToken, EventInvokerType.Party, MessageCommand.Id, null);
                }, false);
            }
            else
            {
                // TrySetResult does nothing if the task is already complete, so a repeated finish
                // does not throw here.
                MessageCommand.TaskSource.TrySetResult(true);
            }
        }

        public override string GetCurrentText()
        {
            return this.textBlockContent.Text;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            GoNext();
        }
    }
}
