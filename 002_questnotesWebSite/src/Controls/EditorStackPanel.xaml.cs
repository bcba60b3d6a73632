/*
 * Provides a horizontal row for editing one property, with a right-aligned 100-pixel caption at
 * its left and a help behavior attached to the panel. Header and HelpText are registered
 * dependency properties whose CLR setters also update the caption and the behavior. When the panel
 * loads with PropertyPath bound, the caption and help text are looked up from the Header and
 * Description attributes of the bound source property, replacing whatever Header set. The caption
 * is inserted as the first child, so content added to the panel afterwards follows it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Windows.Media.Animation;
using questnotesWebSite.Behavior;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Controls
{
    /// <summary>
    /// プロパティのエディット
    /// </summary>
    public partial class EditorStackPanel : StackPanel
    {
        /// <summary>
        /// パスのプロパティ
        /// </summary>
        public static readonly DependencyProperty PropertyPathProperty = DependencyProperty.Register(
               "PropertyPath",
               typeof(string),
               typeof(EditorStackPanel),
               null);

        /// <summary>
        /// プロパティのパス
        /// </summary>
        public string PropertyPath
        {
            get
            {
                return (string)GetValue(PropertyPathProperty);
            }
            set
            {
                SetValue(PropertyPathProperty, value);
            }
        }

        /// <summary>
        /// Registered with no metadata or change callback, so only the CLR setter below updates the
        /// caption; a value applied through a binding or style changes the stored value without
        /// touching the text block.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
           "Header",
           typeof(string),
           typeof(EditorStackPanel),
           null);

        /// <summary>
        /// 説明テキスト
        /// </summary>
        public static readonly DependencyProperty HelpTextProperty = DependencyProperty.Register(
           "HelpText",
           typeof(string),
           typeof(EditorStackPanel),
           null);

        /// <summary>
        /// Kept in a field so that the HelpText setter and the Loaded handler can push new text
        /// into the same behavior instance that was attached.
        /// </summary>
        private HelpControlBehavior helpBehavior;

        /// <summary>
        /// Caption shared by the Header setter and the Loaded handler; whichever writes last
        /// decides what is shown.
        /// </summary>
        TextBlock textBlock;
        public EditorStackPanel()
        {
            this.Loaded += new RoutedEventHandler(EditorStackPanel_Loaded);
            this.Orientation = System.Windows.Controls.Orientation.Horizontal;
            Margin = new Thickness(5, 5, 0, 0);

            helpBehavior=new HelpControlBehavior();
            Interaction.GetBehaviors(this).Add(helpBehavior);

            textBlock = new TextBlock();
            textBlock.Width = 100;
            textBlock.TextAlignment = TextAlignment.Right;
            // Inserted at index 0 in the constructor, so children added later sit after the
            // caption.
            Children.Insert(0, textBlock);
        }

        /// <summary>
        /// タイトル。PropertyPathから抜き出したものがデフォルト値となる。
        /// </summary>
        public string Header
        {
            get
            {
                return (string)GetValue(HeaderProperty);
            }
            set
            {
                SetValue(HeaderProperty, value);
                // A null or empty header clears the caption; otherwise a full-width colon is
                // appended, e.g. "Name" becomes "Name：".
                if (String.IsNullOrEmpty(value) == true)
                {
                    textBlock.Text = "";
                }
                else
                {
                    textBlock.Text = value + "：";
                }
            }
        }

        /// <summary>
        /// 説明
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
                helpBehavior.HelpText = value;
            }
        }

        //コントロールがロードされた時はテキスト値を変更する

        void EditorStackPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Only a binding on PropertyPath triggers the lookup; a plain string assigned to
            // PropertyPath yields no binding expression, and the caption stays as Header left it.
            var bindingExp = GetBindingExpression(EditorStackPanel.PropertyPathProperty);

            if (DataContext != null && bindingExp != null)
            {
                var dataItem = bindingExp.DataItem;
                // The binding's own path names the property whose attributes are read, e.g. a
                // binding to TargetId reads the Header and Description attributes declared on
                // TargetId.
                var path = bindingExp.ParentBinding.Path.Path;
                //名称
                var text = LocalizableAttribute.GetText<HeaderAttribute>(dataItem, path);

                //タイトルテキスト
                textBlock.Text = text + "：";

                //説明
                HelpText = LocalizableAttribute.GetText<DescriptionAttribute>(dataItem, path);
                helpBehavior.HelpText = HelpText;
            }
        }
    }
}
