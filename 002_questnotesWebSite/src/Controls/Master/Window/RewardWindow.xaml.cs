/*
 * A dialog for editing a RewardData. When it loads, the description, variable id and value are
 * copied into the fields. OK writes them back and returns true, and Cancel returns false and
 * leaves Reward as it was.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon.Model;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using System.Windows.Browser;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using questnotesWebSite.Extend;
using System.ComponentModel;
using questnotesWebSite.Data;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Controls.Master.Window;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class RewardWindow : FloatableWindow
    {
        public RewardWindow()
        {
            InitializeComponent();
            // Starts with a new RewardData; a caller that wants to edit an existing reward sets
            // Reward before the window loads.
            this.Reward = new RewardData();
            this.Loaded+=new RoutedEventHandler(RewardWindow_Loaded);
        }

        void RewardWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if(this.Reward != null)
            {
                this.textBoxDescription.Text = Reward.Description;
                this.textBoxId.Text = Reward.VariableId;
                this.numericUpDownValue.Value =Reward.Value;
            }
        }

        public RewardData Reward
        {
            get;
            set;
        }


        /// <summary>
        /// Writes into the object Reward refers to, so any caller holding that same reference sees
        /// the edited values.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.Reward.Description = this.textBoxDescription.Text;
            this.Reward.VariableId = this.textBoxId.Text;
            this.Reward.Value = (int)this.numericUpDownValue.Value;
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
