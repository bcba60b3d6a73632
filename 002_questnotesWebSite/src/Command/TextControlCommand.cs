/*
 * Builds a word-wrapping TextBlock that shows configurable text in a configurable colour and font
 * size. The base class asks CreateNewElement for a fresh element and then hands it to
 * SetControlProperties together with the running EventInvoker. There, Content and Size first go
 * through TextUtility.ReplaceAllSpecialText so their values can depend on the invoker. The colour
 * string is turned into a Color by the project's ColorConverter.
 */
using System;
using System.Windows.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Extend;
using QuestNotesCommon.Attribute;
using System.Windows;
using System.Windows.Media;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// テキストコントロールをを操作するコマンドです。
    /// </summary>
    [HeaderAttribute("テキストコントロールの操作")]
    [DescriptionAttribute("テキストコントロールを操作します。")]
    [questnotesWebSite.Attribute.EditableControl(typeof(questnotesWebSite.Controls.CommandControl.ControlCommandControl))]
    public class TextControlCommand : ControlCommandBase
    {
        #region プロパティ
        /// <summary>
        /// コンテントを取得、設定します。
        /// </summary>
        [DescriptionAttribute("表示するテキストを指定します。")]
        [HeaderAttribute("テキスト")]
        public string Content
        {
            get;
            set;
        }
        /// <summary>
        /// サイズを取得、設定します。
        /// </summary>
        [CommandControlMemberAttribute(CommandControlMemberType.StringOrOperation)]
        [HeaderAttribute("文字サイズ")]
        [DescriptionAttribute("文字サイズを設定します。")]
        public string Size
        {
            get;
            set;
        }
        /// <summary>
        /// カラーを取得、設定します。
        /// </summary>
        [HeaderAttribute("色")]
        [DescriptionAttribute("文字の色を設定します。")]
        public string Color
        {
            get;
            set;
        }



        #endregion

        #region その他のメソッド
        /// <summary>
        /// 文字の色を取得します。
        /// </summary>
        public System.Windows.Media.Color GetColor()
        {
            questnotesWebSite.Utility.ColorConverter c = new questnotesWebSite.Utility.ColorConverter();
            // The converter's result is used only for its Color, so the caller can wrap that
            // colour in a brush of its own.
            return c.Convert(Color).Color;
        }
        /// <summary>
        /// 文字列に変換します。
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            return string.Format("[{0}] コンテント：{1}　", Name, Content);
        }
        #endregion
        #region コンストラクタ

        /// <summary>
        /// <see cref="questnotesWebSite.Command.TextControlCommand"/>クラスの新しいインスタンスを生成します。
        /// </summary>
        public TextControlCommand()
			:base()
        {
            // The defaults give new commands a usable look: size "20" parses to 20.0, and
            // "#ff000000" is opaque black in ARGB hex form.
            Size = "20";
            Color = "#ff000000";
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// <see cref="questnotesWebSite.Command.ControlCommandBase"/>オーバーライド
        /// </summary>
        protected override FrameworkElement CreateNewElement()
        {
            return new TextBlock()
            {
                TextWrapping = TextWrapping.Wrap
            };
        }

        /// <summary>
        /// <see cref="questnotesWebSite.Command.ControlCommandBase"/>オーバーライド
        /// </summary>
        protected override void SetControlProperties(FrameworkElement control, EventInvoker invoker)
        {

            // The base properties are set before the text-specific ones.
            base.SetControlProperties(control, invoker);
            // An element that is not a TextBlock receives only the base properties.
            TextBlock textBox = control as TextBlock;
            if (textBox != null)
            {
                string text = questnotesWebSite.Utility.TextUtility.ReplaceAllSpecialText(Content, invoker);
                textBox.Text = text;
				 
                // A new brush is built on every call, so a changed Color string takes effect the
                // next time the properties are applied.
                textBox.Foreground = new SolidColorBrush(GetColor());

                // Size is declared as StringOrOperation, so it can contain special text. It has to
                // be resolved before it can be parsed as a number.
                string size = questnotesWebSite.Utility.TextUtility.ReplaceAllSpecialText(Size, invoker);
                double resultSize = 0.0;
                // If the resolved size does not parse (for example "abc" or an empty string),
                // FontSize keeps its current value. The string "24" gives a FontSize of 24.0.
                if (double.TryParse(size, out resultSize))
                {
                    textBox.FontSize = resultSize;
                }
            }
        }
        #endregion
    }
}
