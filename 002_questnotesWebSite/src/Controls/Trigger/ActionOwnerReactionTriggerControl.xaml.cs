/*
 * Edits an ActionOwnerReactionTrigger whose content is one nested trigger, shown in a child
 * TriggerManagerControl that is created on load.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Data.Trigger;

namespace questnotesWebSite.Controls.Trigger
{
    public partial class ActionOwnerReactionTriggerControl : TriggerControlBase
    {
        /// <summary>
        /// Created in the Loaded handler and read by DataReflect, so DataReflect needs the control
        /// to have loaded first.
        /// </summary>
        private TriggerManagerControl triggerControl;

        public ActionOwnerReactionTriggerControl()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ActionOwnerReactionTriggerControl_Loaded);
        }

        void ActionOwnerReactionTriggerControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The nested editor starts on the stored nested trigger, if any.
            ActionOwnerReactionTrigger trigger = base.EditableData as ActionOwnerReactionTrigger;

            //トリガーコントロール
            TriggerManagerControl tcontrol = new TriggerManagerControl();
            // The left margin of 10 indents the nested trigger editor under this one.
            tcontrol.Margin = new Thickness(10, 0, 0, 0);
            tcontrol.Trigger = trigger.Trigger;
            this.triggerControl = tcontrol;
            this.stackPanelContent.Children.Add(tcontrol);

        }

        public override void DataReflect()
        {
            // Reads from EditableDataPreview, whereas loading reads EditableData, and replaces its
            // nested trigger with the one built by the child editor.
            ActionOwnerReactionTrigger eventai = base.EditableDataPreview as ActionOwnerReactionTrigger;
            eventai.Trigger = this.triggerControl.GetTrigger();
        }
    }
}
