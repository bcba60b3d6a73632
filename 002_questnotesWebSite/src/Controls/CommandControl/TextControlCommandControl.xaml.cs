/*
 * Code-behind for a command editor control derived from CommandControlBase: the constructor builds
 * the XAML layout and then subscribes a Loaded handler, and DataReflect is overridden with no
 * steps of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class TextControlCommandControl : CommandControlBase
    {
        public TextControlCommandControl()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(TextControlCommandControl_Loaded);
        }
        /// <summary>
        /// コントロールが開かれたとき
        /// </summary>
        private void TextControlCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        public override void DataReflect()
        {
            
        }
    }
}
