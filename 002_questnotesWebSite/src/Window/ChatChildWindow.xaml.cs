/*
 * Floating chat window in which the target box picks how a send is handled. Text starting with "/"
 * selects a script command from ChatCommandList, other non-empty text names a character for a
 * private message, and empty text means a board-wide room message. A reactive pipeline on the
 * content box tells the party when the text flips between empty and non-empty. AddContent appends
 * paragraphs to linkTextBox and keeps the view at the bottom unless the user has scrolled up. In
 * that case LayoutUpdated holds the saved offset and an unread mark stays visible until the scroll
 * bar reaches the bottom again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Reactive.Linq;
using System.Reactive;
using System.Reactive.Subjects;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Window
{
    public partial class ChatChildWindow : FloatableWindow
    {


        /// <summary>
        /// Only the setter is public; each assignment reapplies the send button and text box state
        /// at once.
        /// </summary>
        private bool isChatEnabled = true;
        public bool IsChatEnabled
        {
            private get { return isChatEnabled; }
            set
            {
                isChatEnabled = value;
                ChangeTextBoxEnable();
            }
        }
        /// <summary>
        /// Set by ScrollToBottomIfBottom while the user is scrolled away from the bottom. While it
        /// is set, LayoutUpdated pins the view to _currentOffset and new messages show the unread
        /// mark.
        /// </summary>
        private bool isRequireScrollReset = false;
        /// <summary>
        /// Set by any scroll bar drag and cleared only when HideNotReadMark finds the view at the
        /// bottom again.
        /// </summary>
        private bool isScrolling = false;
        /// <summary>
        /// Last known emptiness of the content box, compared by IsChangeTextBoxState to detect
        /// transitions.
        /// </summary>
        private bool isEmptyChatText = true;

        const string ForbiddenMeesage = "現在チャットが禁止されています";
        /// <summary>
        /// Decides whether chat gating applies. It applies when the target is empty or selects a
        /// public chat script command. Any other target, such as a character name or another
        /// command, keeps sending possible even while chat is disabled.
        /// </summary>
        private void ChangeTextBoxEnable()
        {
            //スクリプト発動権限がないならオフ 
            bool isNonScript = GetSelectedScriptCommand() is Interface.IPublicChatScriptCommand || string.IsNullOrEmpty(comboBoxExtend1.myAutoCompleteBox1.Text);

            if (isNonScript)
            {
                // With chat disabled, the content box becomes read-only and is overwritten with
                // the fixed forbidden message.
                buttonSend.IsEnabled = isChatEnabled;
                textBoxContent.IsReadOnly = !isChatEnabled;
                if (!isChatEnabled)
                {
                    //チャット不能テキスト
                    textBoxContent.Text = ForbiddenMeesage;
                }
            }
            else
            {
                // The forbidden message is cleared only if it is still the exact text, so anything
                // the user typed stays.
                if (textBoxContent.Text == ForbiddenMeesage)
                {
                    //チャット不能テキスト
                    textBoxContent.Text = string.Empty;
                }
                buttonSend.IsEnabled = true;
                textBoxContent.IsReadOnly = false;
            }

            // The background follows isChatEnabled alone, even when the branch above left input
            // enabled.
            if (isChatEnabled)
            {
                textBoxContent.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            }
            else
            {
                textBoxContent.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.LightGray);
            }
        }


        public ChatChildWindow()
        {
            InitializeComponent();
            comboBoxExtend1.myAutoCompleteBox1.TextChanged += new System.Windows.RoutedEventHandler(myAutoCompleteBox1_TextChanged);
            // The command list is loaded before any target text is typed, because ChangeText and
            // GetSelectedScriptCommand read it.
            ChatCommandList = Utility.ChatCommandUtility.GetChatCommandList();

            setComboBox();

            this.Name = "ChatChildWindow";

            scrollViewer1.LayoutUpdated += new EventHandler(scrollViewer1_LayoutUpdated);
            // Because Where runs before Throttle, isEmptyChatText updates on every raw event. Only
            // the last transition within a one-second quiet period is sent, and it is sent on the
            // dispatcher. For example, typing "a" and then deleting it within a second sends a
            // single message with IsWriting false.
            Observable.FromEventPattern<
       TextChangedEventHandler, TextChangedEventArgs>(

            h => textBoxContent.TextChanged += h, h => textBoxContent.TextChanged -= h)
        .Where(p => IsChangeTextBoxState())
        .Throttle(TimeSpan.FromSeconds(1))
        .ObserveOnDispatcher().Subscribe(p =>
        {
            // The writing state is sent only while the character is in a party, and only for an
            // empty target or a chat script command.
            if (UserDataManager.UsingCharacter.Party != null)
            {
                if (GetSelectedScriptCommand() is Interface.IChatScriptCommand || string.IsNullOrEmpty(comboBoxExtend1.Text))
                {
                    QuestNotesCommon.Message.ChatStateChangeMessage message = new QuestNotesCommon.Message.ChatStateChangeMessage();
                    message.IsWriting = !isEmptyChatText;
                    message.BroadcastType = QuestNotesCommon.Message.BroadcastType.Party;

                    UserDataManager.QuestNotesClient.SendMessage(message, true);
                }
            }
        });
        }

        /// <summary>
        /// Returns true only when the content box crosses between empty and non-empty, and records
        /// the new state as a side effect. Ordinary edits inside non-empty text return false.
        /// </summary>
        private bool IsChangeTextBoxState()
        {
            if (isEmptyChatText && !string.IsNullOrEmpty(textBoxContent.Text))
            {
                isEmptyChatText = false;
                return true;
            }
            else if (!isEmptyChatText && string.IsNullOrEmpty(textBoxContent.Text))
            {
                isEmptyChatText = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// While a reset is required, any layout pass that moved the scroll offset, such as a new
        /// paragraph, is pulled back to the saved position.
        /// </summary>
        void scrollViewer1_LayoutUpdated(object sender, EventArgs e)
        {
            if (isRequireScrollReset)
            {
                if (scrollViewer1.VerticalOffset != _currentOffset)
                {
                    scrollViewer1.ScrollToVerticalOffset(_currentOffset);
                }
            }
        }

        /// <summary>
        /// These four fixed entries occupy indexes 0 to 3. The trimming in SendPrivateMessage
        /// removes only later entries.
        /// </summary>
        void setComboBox()
        {
            comboBoxExtend1.comboBox1.Items.Add("");
            comboBoxExtend1.comboBox1.Items.Add("/party");
            comboBoxExtend1.comboBox1.Items.Add("/notice");
            comboBoxExtend1.comboBox1.Items.Add("/dice");
        }

        /// <summary>
        /// Exceptions from ChangeText are swallowed, so a failure while switching suggestions never
        /// escapes the text-changed event.
        /// </summary>
        void myAutoCompleteBox1_TextChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                ChangeText();
            }
            catch
            {

            }

        }
        void ChangeText()
        {

            ChangeTextBoxEnable();

            // A leading "/" switches the suggestions to script commands matched by prefix on their
            // ToString text. Any other text switches them to party members matched by name prefix.
            if (comboBoxExtend1.myAutoCompleteBox1.Text.StartsWith("/"))
            {
                //チャットコマンドだった場合
                comboBoxExtend1.myAutoCompleteBox1.ItemsSource = ChatCommandList;

                comboBoxExtend1.myAutoCompleteBox1.ItemFilter =
                    (text, o) =>
                    {
                        Interface.IScriptCommand co = o as Interface.IScriptCommand;

                        if (co.ToString().StartsWith(text))

                        {
                            return true;
                        }
                        return false;
                    };



            }
            else
            {
                //ダイスからキャラクター一覧に切り替えたとき
                if (UserDataManager.UsingCharacter.Party != null)
                {
                    comboBoxExtend1.myAutoCompleteBox1.ItemsSource = UserDataManager.UsingCharacter.Party.Character;

                    comboBoxExtend1.myAutoCompleteBox1.ItemFilter =
                        (text, o) =>
                        {
                            ServiceReference1.Character co = o as ServiceReference1.Character;

                            if (co.Name.StartsWith(text))

                            {
                                return true;
                            }
                            return false;
                        };
                }
            }
        }

        /// <summary>
        /// Setting the text raises TextChanged, so ChangeText updates the suggestions and the send
        /// state as if the user had typed it.
        /// </summary>
        public void SetTarget(string target)
        {
            comboBoxExtend1.myAutoCompleteBox1.Text = target;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void textBoxTarget_GotFocus(object sender, RoutedEventArgs e)
        {
            Controls.MainViewControl.SetHelpText("メッセージのあて先を指定できます。/partyと指定した場合パーティーへ送信します。");
        }

        private void textBoxContent_GotFocus(object sender, RoutedEventArgs e)
        {
            Controls.MainViewControl.SetHelpText("他のプレイヤーとチャットすることができます。");
        }

        private void textBoxContent_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter sends only while the send button is enabled, so the keyboard follows the same
            // chat gating as the button.
            if (e.Key == System.Windows.Input.Key.Enter && buttonSend.IsEnabled)
            {
                sendMessage();
            }
        }

        private void buttonSend_Click(object sender, RoutedEventArgs e)
        {
            sendMessage();
        }

        List<Interface.IScriptCommand> _chatCommandList;
        /// <summary>
        /// Returns a command only for text starting with "/" whose lowercased form equals a
        /// command's ToString. For example, "/Party" is compared as "/party". Non-command text or
        /// no match returns null.
        /// </summary>
        private Interface.IScriptCommand GetSelectedScriptCommand()
        {
            if (comboBoxExtend1.myAutoCompleteBox1.Text.StartsWith("/"))
            {
                //チャットコマンドだった場合
                string chatCommandText = comboBoxExtend1.myAutoCompleteBox1.Text.ToLower();

                return ChatCommandList.Where(p => p.ToString() == chatCommandText).FirstOrDefault();
            }
            return null;
        }
        List<Interface.IScriptCommand> ChatCommandList
        {
            get { return _chatCommandList; }
            set { _chatCommandList = value; }
        }

        /// <summary>
        /// Looks up the recipient by exact name among the characters on the current board and
        /// echoes the message locally in the private color before sending it personally to that
        /// character's Id. If no character matches, only a system notice is added.
        /// </summary>
        private void SendPrivateMessage(string content)
        {
            //内緒メッセージだったら
            var chara = UserDataManager.UsingCharacter.Board.Character.Where(p => p.Name == comboBoxExtend1.Text).FirstOrDefault();
            if (chara != null)
            {
                string viewContent = string.Format("(To {0}: {1})", chara.Name, content);
                AddContent(UserDataManager.UsingCharacter.Id, viewContent, Enums.SystemColors.Private);
                QuestNotesCommon.Message.ChatMessage chatMessage = new QuestNotesCommon.Message.ChatMessage();
                chatMessage.BroadcastType = QuestNotesCommon.Message.BroadcastType.Personal;
                chatMessage.ChatMessageType = QuestNotesCommon.Message.ChatMessageType.Private;
                chatMessage.Target = chara.Id;
                chatMessage.Content = content;


                UserDataManager.QuestNotesClient.SendMessage(chatMessage, true);
            }
            else
            {
                AddContent(string.Empty, "指定したキャラクターは同一ボードに存在していません。", Enums.SystemColors.System);
            }

            //新規チャットコマンドだったら追加しとく
            if (!comboBoxExtend1.comboBox1.Items.Contains(comboBoxExtend1.myAutoCompleteBox1.Text))
            {
                comboBoxExtend1.comboBox1.Items.Add(comboBoxExtend1.myAutoCompleteBox1.Text);
                if (comboBoxExtend1.comboBox1.Items.Count > 10)
                {
                    comboBoxExtend1.comboBox1.Items.RemoveAt(5);
                }
            }
        }

        private void sendMessage()
        {
            //チャットコマンド、あてがないメッセージとかを送信

            string content = textBoxContent.Text;
            // A matched command takes priority and is invoked even with empty content. Otherwise
            // nothing is sent for empty content.
            var scriptCommand = GetSelectedScriptCommand();


            if (scriptCommand != null)
            {
                //スクリプト実行
                scriptCommand.Invoke(content);
            }
            else if (!string.IsNullOrEmpty(textBoxContent.Text))
            {
                //スクリプト以外の何か
                if (!string.IsNullOrEmpty(comboBoxExtend1.myAutoCompleteBox1.Text))
                {
                    //内緒メッセージだったら
                    SendPrivateMessage(content);
                }
                else
                {
                    //あてなしパブリックチャット
                    QuestNotesCommon.Message.ChatMessage chatMessage = new QuestNotesCommon.Message.ChatMessage();
                    chatMessage.Content = content;
                    chatMessage.ChatMessageType = QuestNotesCommon.Message.ChatMessageType.Room;
                    chatMessage.BroadcastType = QuestNotesCommon.Message.BroadcastType.Board;

                    UserDataManager.QuestNotesClient.SendMessage(chatMessage, true);
                }
            }
            // The content box is cleared on every path, including when nothing was sent.
            textBoxContent.Text = "";
        }

        /// <summary>
        /// Adds an arbitrary element as its own paragraph. Unlike the text overload, it forces a
        /// layout pass and never shows the unread mark.
        /// </summary>
        public void AddContent(System.Windows.FrameworkElement element)
        {
            InlineUIContainer container = new InlineUIContainer();
            container.Child = element;
            System.Windows.Documents.Paragraph paragraph = new System.Windows.Documents.Paragraph();
            paragraph.Inlines.Add(container);

            linkTextBox.Blocks.Add(paragraph);
            ScrollToBottomIfBottom();
            linkTextBox.UpdateLayout();
            this.BringToFront(false);
        }





        /// <summary>
        /// 通常の色で発言を追加します。
        /// </summary>
        public void AddContent(string characterId, string content)
        {
            AddContent(characterId, content, Enums.SystemColors.Normal);
        }

        /// <summary>
        /// Builds one paragraph: an optional speaker icon, the content split into link and text
        /// inlines, and an optional card icon. It then appends the paragraph and applies the scroll
        /// and unread-mark rules.
        /// </summary>
        public void AddContent(string characterId, string content, System.Windows.Media.Color color, Interface.IDetailData data = null)
        {
            System.Windows.Documents.Paragraph paragraph = new System.Windows.Documents.Paragraph();

            // The speaker icon is added only when an id is given. Its Tag holds that id, which is
            // read back when it is right-clicked.
            if (!string.IsNullOrEmpty(characterId))
            {
                Image talkMarkImg = new Image();
                talkMarkImg.Stretch = System.Windows.Media.Stretch.Uniform;
                talkMarkImg.Width = 11;
                talkMarkImg.Height = 11;
                System.Windows.Media.Imaging.BitmapImage cardBitmapImage = new System.Windows.Media.Imaging.BitmapImage(new Uri("/questnotesWebSite;component/Image/Board/chat.png", UriKind.Relative));
                talkMarkImg.Source = cardBitmapImage;
                talkMarkImg.Tag = characterId;
                talkMarkImg.MouseRightButtonUp += new System.Windows.Input.MouseButtonEventHandler(talkMarkImg_MouseRightButtonUp);

                System.Windows.Interactivity.InvokeCommandAction helpCommand = new System.Windows.Interactivity.InvokeCommandAction();

                var helpControlBehavior = new questnotesWebSite.Behavior.HelpControlBehavior();

                helpControlBehavior.HelpText = "右クリックで発言者の詳細を表示します。";
                helpControlBehavior.Attach(talkMarkImg);
                System.Windows.Interactivity.Interaction.GetBehaviors(talkMarkImg).Add(helpControlBehavior);
                System.Windows.Documents.InlineUIContainer container = new InlineUIContainer();
                container.Child = talkMarkImg;
                paragraph.Inlines.Add(container);
            }


            foreach (var inline in Controls.LinkTextBox.GetLinkInline(content))
            {
                if (!(inline is Hyperlink))
                {
                    // Only non-hyperlink inlines get the requested color, so links keep their own
                    // styling.
                    inline.Foreground = new System.Windows.Media.SolidColorBrush(color);
                }
                paragraph.Inlines.Add(inline);
            }

            if (data != null)
            {

                // A card icon appears only for these four detail types. Any other IDetailData is
                // ignored.
                if (data is ServiceReference1.CharacterSkill || data is ServiceReference1.Skill || data is ServiceReference1.CharacterItem || data is ServiceReference1.Item)
                {
                    Image cardMarkImg = new Image();
                    cardMarkImg.Stretch = System.Windows.Media.Stretch.Uniform;
                    cardMarkImg.Width = 12;
                    cardMarkImg.Height = 12;
                    System.Windows.Media.Imaging.BitmapImage cardBitmapImage = new System.Windows.Media.Imaging.BitmapImage(new Uri("/questnotesWebSite;component/Image/card.png", UriKind.Relative));
                    cardMarkImg.Source = cardBitmapImage;
                    // The right-button-down handler only marks the event handled, and the
                    // right-button-up handler opens the detail window.
                    cardMarkImg.MouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(block_MouseRightButtonDown);
                    cardMarkImg.MouseRightButtonUp += new System.Windows.Input.MouseButtonEventHandler(block_MouseRightButtonUp);
                    cardMarkImg.Tag = data;

                    System.Windows.Interactivity.InvokeCommandAction helpCommand = new System.Windows.Interactivity.InvokeCommandAction();
                    var helpControlBehavior = new questnotesWebSite.Behavior.HelpControlBehavior();
                    helpControlBehavior.HelpText = "右クリックで詳細を表示します。";
                    helpControlBehavior.Attach(cardMarkImg);
                    System.Windows.Interactivity.Interaction.GetBehaviors(cardMarkImg).Add(helpControlBehavior);
                    InlineUIContainer container = new InlineUIContainer();
                    container.Child = cardMarkImg;
                    paragraph.Inlines.Add(container);
                }
            }
            linkTextBox.Blocks.Add(paragraph);
            ScrollToBottomIfBottom();
            // Must run after ScrollToBottomIfBottom, because that call decides whether a reset is
            // required.
            ShowNotReadMark();
            this.BringToFront(false);
        }

        private void ShowNotReadMark()
        {
            if (isRequireScrollReset)
            {
                notReadMark.Visibility = System.Windows.Visibility.Visible;
            }
        }

        void talkMarkImg_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
            var point = Utility.InputUtility.GetMousePoint();
            Image img = sender as Image;
            // The Tag is the character id string set in AddContent. Player characters and other
            // characters get different context menus at the mouse position.
            var chara = Manager.ServiceDataManager.GetCharacter(img.Tag.ToString());
            if (chara.IsPlayerCharacter)
            {
                Menu.CharacterContextMenu.Open(point, chara);
            }
            else
            {
                Menu.NonPlayerCharacterContextMenu.Open(point, chara);
            }
        }



        /// <summary>
        /// Acts only when nothing is selected in linkTextBox, so an active selection is never
        /// replaced. If the user has scrolled away, it saves the current offset for LayoutUpdated
        /// to restore. Otherwise it puts the caret at the end of the content to keep the newest
        /// line in view.
        /// </summary>
        void ScrollToBottomIfBottom()
        {
            if (linkTextBox.Selection.Start.CompareTo(linkTextBox.Selection.End) == 0)
            {
                if (isScrolling)
                {
                    _currentOffset = scrollViewer1.VerticalOffset;
                    isRequireScrollReset = true;
                }
                else
                {
                    isScrolling = false;
                    isRequireScrollReset = false;
                    //テキストが編集可能かつスクロール中でない場合、必ず最下部固定
                    var end = linkTextBox.ContentEnd;
                    linkTextBox.Selection.Select(end, end);
                }
            }
        }

        /// <summary>
        /// The offset saved by ScrollToBottomIfBottom and restored by LayoutUpdated.
        /// </summary>
        double _currentOffset;
        protected override Size ArrangeOverride(Size finalSize)
        {
            // The scroll bars live inside the viewer's template, so they are searched for on every
            // arrange pass. Removing the handler before adding it keeps repeated passes from
            // attaching it more than once.
            var scrollbars = scrollViewer1.Descendents().OfType<System.Windows.Controls.Primitives.ScrollBar>().ToList();

            foreach (var scrollbar in scrollbars)
            {

                scrollbar.Scroll -= scrollbar_Scroll;
                scrollbar.Scroll += scrollbar_Scroll;
            }
            return base.ArrangeOverride(finalSize);
        }


        /// <summary>
        /// A user scroll takes control away from automatic pinning, then checks whether the user
        /// has already reached the bottom.
        /// </summary>
        void scrollbar_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            isScrolling = true;
            isRequireScrollReset = false;
            HideNotReadMark();
        }

        void block_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;


            Image imageBlock = sender as Image;
            // The Tag holds the IDetailData that AddContent attached to the card icon.
            DetailChildWindow detailChildWindow = new DetailChildWindow(imageBlock.Tag as Interface.IDetailData);
            Manager.WindowManager.ShowFloatableWindowForDetail(detailChildWindow);
        }

        void block_MouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// UpdateLayout runs first so the offsets are current. Only an exact match between
        /// VerticalOffset and ScrollableHeight counts as the bottom, which hides the mark and lets
        /// new messages scroll automatically again.
        /// </summary>
        private void HideNotReadMark()
        {
            this.UpdateLayout();
            if (scrollViewer1.VerticalOffset == scrollViewer1.ScrollableHeight)
            {
                isScrolling = false;
                notReadMark.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
    }
}
