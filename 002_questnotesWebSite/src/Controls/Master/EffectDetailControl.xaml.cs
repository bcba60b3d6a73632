/*
 * Edits one effect, either the given EffectData or a new one, alongside dodge and resist check
 * boxes. EffectData, EditableTimingType and IsRootEffect must be set before the control loads,
 * since the Loaded handler reads them to pick the offered effect types. Save builds the edited
 * data through GetEffect and writes it into EffectData, creating it when none was given.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Controls.Effect;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Master
{
    public partial class EffectDetailControl : UserControl
    {
        public EditableTimingType EditableTimingType { get; set; }

        public EffectData EffectData { get; set; }

        public bool IsRootEffect { get; set; }

        public EffectDetailControl()
        {
            InitializeComponent();
            EditableTimingType = EditableTimingType.Action;
            this.Loaded += new RoutedEventHandler(EffectDetailControl_Loaded);
        }

        void EffectDetailControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (EffectData != null)
            {
                // Editing an existing effect locks the type list to that one effect so its type
                // cannot be changed.
                editManagerControl1.comboBoxType.ItemsSource = new List<questnotesWebSite.Effect.EffectBase>() { questnotesWebSite.Utility.EffectUtility.GetEffect(EffectData) };
                editManagerControl1.comboBoxType.SelectedIndex = 0;
                editManagerControl1.comboBoxType.IsEnabled = false;

                checkBoxCanDodge.IsChecked = EffectData.IsDodgeable;
                checkBoxCanResist.IsChecked = EffectData.IsResistable;
            }
            else
            {
                // New effects offer the types EditableUtility allows for this timing and root
                // flag, with the first preselected.
                editManagerControl1.comboBoxType.ItemsSource = EditableUtility.GetEffectList(EditableTimingType, IsRootEffect);
                editManagerControl1.comboBoxType.SelectedIndex = 0;
            }

            // The reaction panel is shown only for Action timing.
            if (EditableTimingType != Enums.EditableTimingType.Action)
            {
                stackPanelReaction.Visibility = Visibility.Collapsed;
            }
        }

        public EffectControlBase EffectControl
        {
            get
            {
                return editManagerControl1.ContentControl as EffectControlBase;
            }
        }

        public EffectData GetEffect()
        {
            // UI values are reflected into the editable data before Commit, so the returned
            // EffectData carries the latest edits.
            EffectControl.DataReflect();
            EffectControl.Commit();

            return EffectControl.EditableData.EffectData;
        }

        public void Save()
        {
           
            if (EffectData == null)
            {
                EffectData = GetEffect();
            }
            else
            {
                // An existing EffectData keeps its identity; only Tag, Value, ValueDice and
                // DependencyStatus are copied from the freshly built effect.
                var data = GetEffect();
                EffectData.Tag = data.Tag;
                EffectData.Value = data.Value;
                EffectData.ValueDice = data.ValueDice;
                EffectData.DependencyStatus = data.DependencyStatus;
            }
            EffectData.IsResistable = checkBoxCanResist.IsChecked.Value;
            EffectData.IsDodgeable = checkBoxCanDodge.IsChecked.Value;
        }
    }
}
