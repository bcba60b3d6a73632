/*
 * Room chat window that appends message lines to a scrolling panel and sends typed messages to the
 * room. Both AddContent overloads add a child and then auto-scroll only if the reader has not
 * scrolled up since the last auto-scroll, tracked in previousScroolOffset. Lines that carry detail
 * data open a detail window on right-click. Send and Enter both post the text box content as a
 * room-wide chat message and clear the box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QuestNotesCommon.Message;
using questnotesWebSite.Manager;
using questnotesWebSite.Interface;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// 部屋チャット
    /// </summary>
    public partial class RoomChildWindow : FloatableWindow
    {
        /// <summary>前回のスクロールオフセット位置</summary>
        private double previousScroolOffset = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RoomChildWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 会話内容追加
        /// </summary>
        /// <param name="element">会話内容</param>
        public void AddContent(FrameworkElement element)
        {
            stackPanelContent.Children.Add(element);

            // Updating layout first lets the scroll viewer's extent include the new child before
            // the offset comparison and ScrollToBottom.
            stackPanelContent.UpdateLayout();
            // Auto-scroll happens only when the reader is at or below the last auto-scrolled
            // position; e.g. if the last value is 200 and the user has scrolled up to 150, new
            // lines arrive without moving the view.
            if (scrollViewer1.VerticalOffset >= previousScroolOffset)
            {
                scrollViewer1.ScrollToBottom();
                previousScroolOffset = scrollViewer1.VerticalOffset;
            }
        }

        /// <summary>
        /// 会話内容追加
        /// </summary>
        /// <param name="userId">キャラクターID</param>
        /// <param name="content">会話内容</param>
        /// <param name="color">発言色</param>
        /// <param name="data">詳細データ</param>
        public void AddContent(string userId, string content, Color color, IDetailData data = null)
        {
            var block = new TextBlock();
            block.Foreground = new SolidColorBrush(color);
            block.Text = content;
            block.TextWrapping = TextWrapping.Wrap;
            // Only lines with detail data get right-click handlers, and the data rides in Tag for
            // the handler to read.
            if (data != null)
            {
                block.Tag = data;
                block.MouseRightButtonDown += new MouseButtonEventHandler(block_MouseRightButtonDown);
                block.MouseRightButtonUp += new MouseButtonEventHandler(block_MouseRightButtonUp);
            }
            stackPanelContent.Children.Add(block);
            stackPanelContent.UpdateLayout();
            if (scrollViewer1.VerticalOffset >= previousScroolOffset)
            {
                scrollViewer1.ScrollToBottom();
                previousScroolOffset = scrollViewer1.VerticalOffset;
            }
        }

        void block_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var block = sender as TextBlock;
            // The detail window is built from the clicked line's Tag and shown through
            // WindowManager.
            var window = new DetailChildWindow(block.Tag as IDetailData);
            WindowManager.ShowFloatableWindowForDetail(window);
        }

        void block_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handling right-button-down lets the right-button-up that opens the details be raised
            // and suppresses the plug-in context menu.
            e.Handled = true;
        }

        #region イベント

        /// <summary>
        /// [送信]ボタン押下
        /// </summary>
        private void buttonSend_Click(object sender, RoutedEventArgs e)
        {
            sendMessage();
        }

        /// <summary>
        /// メッセージを送信する。
        /// </summary>
        private void sendMessage()
        {
            // Empty input is ignored, so Enter on an empty box sends nothing.
            if (!string.IsNullOrEmpty(textBoxContent.Text))
            {
                var content = textBoxContent.Text;
                var message = new ChatMessage();
                message.Content = content;
                // Both the broadcast type and the message type are set to Room so the message is
                // addressed to the current room.
                message.BroadcastType = BroadcastType.Room;
                message.ChatMessageType = ChatMessageType.Room;
                UserDataManager.QuestNotesClient.SendMessage(message, true);
                textBoxContent.Text = "";
            }
        }

        /// <summary>
        /// チャット入力キーダウン
        /// </summary>
        private void textBoxContent_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends the same way the Send button does.
            if (e.Key == Key.Enter)
            {
                sendMessage();
            }
        }
        #endregion
    }
}
