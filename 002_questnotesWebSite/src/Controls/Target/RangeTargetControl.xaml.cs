/*
 * Edits a range target. The constructor fills the threshold combo box and fills the range combo
 * box with labelled SpecialRangeType values. Selecting None shows the free value text box and the
 * threshold combo box, and any other special range hides both. DataReflect is empty, so nothing is
 * written back to the target here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon.Action;
using questnotesWebSite.Data.Target;
using questnotesWebSite.Utility;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls.Target
{
    public partial class RangeTargetControl : TargetControlBase
    {
        public RangeTargetControl()
        {
            InitializeComponent();
            ItemCollectionBinder.BindThreshold(this.comboBoxRangeThreshold);
            ItemCollectionBinder.BindWithLabeledEenumConverter<SpecialRangeType>(this.comboBoxRange);

            this.Loaded += RangeTargetControl_Loaded;
        }

        void RangeTargetControl_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        private void comboBoxRange_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected value is cast straight to SpecialRangeType, so the combo box must hold
            // a selection when this runs.
            if((SpecialRangeType)this.comboBoxRange.SelectedValue == SpecialRangeType.None)
            {
                this.textBoxValue.Visibility = Visibility.Visible;
                this.comboBoxRangeThreshold.Visibility = Visibility.Visible;
            }
            else
            {
                this.textBoxValue.Visibility = Visibility.Collapsed;
                this.comboBoxRangeThreshold.Visibility = Visibility.Collapsed;
            }
        }
        public override void DataReflect()
        {
        }
    }
}
