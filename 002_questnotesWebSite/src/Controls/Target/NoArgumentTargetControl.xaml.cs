/*
 * Target editor for targets that have no settings of their own; it only builds its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.Target
{
    public partial class NoArgumentTargetControl : TargetControlBase
    {
        public NoArgumentTargetControl()
        {
            InitializeComponent();
        }
    }
}
