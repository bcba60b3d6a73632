/*
 * Edits three event IDs of the board object held by the command in DataContext. On load, each
 * event selector is filled from the object and refreshed. DataReflect copies the selector texts
 * back, so edits reach the object only when it is called.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace questnotesWebSite.Controls.CommandObjectControl
{
    public partial class BoardObjectEditControl : UserControl
    {
        public BoardObjectEditControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(BoardObjectEditControl_Loaded);
        }

        void BoardObjectEditControl_Loaded(object sender, RoutedEventArgs e)
        {
            // When DataContext is not an IBoardObjectCommand, the selectors keep their defaults.
            Command.IBoardObjectCommand command = this.DataContext as Command.IBoardObjectCommand;
            if (command != null)
            {
                this.eventSelectorControlEventId.Text = command.BoardObject.EventId;
                this.eventSelectorControlEventId.Refresh();
                
                this.eventSelectorControlStatusChangeEventId.Text = command.BoardObject.StatusChangeEventId;
                this.eventSelectorControlStatusChangeEventId.Refresh();

                this.eventSelectorControlEnterEventId.Text = command.BoardObject.EnterEventId;
                this.eventSelectorControlEnterEventId.Refresh();
            }
        }

        public void DataReflect()
        {
            // Unlike the Loaded handler there is no null check here, so DataContext must be an
            // IBoardObjectCommand.
            Command.IBoardObjectCommand command = this.DataContext as Command.IBoardObjectCommand;
            command.BoardObject.EventId = this.eventSelectorControlEventId.Text;
            command.BoardObject.StatusChangeEventId = this.eventSelectorControlStatusChangeEventId.Text;
            command.BoardObject.EnterEventId = this.eventSelectorControlEnterEventId.Text;
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            // Clearing sets the picker to a transparent brush, not to null.
            this.colorPickerControl1.SelectedColor = new SolidColorBrush(Colors.Transparent);
        }
    }
}
