/*
 * Lets the user pick a color from a popup of buttons: clicking one copies that button's background
 * brush into the SelectedColor dependency property and closes the popup, so anything bound to
 * SelectedColor sees the choice.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls
{
    public partial class ColorPickerControl : UserControl
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register("SelectedColor", typeof(SolidColorBrush), typeof(ColorPickerControl), new PropertyMetadata(null));

        public SolidColorBrush SelectedColor
        {
            get { return (SolidColorBrush)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        public ColorPickerControl()
        {
            InitializeComponent();
        }


        private void Color_Click(object sender, RoutedEventArgs e)
        {
            Button b = sender as Button;
            // If the clicked button's background is not a SolidColorBrush, the as-cast stores
            // null.
            SelectedColor = b.Background as SolidColorBrush;
            popUp.IsOpen = false;
        }
    }
}
