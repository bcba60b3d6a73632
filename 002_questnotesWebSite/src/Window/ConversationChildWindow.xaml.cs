/*
 * Shows a message command in a window chunk by chunk, and at the last chunk offers a text box or
 * one button per option. Show reuses a single shared Instance: it sets MessageCommand and leaves
 * the refresh to ShowStaticWindow, while other instances refresh themselves on Loaded. Refresh
 * resets every control and shownCount before ShowChunk shows the first chunk. OK, Enter or an
 * option button then leads to Finish. Finish completes the command by selection, by a server
 * request for party events, or by storing the input and completing its task, and then closes the
 * window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using questnotesWebSite.Command;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// ウィンドウ形式のメッセージ（MessageType.Window）を表示し、選択肢や入力を受け付けるウィンドウです。
    /// </summary>
    public partial class ConversationChildWindow : MessageWindowBase
    {
        /// <summary>
        /// メッセージコマンドが使う共有のウィンドウです。
        /// </summary>
        public static ConversationChildWindow Instance { get; private set; }

        /// <summary>
        /// 幅を固定するかどうかです。falseなら内容に合わせます。
        /// </summary>
        public bool IsFIxWindowSize { get; set; }

        /// <summary>
        /// 表示済みのチャンク数です。
        /// </summary>
        int shownCount;

        /// <summary>
        /// 共有のウィンドウにコマンドを渡して表示します。
        /// </summary>
        public static void Show(MessageCommand command)
        {
            // Created once and reused for every later command, so controls keep the previous
            // message until Refresh resets them.
            if (Instance == null)
            {
                Instance = new ConversationChildWindow();
            }
            Instance.MessageCommand = command;
            // ShowStaticWindow refreshes the window.
            WindowManager.ShowStaticWindow(Instance, WindowPositionHorizontal.Center, WindowPositionVertical.Bottom);
        }

        public ConversationChildWindow()
        {
            InitializeComponent();
            // Defaults to the fixed 500-pixel width; set it to false before showing to let the
            // window size to its content.
            IsFIxWindowSize = true;
            Loaded += ConversationChildWindow_Loaded;
        }

        /// <summary>
        /// 共有でないウィンドウは表示されたときに自分で更新します。
        /// </summary>
        void ConversationChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The shared Instance is left out here because Show hands its refresh to
            // ShowStaticWindow; a separately created window must have MessageCommand set before it
            // loads, or nothing is refreshed.
            if (this != Instance && MessageCommand != null)
            {
                Refresh();
            }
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
            shownCount = 0;
            // double.NaN is the automatic width in this layout system, so the window sizes to its
            // content.
            LayoutRoot.Width = IsFIxWindowSize ? 500 : double.NaN;
            if (string.IsNullOrEmpty(MessageCommand.Thumbnail))
            {
                imageThumbnail.Visibility = Visibility.Collapsed;
            }
            else
            {
                imageThumbnail.Source = new BitmapImage(MessageCommand.Thumbnail.CreateOrDefault());
                imageThumbnail.Visibility = Visibility.Visible;
            }
            // Input and option buttons from the previous message are cleared, because the shared
            // instance is reused.
            textBoxInput.Text = "";
            textBoxInput.Visibility = Visibility.Collapsed;
            stackPanelOption.Children.Clear();
            OKButton.Content = "OK";
            OKButton.IsEnabled = true;
            OKButton.Visibility = Visibility.Visible;
            // shownCount was zeroed above, so ShowChunk counts this first chunk as 1.
            ShowChunk(GetNextChunk());
        }

        /// <summary>
        /// チャンクを表示し、最後のチャンクなら入力欄か選択肢を出します。
        /// </summary>
        void ShowChunk(string text)
        {
            // A null chunk shows as empty but still counts, so a message with no content goes
            // straight to its input or options.
            textBlockContent.Text = text ?? "";
            // A message shown while Auto is on gets its countdown.
            if (MessageCommand.Invoker != null) OnChangedProcessMode(textBlockContent.Text);
            // Example: with SplitedContent holding 3 chunks, the first two calls return here at
            // counts 1 and 2 and the third reaches the input setup; with SplitedContent null, the
            // first call reaches it.
            shownCount++;
            if (SplitedContent != null && shownCount < SplitedContent.Count)
            {
                return;
            }
            var type = MessageCommand.InputDataType;
            // Skill and Item inputs are also typed as text; the box gets focus so that Enter in
            // textBoxInput_KeyDown can finish.
            if (type == InputDataType.Text || type == InputDataType.NumberOnly || type == InputDataType.Skill || type == InputDataType.Item)
            {
                textBoxInput.Visibility = Visibility.Visible;
                textBoxInput.Focus();
            }
            else if (type == InputDataType.Selection && MessageCommand.Options.Count > 0)
            {
                // Each option's EventId goes in the button's Tag for optionButton_Click; a
                // Selection with no options skips this block and keeps only OK, which finishes
                // with no event id.
                foreach (var option in MessageCommand.Options)
                {
                    var button = new Button { Content = option.Text, Tag = option.EventId, Margin = new Thickness(2) };
                    button.Click += optionButton_Click;
                    stackPanelOption.Children.Add(button);
                }
                // OK is hidden, so picking an option is the only way to finish.
                OKButton.Visibility = Visibility.Collapsed;
            }
        }

        public override string GetInputValue()
        {
            return textBoxInput.Text;
        }

        public override string GetCurrentText()
        {
            return textBlockContent.Text;
        }

        /// <summary>
        /// 次のチャンクがあれば表示し、なければメッセージを終了します。
        /// </summary>
        protected override void GoNext()
        {
            string text = GetNextChunk();
            if (text != null)
            {
                ShowChunk(text);
                return;
            }
            // Past the last chunk, Finish gets null, so it takes one of the non-selection
            // branches.
            Finish(null);
        }

        /// <summary>
        /// 入力や選択を渡してメッセージを終了し、ウィンドウを閉じます。
        /// </summary>
        void Finish(string eventId)
        {
            this.OnClickOK(new RoutedEventArgs());
            // The command is held in a local so the worker lambda keeps this command even if Show
            // gives the shared window a new one before the lambda runs.
            var command = MessageCommand;
            // Windows made outside an event (an editor's input dialog) only close.
            if (command.Invoker != null)
            {
                // An option button passes its event id to InvokeSelection; OK and Enter pass null
                // and use the branches below.
                if (command.InputDataType == InputDataType.Selection && !string.IsNullOrEmpty(eventId))
                {
                    command.InvokeSelection(eventId);
                }
                else if (command.Invoker.InvokerType == EventInvokerType.Party && UserDataManager.UsingCharacter.Party != null)
                {
                    // The text is read now, on the UI thread, so the worker sends the value as it
                    // was at finish.
                    string value = GetInputValue();
                    AsyncUtility.InvokeByWorker(() =>
                    {
                        UserDataManager.QuestNotesClient.CharacterInvokeEventGoNextAsync(UserDataManager.UserToken, EventInvokerType.Party, command.Id, value);
                    }, false);
                }
                else
                {
                    // The input is stored before TrySetResult releases whoever awaits TaskSource.
                    command.SetInputVariable();
                    command.TaskSource.TrySetResult(true);
                }
            }
            // Close runs on every path, including windows with no Invoker.
            Close();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            GoNext();
        }

        private void optionButton_Click(object sender, RoutedEventArgs e)
        {
            // Tag holds the option's EventId, set when the button was created in ShowChunk.
            Finish((string)((Button)sender).Tag);
        }

        private void textBoxInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like OK: it shows the next chunk or finishes.
            if (e.Key == Key.Enter)
            {
                GoNext();
            }
        }
    }
}
