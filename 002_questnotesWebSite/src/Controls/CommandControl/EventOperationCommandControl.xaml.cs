/*
 * Command editor for an event operation; its only work is filling comboBoxType with the
 * EventOperationType values through BindWithLabeledEenumConverter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class EventOperationCommandControl : CommandControlBase
    {
        public EventOperationCommandControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(EventOperationCommandControl_Loaded);
            // Runs after InitializeComponent, because comboBoxType exists only once the XAML has
            // been loaded.
            setType();
        }

        void setType()
        {
            comboBoxType.BindWithLabeledEenumConverter<EventOperationType>();
        }

        void EventOperationCommandControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
