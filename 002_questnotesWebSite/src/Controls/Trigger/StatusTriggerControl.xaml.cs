/*
 * Sets up the editor control for a status trigger by filling its two combo boxes from shared item
 * lists.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon.Attribute;
using System.Net.NetworkInformation;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;

namespace questnotesWebSite.Controls.Trigger
{
    public partial class StatusTriggerControl : TriggerControlBase
    {
        public StatusTriggerControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, since the combo boxes exist only once the XAML is
            // loaded.
            ItemCollectionBinder.AddStatus(this.comboBoxStatus.Items, ItemCollectionBinder.StatusGetType.Trigger);
            ItemCollectionBinder.BindThreshold(this.comboBoxStatusThreshold);
        }
    }
}
