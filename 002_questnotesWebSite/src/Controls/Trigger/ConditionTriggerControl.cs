/*
 * Builds the condition trigger control and fills its condition combo box from the ConditionType
 * enum through a labeled-enum binder, preselecting the first entry.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using QuestNotesCommon;

using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls.Trigger
{
    public partial class ConditionTriggerControl : TriggerControlBase
    {
        public ConditionTriggerControl()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates comboBoxCondition.
            setCondition();
        }

        private void setCondition()
        {
            Utility.ItemCollectionBinder.BindWithLabeledEenumConverter<Enums.ConditionType>(comboBoxCondition);
            comboBoxCondition.SelectedIndex = 0;

        }
    }
}
