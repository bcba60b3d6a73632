/*
 * Dialog that edits one effect. The caller sets EffectData and EditableTimingType before showing
 * it, and Loaded hands both to the inner detail control and fills the index and text-visibility
 * fields. OK saves the control, takes its EffectData back and writes those two fields onto it
 * before closing with a true result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class EffectDetailWindow : FloatableWindow
    {
        public EditableTimingType EditableTimingType { get; set; }

        public EffectData EffectData { get; set; }


        public EffectDetailWindow()
        {
            InitializeComponent();
            Canvas.SetTop(this, 200);

            this.Loaded += new RoutedEventHandler(EffectDetailWindow_Loaded);
        }

        void EffectDetailWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Values are read once here, so setting them after the window loads does not reach the
            // inner control.
            effectDetailControl1.EditableTimingType = EditableTimingType;
            effectDetailControl1.EffectData = EffectData;

            if (EffectData != null)
            {
                numericUpDown1.Value = EffectData.Index;
                checkBoxIsVisible.IsChecked = EffectData.IsVisibleEffectText;
            }

        }



        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            effectDetailControl1.Save();
            // Taken from the control after Save, so callers read the result from this property.
            EffectData = effectDetailControl1.EffectData;
            EffectData.Index = (int)numericUpDown1.Value;
            EffectData.IsVisibleEffectText = checkBoxIsVisible.IsChecked.Value;

            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
