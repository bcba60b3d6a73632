/*
 * Hosts a trigger editor inside editManagerControl1. On load it either locks the type combo to a
 * Trigger supplied beforehand or lists the triggers allowed for TimingType and selects the first.
 * GetTrigger moves the hosted editor's values into its data, commits them, sets the counter flag
 * from the checkbox and returns the edited trigger. Trigger and TimingType are only read in the
 * Loaded handler, so they must be set before the control loads.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls.Trigger;
using questnotesWebSite.Data.Trigger;
using questnotesWebSite.Enums;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls
{
	public partial class TriggerManagerControl : UserControl
	{
        private EditableTimingType timingType_;
        private TriggerBase trigger_;

		public TriggerControlBase TriggerControl
		{
			get
			{
				// Returns null when the hosted content is not a TriggerControlBase.
				return editManagerControl1.ContentControl as TriggerControlBase;
			}
		}

	    public EditableTimingType TimingType
	    {
	        get { return timingType_; }
	        set { timingType_ = value; }
	    }

		public TriggerManagerControl()
		{
			InitializeComponent();
            // Defaults to All unless a caller changes it before Loaded.
            TimingType = EditableTimingType.All;
			Loaded += AITriggerControl_Loaded;
		}

		private void AITriggerControl_Loaded(object sender, RoutedEventArgs e)
		{
			if (Trigger != null)
			{
				// Only the supplied trigger can be picked, and the combo box is disabled so the
				// type cannot change.
				editManagerControl1.comboBoxType.ItemsSource = new List<TriggerBase>(){Trigger};
				editManagerControl1.comboBoxType.IsEnabled = false;
			}
			else
			{
				editManagerControl1.comboBoxType.ItemsSource = EditableUtility.GetTriggerList(TimingType);
				editManagerControl1.comboBoxType.SelectedIndex = 0;
			}
		}

		public TriggerBase GetTrigger()
		{
			// The order matters: the UI is reflected, then committed, and only after that is
			// EditableData read and flagged.
			TriggerControl.DataReflect();
			TriggerControl.Commit();
			TriggerBase trigger = TriggerControl.EditableData;
            // IsChecked is a nullable bool, so a null state gives false: null → false, false →
            // false, true → true.
            trigger.IsCounterTrigger = checkBoxIsCounter.IsChecked.GetValueOrDefault() && checkBoxIsCounter.IsChecked != null;
			return TriggerControl.EditableData;
		}

		public TriggerBase Trigger
		{
			get { return trigger_; }
			set { trigger_ = value; }
		}
	}
}
