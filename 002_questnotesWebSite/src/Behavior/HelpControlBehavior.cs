/*
 * Shows a help string in the main view while the mouse is over the element this behavior is
 * attached to. On attach, it only acts if the element's Help value is still null: it then hooks
 * MouseEnter and MouseLeave and takes its text from HelpText or, when that is empty, from
 * LocalizableAttribute.GetText with DescriptionAttribute on the element's DataContext and the
 * member named by HelpDescriptionPropertyName. MouseEnter sends HelpText to
 * MainViewControl.SetHelpText and MouseLeave clears it with an empty string, and OnDetaching
 * unhooks both handlers.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Controls;

namespace questnotesWebSite.Behavior
{
    /// <summary>
    /// ヘルプ表示のための動作クラス
    /// </summary>
    public class HelpControlBehavior : System.Windows.Interactivity.Behavior<FrameworkElement>
    {
        /// <summary>
        /// <see cref="HelpDescriptionPropertyName" />依存関係プロパティ。
        /// </summary>
        public static readonly DependencyProperty HelpDescriptionPropertyNameProperty = DependencyProperty.Register("HelpDescriptionPropertyName", typeof(string), typeof(HelpControlBehavior), null);

        /// <summary>
        /// 所属しているコンテキストから説明を取得するメンバ名を取得または設定する
        /// </summary>
        public string HelpDescriptionPropertyName
        {
            get
            {
                return (string)GetValue(HelpDescriptionPropertyNameProperty);
            }
            set
            {
                SetValue(HelpDescriptionPropertyNameProperty, value);
            }
        }
         
        /// <summary>
        /// <see cref="HelpText" />依存関係プロパティ。
        /// </summary>
        public static readonly DependencyProperty HelpTextProperty = DependencyProperty.Register("HelpText", typeof(string), typeof(HelpControlBehavior), null);

        /// <summary>
        /// ヘルプ表示のテキストを取得または設定する
        /// </summary>
        public string HelpText
        {
            get
            {
                return (string)GetValue(HelpTextProperty);
            }
            set
            {
                SetValue(HelpTextProperty, value);
            }
        }

        /// <summary>
        /// Help依存関係プロパティ。
        /// </summary>
        public static readonly DependencyProperty HelpProperty = DependencyProperty.Register("Help", typeof(string), typeof(FrameworkElement), null);

        /// <summary>
        /// 関連付け時の処理
        /// </summary>
        protected override void OnAttached()
        {
            if (this.AssociatedObject != null)
            {
                // A non-null Help value on the element makes the whole attach step, including
                // base.OnAttached, be skipped.
                var helpText = this.AssociatedObject.GetValue(HelpProperty);
                if (helpText == null)
                {
                    this.AssociatedObject.MouseEnter += new MouseEventHandler(AssociatedObject_MouseEnter);
                    this.AssociatedObject.MouseLeave += new MouseEventHandler(AssociatedObject_MouseLeave);
                    if (!string.IsNullOrEmpty(this.HelpText))
                    {
                        // Storing the text on the element means a later behavior attaching to the
                        // same element finds a non-null Help value and does nothing.
                        this.AssociatedObject.SetValue(HelpProperty, this.HelpText);
                    }
                    else if (!string.IsNullOrEmpty(this.HelpDescriptionPropertyName))
                    {
                        // The description is read from the DataContext present at attach time and
                        // only goes into HelpText; the element's Help value is left null on this
                        // path.
                        var x = LocalizableAttribute.GetText<DescriptionAttribute>(this.AssociatedObject.DataContext, this.HelpDescriptionPropertyName);
                        this.HelpText = x;
                    }
                    base.OnAttached();
                }
            }
        }

        /// <summary>
        /// マウスがControlから離れた時に呼ばれる
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">マウスカーソル引数</param>
        private void AssociatedObject_MouseLeave(object sender, MouseEventArgs e)
        {
            // Clears unconditionally, even when MouseEnter showed nothing because HelpText was
            // empty.
            MainViewControl.SetHelpText("");
        }

        /// <summary>
        /// マウスがControlに入った時に呼ばれる
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">マウスカーソル引数</param>
        private void AssociatedObject_MouseEnter(object sender, MouseEventArgs e)
        {
            // With an empty HelpText, entering leaves whatever help is already shown.
            if (!string.IsNullOrEmpty(this.HelpText))
            {
                MainViewControl.SetHelpText(this.HelpText);
            }
        }

        /// <summary>
        /// 関連付けの破棄
        /// </summary>
        protected override void OnDetaching()
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in OnAttached; if none was added, the removal has no effect.
            this.AssociatedObject.MouseEnter -= new MouseEventHandler(AssociatedObject_MouseEnter);
            this.AssociatedObject.MouseLeave -= new MouseEventHandler(AssociatedObject_MouseLeave);
            base.OnDetaching();
        }
    }
}
