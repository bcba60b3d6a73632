/*
 * Shows one chosen will modifier as an icon with a coloured label, and lets the user clear it by
 * clicking. Setting WillType swaps the image and label, then sends a help line for the new type to
 * MainViewControl.SetHelpText and raises TypeChanged. Hovering over the icon sends the same help
 * line again. Releasing either mouse button on the icon while the control is enabled resets the
 * type to None, which hides the icon and goes through the same change path.
 */
#region Using Directives

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using questnotesWebSite.ServiceReference1;

#endregion

namespace questnotesWebSite.Controls
{
    public partial class WillControl : UserControl
    {
        /// <summary>
        /// Acts only as a timer: it has no animations, and when it completes it collapses the label
        /// text block.
        /// </summary>
        Storyboard storyboardChangeVisible = new Storyboard();
        WillType willType = WillType.None;
        public WillControlMode Mode { get; set; }
        public WillControl()
        {
            // This must run first so that imageWill and textBlockWill exist before anything
            // touches them.
            InitializeComponent();
            initializeStoryBoard();
            // Every new instance starts in Action mode.
            Mode = WillControlMode.Action;
        }

        private void initializeStoryBoard()
        {
            this.storyboardChangeVisible.Completed += new EventHandler(storyboardChangeVisible_Completed);
            // No animations are added here, so this Duration alone decides when Completed fires,
            // five seconds after the storyboard begins.
            this.storyboardChangeVisible.Duration = new Duration(TimeSpan.FromSeconds(5));
        }

        void storyboardChangeVisible_Completed(object sender, EventArgs e)
        {
            this.textBlockWill.Visibility = Visibility.Collapsed;
        }

        private void imageWill_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The press is marked handled so it goes no further up the tree; the clearing itself
            // happens on release.
            e.Handled = true;
        }

        private void imageWill_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A disabled control ignores the release and leaves the event unhandled, so parent
            // elements still receive it.
            if (IsEnabled)
            {
                WillType = WillType.None;
                e.Handled = true;
            }
        }

        private void imageWill_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (IsEnabled)
            {
                // Unlike the right-button handler, this leaves the release unhandled, so it keeps
                // bubbling.
                WillType = WillType.None;
            }
        }
        /// <summary>
        /// Plain flag, backed by a field declared further down.
        /// </summary>
        public bool IsVisibleHelpText
        {
            get { return isVisibleHelpText; }
            set { isVisibleHelpText = value; }
        }
        public event EventHandler TypeChanged;
        /// <summary>
        /// The help text is updated before listeners are notified, so their handlers already see
        /// the help for the new type.
        /// </summary>
        protected virtual void OnTypeChanged(RoutedEventArgs e)
        {
            showHelpText();
            if (TypeChanged != null)
            {
                TypeChanged(this, e);
            }
        }


        private void imageWill_MouseEnter(object sender, MouseEventArgs e)
        {
            
            showHelpText();
        }
        bool isVisibleHelpText = false;
        
        private void showHelpText() {
            // Starts empty so that None, and any type without a branch below, clears the help area
            // instead of leaving the previous text.
            string text="";
            if (WillType == WillType.None)
            {
                

            }
            else if (WillType == WillType.Value)
            {
                text = "効果に +1dの修正を与えます。";
            }
            else if (WillType == WillType.Hit)
            {
                text = "命中判定に +1dの修正を与えます。";
            }
                  else if (WillType == WillType.Speed)
            {
                text = "Speedに +1の修正を与えます。";
            }
            else if (WillType == WillType.AP)
            {
                text = "消費APに -1の修正を与えます。";
            }
                else if (WillType == WillType.SP)
            {
                text = "消費SPをなくします。";
            }

            // Runs on every path, including the empty case.
            MainViewControl.SetHelpText(text);
        
        
        }

        public WillType WillType
        {
            // The icon is set Visible first so that leaving None shows it again, and only the None
            // branch collapses it. On None the label keeps its previous text and colour. A value
            // with no branch keeps the previous image and label.
            set
            {
                willType = value;
                this.imageWill.Visibility = Visibility.Visible;
                if (willType == WillType.AP)
                {
                    this.imageWill.Source = new BitmapImage(new Uri(@"/questnotesWebSite;component/Image/Will/ap.png", UriKind.Relative));
                    this.textBlockWill.Text = "AP";
                    this.textBlockWill.Foreground = new SolidColorBrush(Colors.Purple);
                }
                else if (willType == WillType.Hit)
                {
                    this.imageWill.Source = new BitmapImage(new Uri(@"/questnotesWebSite;component/Image/Will/hit.png", UriKind.Relative));
                    this.textBlockWill.Text = "Hit";
                    this.textBlockWill.Foreground = new SolidColorBrush(Colors.Green);

                }
                else if (willType == WillType.None)
                {
                    this.imageWill.Visibility =  Visibility.Collapsed;
                }
                else if (willType == WillType.SP)
                {
                    this.imageWill.Source = new BitmapImage(new Uri(@"/questnotesWebSite;component/Image/Will/sp.png", UriKind.Relative));
                    this.textBlockWill.Text = "SP";
                    this.textBlockWill.Foreground = new SolidColorBrush(Colors.Blue);

                }
                else if (willType == WillType.Speed)
                {
                    this.imageWill.Source = new BitmapImage(new Uri(@"/questnotesWebSite;component/Image/Will/speed.png", UriKind.Relative));
                    this.textBlockWill.Text = "Speed";
                    this.textBlockWill.Foreground = new SolidColorBrush(Colors.Blue);

                }
                else if (willType == WillType.Value)
                {
                    this.imageWill.Source = new BitmapImage(new Uri(@"/questnotesWebSite;component/Image/Will/value.png", UriKind.Relative));
                    this.textBlockWill.Text = "Value";
                    this.textBlockWill.Foreground = new SolidColorBrush(Colors.Red);

                }

                // Raised on every assignment, even when the value is unchanged: setting None twice
                // fires TypeChanged twice and refreshes the help both times.
                OnTypeChanged(new RoutedEventArgs());
            }
            get
            {
                return willType;
            }
        }
    }
}
