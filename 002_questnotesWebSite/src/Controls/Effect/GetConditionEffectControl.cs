/*
 * Editor for an effect that holds a condition. On load it takes the condition from the previewed
 * GetConditionEffect and shows its name, or starts with a new empty condition. The button opens
 * one floating ConditionWindow that edits a clone. Closing that window only hides it, and an
 * accepted result is cloned back into Condition. DataReflect then writes Condition onto the
 * previewed effect.
 */
using System.Data.Services.Client;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon.Interface;

namespace questnotesWebSite.Controls.Effect
{
    public partial class GetConditionEffectControl : EffectControlBase
    {
        public ServiceReference1.Condition Condition { get; set; }      //条件
        public Master.Window.ConditionWindow ConditionWindow { get; set; }

        public GetConditionEffectControl()
        {
            InitializeComponent();
            this.Loaded += ConditionEffectControl_Loaded;
        }

        void ConditionEffectControl_Loaded(object sender, RoutedEventArgs e)
        {
            var effect = EditableDataPreview as questnotesWebSite.Effect.GetConditionEffect;
            if (effect.Condition != null)
            {
                this.textBlockCondition.Text = effect.Condition.Name;
                this.Condition = effect.Condition;
            }
            else
            {
                // With no condition on the effect, an empty one is made so that Clone in
                // Button_Click has an object to copy.
                this.Condition = new ServiceReference1.Condition();
            }
        }
        /// <summary>
        /// 条件の設定
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The window is created only on the first click. Later clicks just make it visible
            // again, so it keeps the condition it was last editing instead of cloning a fresh one.
            if (this.ConditionWindow == null)
            {
                this.ConditionWindow = new Master.Window.ConditionWindow();
                // Working on a clone keeps edits that are not accepted from changing this
                // control's Condition.
                this.ConditionWindow.Condition = this.Condition.Clone();
                this.ConditionWindow.Closing += ConditionWindow_Closing;
                Manager.WindowManager.ShowFloatbleWindow(this.ConditionWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            this.ConditionWindow.Visibility = Visibility.Visible;
        }

        void ConditionWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close keeps the window instance alive for reuse; it is collapsed
            // instead of closed.
            e.Cancel = true;
            if (this.ConditionWindow.DialogResult == true)
            {
                // Clearing DialogResult stops a later close without acceptance from being read as
                // accepted again.
                this.ConditionWindow.DialogResult = null;
                this.Condition = this.ConditionWindow.Condition.Clone();
                this.textBlockCondition.Text = this.Condition.Name;
            }
            this.ConditionWindow.Visibility = Visibility.Collapsed;
        }

        public override void DataReflect()
        {
            // Condition stays null only until the Loaded handler has run.
            if (this.Condition != null)
            {
                var effect = EditableDataPreview as questnotesWebSite.Effect.GetConditionEffect;
                effect.Condition = this.Condition;
            }
        }
    }
}
