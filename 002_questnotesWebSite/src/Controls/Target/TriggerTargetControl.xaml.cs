/*
 * Edits a trigger target, and DataReflect copies the trigger built by triggerManagerControl1 into
 * TargetPreview.
 */
using QuestNotesCommon.Attribute;
using questnotesWebSite.Controls.Trigger;
using questnotesWebSite.Data;
using questnotesWebSite.Data.Target;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.Target
{
    public partial class TriggerTargetControl : TargetControlBase
    {
        public TriggerTargetControl()
        {
            InitializeComponent();
            this.Loaded += TriggerTargetControl_Loaded;
        }

        void TriggerTargetControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
        public override void DataReflect()
        {
            // If TargetPreview is not a TriggerTarget, the as cast yields null and the next line
            // throws a NullReferenceException.
            TriggerTarget triggerTarget = this.TargetPreview as TriggerTarget;
            triggerTarget.Trigger =  this.triggerManagerControl1.GetTrigger();
        }
    }
}
