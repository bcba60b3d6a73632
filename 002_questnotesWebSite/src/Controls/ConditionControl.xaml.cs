/*
 * User control that shows one Condition held in its DataContext. When the pointer enters the
 * condition image, it puts that condition's text into the main view's help area.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls
{
    public partial class ConditionControl : UserControl
    {
        public Condition Condition
        {
            get
            {
                // Returns null when the DataContext is not a Condition, for example before
                // anything has been assigned.
                return this.DataContext as Condition;
            }
            set
            { 
                this.DataContext = value;
            }
        }

        public ConditionControl()
        {
            InitializeComponent();
        }

        private void imageCondition_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText(Condition.ToString());
        }
    }
}
