/*
 * A message dialog that shows text one chunk at a time, with an icon chosen by NotifyType and an
 * OK button, plus a Cancel button unless ButtonType is OK. The three static entry points build a
 * window, set its text, buttons and type, and show it: ShowDialogTaskAsync awaits the
 * DialogResult, ShowDialog runs a callback on close, and Show places the window through
 * WindowManager. When the window loads, it splits the text into chunks, picks the icon, and shows
 * the first chunk. Each OK click then shows the next chunk, until none is left and DialogResult
 * becomes true. The constructor adds each instance to WindowManager.Windows, and the Closed
 * handler removes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using questnotesWebSite.Window;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;
using System.Threading.Tasks;
using questnotesWebSite.Extend;
using questnotesWebSite.Enums;
using questnotesWebSite.Data;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite
{
    /// <summary>
    /// メッセージウィンドウを管理するクラスです。
    /// </summary>
    public partial class NotifyChildWindow : MessageWindowBase
    {
        /// <summary>
        /// いろいろな時に呼び出されるメソッドです。
        /// </summary>
        Func<object, EventArgs, bool?> clickFunc;

        /// <summary>
        /// 招待メッセージ用のデータです。
        /// </summary>
        public Character CharacterData { get; set; }

        /// <summary>
        /// 表示をどちらにするかや表示する画像にも関わるデータです。
        /// </summary>
        public NotifyChildWindowType NotifyType { get; set; }

        /// <summary>
        /// メッセージウィンドウを作成する際に使用するボタンタイプです。
        /// </summary>
        public NotifyChildWindowButton ButtonType { get; set; }

        /// <summary>
        /// 表示されるテキストです。
        /// </summary>
        public string MessageContent { get; set; }

        /// <summary>
        /// OKボタンです。
        /// </summary>
        protected override Button OKButtonBase
        {
            get
            {
                // Hands the base class this window's own OK button, so inherited code that sets
                // the button's content or enabled state acts on a real control.
                return OKButton;
            }
        }

        /// <summary>
        /// 非同期でウィンドウ表示をして結果を返すメソッドです。
        /// </summary>
        /// <param name="message">表示するメッセージです。</param>
        /// <param name="button">表示するボタンの形です。</param>
        /// <param name="type">ボタンの種類です。</param>
        /// <param name="func">特殊演出用のメソッドです。</param>
        /// <returns></returns>
        public static async Task<bool?> ShowDialogTaskAsync(string message, NotifyChildWindowButton button = NotifyChildWindowButton.OK, NotifyChildWindowType type = NotifyChildWindowType.Info, Func<object, EventArgs, bool?> func = null)
        {
            // The task completes when Closed fires, not when ShowDialog returns, so the caller
            // awaits the user's answer.
            var result = new TaskCompletionSource<bool?>();
            var window = new NotifyChildWindow()
            {
                MessageContent = message,
                ButtonType = button,
                NotifyType = type
            };
            window.clickFunc = func;
            // TrySetResult ignores any later Closed event, so the awaited value is the
            // DialogResult at the first close: true, false, or whatever clickFunc returned.
            window.Closed += (s, e) => result.TrySetResult(window.DialogResult);
            // clickFunc is set before the window is shown, so OKButton_Click already sees it on
            // the first click.
            window.ShowDialog();

            return await result.Task;
        }

        /// <summary>
        /// チャットウィンドウにいれず表示だけをして何か操作したあとなにかをするメソッドです。
        /// </summary>
        /// <param name="message">表示するメッセージです。</param>
        /// <param name="button">ボタンの形です。</param>
        /// <param name="type">ダイアログの種類です。</param>
        /// <param name="closed">操作後すること</param>
        public static void ShowDialog(string message, NotifyChildWindowButton button = NotifyChildWindowButton.OK, NotifyChildWindowType type = NotifyChildWindowType.Info, Action<object, EventArgs> closed = null)
        {
            var window = new NotifyChildWindow
                                  {
                                      MessageContent = message,
                                      ButtonType = button,
                                      NotifyType = type
                                  };
            // Without a callback, closing runs only the window's own cleanup handler.
            if (closed != null)
            {
                window.Closed += new EventHandler(closed);
            }

            window.ShowDialog();
        }

        /// <summary>
        /// 画面レイヤーの1番上に表示して指定した位置に表示します。
        /// </summary>
        /// <param name="message">メッセージです。</param>
        /// <param name="button">ボタンです。</param>
        /// <param name="type">ダイアログ種類です。</param>
        /// <param name="isImportant">表示優先度です。</param>
        /// <param name="closed">閉じられた場合の処理です。</param>
        /// <param name="parentWindow">合成したい場合の親の指定です。</param>
        public static void Show(string message, NotifyChildWindowButton button = NotifyChildWindowButton.OK, NotifyChildWindowType type = NotifyChildWindowType.Info, bool isImportant = false, Action<object, EventArgs> closed = null, FloatableWindow parentWindow = null)
        {
            var window = new NotifyChildWindow
            {
                MessageContent = message,
                ButtonType = button,
                NotifyType = type
            };

            // Only windows not marked important join the WindowManager.Unimportant group;
            // important ones keep their default group.
            if (!isImportant)
            {
                window.Group = WindowManager.Unimportant;
            }

            if (closed != null)
            {
                window.Closed += new EventHandler(closed);
            }

            // The window is centred on both axes; parentWindow may stay null when it is not
            // combined with another window.
            WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center, parentWindow);
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public NotifyChildWindow()
        {
            InitializeComponent();
            // Setup waits for Loaded, because the static methods set MessageContent, ButtonType
            // and NotifyType after this constructor has run.
            Loaded += NotifyChildWindow_Loaded;
            ButtonType = NotifyChildWindowButton.OK;
            NotifyType = NotifyChildWindowType.Caution;
            MessageContent = "";
            
            // Registration here is paired with the removal in NotifyChildWindow_Closed, so
            // WindowManager.Windows lists each open notify window once.
            WindowManager.Windows.Add(this);
            Title = "Info";
            Closed += NotifyChildWindow_Closed;
            
        }

        /// <summary>
        /// 削除処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void NotifyChildWindow_Closed(object sender, EventArgs e)
        {
            // Remove returns false when the window is no longer in the list, so a second Closed
            // event does nothing.
            bool result = WindowManager.Windows.Remove(this);
        }

        /// <summary>
        /// 初期化処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void NotifyChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (MessageCommand == null)
            {
                // Used only when no MessageCommand is attached. Splits at a literal backslash
                // followed by r, with or without a newline after it, so "A\r" + newline + "B"
                // gives the chunks "A" and "B".
                SplitedContent = MessageContent.Split(new string[] { "\\r\n", "\\r" }, StringSplitOptions.None).ToList();
            }
            else
            {
                // Parsing ignores case; a Thumbnail that names no enum value keeps the default type.
                NotifyChildWindowType type;
                if (Enum.TryParse(MessageCommand.Thumbnail, true, out type)) NotifyType = type;
            }

            // With an OK-only layout the Cancel button is collapsed and the OK margin is cleared,
            // so OK sits alone.
            if (ButtonType == NotifyChildWindowButton.OK)
            {
                CancelButton.Visibility = System.Windows.Visibility.Collapsed;
                OKButton.Margin = new Thickness(0, 0, 0, 0);
            }

            // Caution, Error and Tutorial each load an icon. Info leaves imageInfo as the markup
            // set it. CharacterInvite uses the face image of CharacterData.
            if (NotifyType == NotifyChildWindowType.Caution)
            {
                Uri uri = new Uri("/questnotesWebSite;component/Image/warning_48.png", UriKind.Relative);
                BitmapImage image = new BitmapImage(uri);
                imageInfo.Source = image;
            }
            else if (NotifyType == NotifyChildWindowType.Error)
            {
                Uri uri = new Uri("/questnotesWebSite;component/Image/cancel_48.png", UriKind.Relative);
                BitmapImage image = new BitmapImage(uri);
                imageInfo.Source = image;
            }
            else if (NotifyType == NotifyChildWindowType.Info)
            {
            }           
            else if (NotifyType == NotifyChildWindowType.Tutorial)
            {
                Uri uri = new Uri("/questnotesWebSite;component/Image/bulb_48.png", UriKind.Relative);
                BitmapImage image = new BitmapImage(uri);
                imageInfo.Source = image;

                // Only the Tutorial type also plays a sound when it opens.
                UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/tips.mp3", false,501,1,true);
            }
            else if (NotifyType == NotifyChildWindowType.CharacterInvite)
            {
                // CharacterData must be set before a CharacterInvite window loads, since its
                // CharacterBase is read here. The invite tutorial is shown only when a face image
                // is present.
                if(string.IsNullOrEmpty(CharacterData.CharacterBase.FaceImage)==false)
                {
                    Uri uri = UriExtend.CreateOrDefault(CharacterData.CharacterBase.FaceImage);
                    BitmapImage image = new BitmapImage(uri);
                    imageInfo.Source = image;
                    TutorialUtility.ShowTutorial("Invite");
                }
            }


            

            // The first chunk is read without writing it to the chat log. For example, text "Hi"
            // with no separator becomes one chunk, so the next OK click finds nothing more and
            // closes the window.
            linkTextBox.Text = GetNextChunk(false);

            BringToFront(true);
                        
        }

        /// <summary>
        /// INPUTの時にOptionが終わった際にOKボタンなどのセットアップを行わない用にしています。
        /// </summary>
        /// <param name="textAmount"></param>
        public override void OnChangedProcessMode(string textAmount)
        {
        }

        /// <summary>
        /// OKボタンがクリックされた際の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            //専用のメソッドがない場合
            if(clickFunc==null) 
            {
                GoNext();
            }
            else
            {
                // A custom click handler takes over entirely: chunks are no longer advanced, and
                // its return value becomes DialogResult.
                DialogResult = clickFunc(sender, e);
            }
        }

        /// <summary>
        /// 次のメッセージがある場合その処理を行う　なければ閉じます。
        /// </summary>
        protected override void GoNext()
        {
            // GetNextChunk returns null once every chunk has been read. It also returns "" for an
            // empty chunk, such as the one between two separators in a row.
            string text = GetNextChunk(false);

            //空なら閉じる
            if (string.IsNullOrEmpty(text))
            {
                // A null or empty chunk both end the dialog with true. An empty chunk in the
                // middle of the text therefore closes the window before any later chunks are
                // shown.
                DialogResult = true;
            }
            //メッセージがあるなら表示する
            else
            {
                linkTextBox.Text = text;
            }
        }

        /// <summary>
        /// Cancelボタンがクリックされた場合の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // False is what ShowDialogTaskAsync returns when the user cancels.
            DialogResult = false;
        }
    
        /// <summary>
        /// 表示テキストです。
        /// </summary>
        /// <returns></returns>
        public override string GetCurrentText()
        {
            // Returns the chunk on screen now, which is not the whole message.
            return linkTextBox.Text;
        }
    }
}
