/*
 * Provides the editor control for the quest-state command. Its combo box offers three end states,
 * which are shown through the labeled-enum data template.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class QuestStateCommandControl : CommandControlBase
    {
        public QuestStateCommandControl()
        {
            InitializeComponent();
            setType();
        }

        private void setType()
        {
            // Only these three states can be chosen, and they appear in this order.
            this.comboBoxType.Items.Add(QuestState.Cleared);
            this.comboBoxType.Items.Add(QuestState.Failed);
            this.comboBoxType.Items.Add(QuestState.Canceled);
            // Applies the labeled-enum template so the items show label text rather than raw enum
            // names.
            Utility.ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(this.comboBoxType);
        }
    }
}
