/*
 * Edits a Condition held as the control's DataContext. Setting Condition loads its Thumbnail into
 * the resource selector. Save writes the selector's current text back to the Thumbnail, then has
 * the period control run its save action.
 */
using System.Windows.Controls;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls.Master
{
    public partial class ConditionManagerControl : UserControl
    {
        public ConditionManagerControl()
        {
            this.InitializeComponent();
        }

        public Condition Condition
        {
            get
            {
                return this.DataContext as Condition;
            }
            set
            {
                this.DataContext = value;

                // The Condition getter casts DataContext back to a Condition, so assigning null
                // makes this line throw.
                this.resourceSelectorControl1.Text = this.Condition.Thumbnail;
            }
        }

        public void Save()
        {
            this.Condition.Thumbnail = this.resourceSelectorControl1.GetActualText();

            this.conditionPeriodControl1.SaveAction();

            this.Condition.ConditionPeriod = this.Condition.ConditionPeriod;
        }
    }
}
