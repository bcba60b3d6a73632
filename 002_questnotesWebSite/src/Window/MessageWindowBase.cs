/*
 * Base for floating message windows that show a MessageCommand's text in chunks. Refresh resolves
 * the command's special text, splits it, and resets the read position. GetNextChunk then hands the
 * chunks out in order and can log each one to the chat window. OnChangedProcessMode uses the
 * invoker's EventProcessMode either to skip all the text, to start SetAutoTimer, or, when input or
 * options exist, to relabel OK. The timer calls GoNext on its own unless a later call cancels the
 * shared CancellationTokenSource, and Break drains any unread chunks and cancels the same source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using questnotesWebSite.Interface;
using System.Threading;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;
using System.Threading.Tasks;
using questnotesWebSite.Enums;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// メッセージとして表示するウインドウを管理するクラスの基本となるクラスです。
    /// </summary>
    public class MessageWindowBase : FloatableWindow,
        IMessageViewer
    {
        #region プロパティ

        /// <summary>
        /// このクラスのインスタンスが管理するメッセージを分割したものの情報です。
        /// </summary>
        public List<string> SplitedContent
        {
            get { return splitedContent; }
            set { splitedContent = value; }
        }
        /// <summary>
        /// 現在分割されたメッセージの位置です。
        /// </summary>
        private int currentIndex = 0;

        /// <summary>
        /// OKボタンです。
        /// </summary>
        protected virtual Button OKButtonBase
        {
            get
            {
                // The base class returns null. SetAutoTimer and OnChangedProcessMode set
                // properties on this button, so a subclass that reaches them must override it.
                return null;
            }
        }

        /// <summary>
        /// 指定した文字列の長さから自動送りのタイマーを設定します。
        /// </summary>
        /// <param name="textAmount"></param>
        private async void SetAutoTimer(string textAmount)
        {
            // Any timer still running from an earlier chunk is cancelled first, so it cannot also
            // call GoNext.
            if (CancellationTokenSource != null)
            {
                CancellationTokenSource.TryCancel();
            }
                
            string autoString = "Auto";
            TextBlock autoTextBlock = new TextBlock();
            autoTextBlock.Width = 40;
            autoTextBlock.TextAlignment = TextAlignment.Left;
            autoTextBlock.Text =autoString;

            // The OK button turns into an "Auto" countdown label that gains one dot per step.
            OKButtonBase.Content = autoTextBlock;

            //手動クリック許可
            if(MessageCommand.Invoker.EventProcessMode == EventProcessMode.ManualAuto)
            {
                OKButtonBase.IsEnabled = true;
            }
            else
            {
                OKButtonBase.IsEnabled = false;
            }


            // A new source for each run, so cancelling the old one never stops this countdown.
            CancellationTokenSource = new CancellationTokenSource();
                
            int adjustTime = 500;
            // Splits 500 ms plus 100 ms per character into four steps. For a 10-character string,
            // (500 + 1000) / 4 = 375 ms per step, which is 1.5 s in total.
            int spanTime = (adjustTime + (textAmount.Length * 100)) / 4;
            bool isAutoGo = true;
            for (int i = 0; i < 4; i++)
            {
                // Each step runs on a background thread, so the dots are added back on the UI
                // context after the await. A cancel is read below, not by the step's task.
                bool cancel=await Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(spanTime);
                    return true;
                });
                // A dot is still added on the step in which a cancel is noticed, because the check
                // runs only after each sleep ends.
                autoString += ".";
                autoTextBlock.Text = autoString;
                //次へ進む操作が行われた場合スキップ
                if (CancellationTokenSource.IsCancellationRequested)
                {
                    isAutoGo = false;
                    break;
                }
            }
            //自動で次に行く場合
            if (isAutoGo)
            {
                // Runs only if all four steps pass without a cancel.
                GoNext();
            }
        }

        /// <summary>
        /// OptionがおわったときにOkボタンなどに情報を更新します。
        /// </summary>
        /// <param name="textAmount"></param>
        public virtual void OnChangedProcessMode(string textAmount)
        {
            if(CancellationTokenSource != null)
            { 
                CancellationTokenSource.TryCancel();
            }
            // Auto and skip apply only to plain text with no input type and no options. Any other
            // mode leaves the button as it is.
            if (MessageCommand.InputDataType == InputDataType.None && MessageCommand.Options.Count == 0)
            {
                //スキップ
                if(MessageCommand.Invoker.EventProcessMode == EventProcessMode.Skip)
                {
                    // Skip completes the command's task, so the event moves on without waiting for
                    // a click, then reads past every remaining chunk.
                    MessageCommand.TaskSource.TrySetResult(true);
                    MessageCommand.Break();
                }
                else if((MessageCommand.Invoker.EventProcessMode == EventProcessMode.Auto)
                    ||(MessageCommand.Invoker.EventProcessMode == EventProcessMode.ManualAuto))
                {              
                    // textAmount sets only the delay length; the string is never shown.
                    SetAutoTimer(textAmount);                    
                }
            }
            //入力の場合
            else
            {
                // When input or options are present, the button reads "OK" and the user advances
                // by hand.
                OKButtonBase.Content = "OK";
            }
        }

        /// <summary>
        /// OKボタンがクリックされたさいのイベントです。
        /// </summary>
        protected virtual void GoNext()
        {
        }

        /// <summary>
        /// 表示されているメッセージを返すメソッドです。
        /// </summary>
        /// <returns></returns>
        public virtual string GetCurrentText()
        {
            return null;
        }

        /// <summary>
        /// メッセージのコンテンツを分割したものから、次に表示するもの取り出す
        /// もってない場合は空を返します。
        /// </summary>
        /// <returns></returns>
        public string GetNextChunk(bool isWriteLog)
        {
            if (SplitedContent != null)
            {
                // Reading past the end, or before Refresh or a split has filled the list, gives
                // null rather than throwing.
                if (SplitedContent.Count > currentIndex)
                {
                    string text = SplitedContent[currentIndex];
                    // The index moves forward before logging and returning, so each chunk is
                    // handed out once until Refresh resets it to 0.
                    currentIndex++;

                    //ログ書き込みしていい場合
                    if (isWriteLog)
                    {
                        // Logged chunks go to the chat window as System-coloured entries with an
                        // empty sender name.
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent("", text, questnotesWebSite.Enums.SystemColors.System);
                    }

                    return text;
                }
            }
            return null;
        }

        /// <summary>
        /// ログに書き込みながら次に表示するものを取り出します。
        /// </summary>
        /// <returns></returns>
        public string GetNextChunk()
        {
            // Chunks read through this overload are always logged; NotifyChildWindow reads with
            // false to avoid this.
            return GetNextChunk(true);
        }

        /// <summary>
        /// メッセージの表示を更新します。
        /// </summary>
        public override void Refresh()
        {
            // Resets the read position so the chunks just rebuilt are read from the start.
            currentIndex = 0;
            string textMessage = MessageCommand.Content;
            // Special text is replaced before splitting, so a separator that comes from a
            // replacement also splits the text.
            textMessage = TextUtility.ReplaceAllSpecialText(textMessage, this.MessageCommand.Invoker);

            // Uses the same literal backslash-r separators as NotifyChildWindow.
            this.SplitedContent = textMessage.Split(new string[] { "\\r\n", "\\r" }, StringSplitOptions.None).ToList();

            // The title is set only when an invoker exists; Party and Board invokers get a tagged
            // title, and any other type gets plain "Message".
            if (MessageCommand.Invoker != null)
            {
                if (MessageCommand.Invoker.InvokerType == ServiceReference1.EventInvokerType.Party)
                {
                    Title = "[Party]Message";
                }
                else if (MessageCommand.Invoker.InvokerType == ServiceReference1.EventInvokerType.Board)
                {
                    Title = "[Board]Message";
                }
                else
                {
                    Title = "Message";
                }
            }
        }

        public virtual string GetInputValue()
        {
            return null;
        }

        /// <summary>
        /// オーバーライド可能なメソッドです。
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnClickOK(RoutedEventArgs e)
        {
            // When nothing subscribes, no event is raised.
            if (this.ClickOK != null)
            {
                this.ClickOK(this, e);
            }
        }
        /// <summary>
        /// オーバーライド可能なメソッドです。
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnClickSelection(SelectionClickEventArgs e)
        {
            if (this.ClickSelection != null)
            {
                this.ClickSelection(this, e);
            }
        }

        /// <summary>
        /// OKボタンがクリックされたさいに発生するイベントです。
        /// </summary>
        public event EventHandler ClickOK;
        /// <summary>
        /// 選択ボタンがクリックされたさいに発生するイベントです。
        /// </summary>
        public event EventHandler<SelectionClickEventArgs> ClickSelection;

        #endregion
            
        /// <summary>
        /// 現在分割された文字列をすべて読み飛ばします。
        /// </summary>
        public virtual void Break()
        {
            // Draining through the logging overload writes every chunk not yet shown to the chat
            // log.
            string txt=GetNextChunk();            
            while (txt != null)
            {                
                txt = GetNextChunk();
            }
            // Also stops any pending auto-advance, so it cannot call GoNext after the text is
            // gone.
            if (CancellationTokenSource != null)
            {
                CancellationTokenSource.TryCancel();
            }
        }

        /// <summary>
        /// 分割されたメッセージ　
        /// </summary>
        private List<string> splitedContent;
        private MessageCommand messageCommand;
        /// <summary>
        /// メッセージコマンドデータです。
        /// </summary>
        public MessageCommand MessageCommand
        {
            get
            {
                return messageCommand;
            }
            set { messageCommand = value; }
        }

        /// <summary>
        /// 自動送りで使うキャンセル処理ようです。
        /// </summary>
        CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Shared by SetAutoTimer, OnChangedProcessMode and Break; each new countdown replaces the
        /// source held here.
        /// </summary>
        public CancellationTokenSource CancellationTokenSource
        {
            get { return cancellationTokenSource; }
            set { cancellationTokenSource = value; }
        }
    }
}
