/*
 * Implements an image button whose look is driven by the image opacity: 0.3 when idle and
 * unchecked, 0.8 while hovered, and 1 when checked or pressed. ImageSource, Text and HelpText are
 * dependency properties that the Loaded handler copies once into the child image, text block and
 * help behavior, so they must be set before the control loads. The mouse handlers show the caption
 * on hover and hide it on leave. A left-button release either flips IsChecked, which raises
 * Checked, or restores the hover look, and then raises Click.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls
{
    public partial class IconButtonControl : UserControl
    {
        #region プロパティ

        /// <summary>
        /// 画像を設定
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(IconButtonControl), null);
        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// ヘルプ文章を設定
        /// </summary>
        public static readonly DependencyProperty HelpTextProperty =
            DependencyProperty.Register("HelpText", typeof(string), typeof(IconButtonControl), null);
        public string HelpText
        {
            get { return (string)GetValue(HelpTextProperty); }
            set { SetValue(HelpTextProperty, value); }
        }

        /// <summary>
        /// テキストを設定
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(IconButtonControl), null);
         public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }       

        /// <summary>
        /// 選択状態かどうか
        /// </summary>
        bool isChecked = false;
        /// <summary>
        /// IsChecked is a plain field-backed property rather than a dependency property. Every
        /// assignment re-applies the opacity through Refresh and raises Checked, even when the
        /// value does not change.
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                Refresh();
                if (Checked != null)
                {
                    Checked(this, new RoutedEventArgs());
                }
            }
        }

        /// <summary>
        /// 押したらオン/オフボタンにするかどうか
        /// </summary>
        public static readonly DependencyProperty IsToggleButtonProperty =
            DependencyProperty.Register("IsToggleButton", typeof(bool), typeof(IconButtonControl), null);
         public bool IsToggleButton
        {
            get { return (bool)GetValue(IsToggleButtonProperty); }
            set { SetValue(IsToggleButtonProperty, value); }
        }       
        #endregion


        public IconButtonControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(IconButtonControl_Loaded);
            this.IsEnabledChanged += new DependencyPropertyChangedEventHandler(IconButtonControl_IsEnabledChanged);
        }

        /// <summary>
        /// Only the disabled case is handled: the caption is hidden, and nothing here shows it
        /// again on re-enable, so it reappears only on the next mouse enter.
        /// </summary>
        void IconButtonControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // IsEnablevがかわったとき
            if (!IsEnabled)
            {
                // ヘルプは表示しない
                textBlockText.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void IconButtonControl_Loaded(object sender, RoutedEventArgs e)
        {

            // 画像をセット
            this.imageIcon.Source = ImageSource;

            // テキストをセット
            this.textBlockText.Text = Text;

            // ヘルプテキストをセット
            this.helpConverterBehavior.HelpText = HelpText;

            // もしIsCheckedがonなら、透明度を初期化
            if (IsChecked)
            {
                // An unchecked button keeps whatever opacity it already has, because Refresh is
                // not called here; the 0.3 idle value is first applied by a later Refresh.
                imageIcon.Opacity = 1;
            }

        }

        private void Image_MouseEnter(object sender, MouseEventArgs e)
        {
            // テキストを非表示から表示へ
            textBlockText.Visibility = Visibility.Visible;
                        
            // The hover value 0.8 applies to checked buttons as well, so a checked button dims
            // from 1 to 0.8 under the pointer.
            imageIcon.Opacity = 0.8;

        }

        private void Image_MouseLeave(object sender, MouseEventArgs e)
        {
            // テキストを非表示へ
            textBlockText.Visibility = Visibility.Collapsed;


            // Refresh restores the opacity for the current state rather than a fixed value, so a
            // checked button returns to 1 and an unchecked one to 0.3.
            Refresh();
        }

        /// <summary>
        /// Grayの色を設定
        /// </summary>
        private void Refresh()
        {
            if (IsChecked)
            {
                imageIcon.Opacity = 1;
            }
            else
            {
                imageIcon.Opacity = 0.3;
            }
        }

        private void imageIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            imageIcon.Opacity = 1;
        }

        private void imageIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // チェックボタン
            if (IsToggleButton)
            {
                // Flipping through the property runs Refresh and raises Checked before Click, so
                // Click handlers already see the new state. The resulting 1 or 0.3 stays while the
                // pointer is still over the image.
                IsChecked = !IsChecked;
            }
            else
            {
                // A plain button goes from the pressed value 1 back to the hover value, since the
                // pointer is still over it.
                imageIcon.Opacity = 0.8;
            }

            OnClick();
        }

        /// <summary>
        /// クリック時に発生するイベント
        /// </summary>
        protected void OnClick()
        {
            if (Click != null)
            {
                Click(this, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// 押したら実行するイベント
        /// </summary>
        public event RoutedEventHandler Click;

        /// <summary>
        /// 選択状態を変えたら実行するイベント
        /// </summary>
        public event RoutedEventHandler Checked;

    }
}
