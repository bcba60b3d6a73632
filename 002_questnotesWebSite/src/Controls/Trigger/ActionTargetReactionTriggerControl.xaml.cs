/*
 * Lets the user edit an ActionTargetReactionTrigger by nesting a TriggerManagerControl, seeded
 * with the trigger's inner Trigger, once this control has loaded. DataReflect reads that nested
 * control back into the same trigger object, so it depends on Loaded having run first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Data.Trigger;

namespace questnotesWebSite.Controls.Trigger
{
    public partial class ActionTargetReactionTriggerControl:TriggerControlBase
    {
        public ActionTargetReactionTriggerControl()
        {
            InitializeComponent();

            this.Loaded += ActionTargetReactionTriggerControl_Loaded;
        }

        /// <summary>
        /// Stays null until the Loaded handler runs, so DataReflect called before loading would
        /// fail here.
        /// </summary>
        TriggerManagerControl triggerControl = null;

        void ActionTargetReactionTriggerControl_Loaded(object sender, RoutedEventArgs e)
        {
            var myEvent = EditableDataPreview as ActionTargetReactionTrigger;

            var control = new TriggerManagerControl()
            {
                Margin = new Thickness(10,0,0,0),
                Trigger = myEvent.Trigger
            };
            triggerControl = control;
            stackPanelContent.Children.Add(control);
        }

        public override void DataReflect()
        {
            var trigger = (EditableDataPreview as ActionTargetReactionTrigger);
            // Replaces the inner Trigger with whatever the nested manager control currently
            // builds, overwriting the value it was seeded with on load.
            trigger.Trigger =triggerControl.GetTrigger();
           
        }
    }
}
