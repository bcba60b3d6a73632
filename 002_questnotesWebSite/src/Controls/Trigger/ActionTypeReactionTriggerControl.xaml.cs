/*
 * Fills the action type combo box with the ActionType values, displayed by their labels, when the
 * control is built.
 */
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Trigger
{
    /// <summary>
    /// ActionTypeReactionTrigger の編集コントロールです。
    /// </summary>
    public partial class ActionTypeReactionTriggerControl : TriggerControlBase
    {
        public ActionTypeReactionTriggerControl()
        {
            InitializeComponent();
            ItemCollectionBinder.BindWithLabeledEenumConverter<ServiceReference1.ActionType>(comboBoxActionType);
        }
    }
}
