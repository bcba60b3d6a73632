/*
 * Holds only its XAML layout; the constructor loads it and adds no code behavior.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls
{
    public partial class NumbericControl : UserControl
    {
        public NumbericControl()
        {
            InitializeComponent();

        }
    }
}
