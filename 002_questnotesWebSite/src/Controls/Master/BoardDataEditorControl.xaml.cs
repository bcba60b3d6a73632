/*
 * Edits a single BoardData held as the DataContext, with data flowing both ways. Setting
 * SelectedBoardData copies the board's sound, image and event fields into selector controls and
 * hands the board to the event selectors and the location picker. The text-changed handlers wired
 * in the constructor write edits back into that same board. The numeric controls replace
 * EnterPoint and Size with whole new Points built from the other coordinate. Checking HasBoss
 * clears the flag on every other board in the scenario's list, so at most one board keeps it
 * through this control.
 */
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Command;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Controls.Trigger;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.Master
{
    public partial class BoardDataEditorControl : UserControl
    {

        /// <summary>
        /// Returns null whenever the DataContext is not a BoardData.
        /// </summary>
        public BoardData SelectedBoardData
        {
            get
            {
                return this.DataContext as BoardData;
            }
            set
            {
                // A null value is ignored, so the previously bound board stays in place.
                if (value != null)
                {
                    this.DataContext = value;
                    this.resourceSelectorControlActive.Text = this.SelectedBoardData.ActiveSound;
                    this.resourceSelectorControlBGM.Text = this.SelectedBoardData.Sound;
                    this.resourceSelectorControlImage.Text = this.SelectedBoardData.Image;
                    // Each event selector gets the board before its text is set.
                    this.eventSelectorControlEventId.BoardData = SelectedBoardData;
                    this.eventSelectorControlEventId.Text = this.SelectedBoardData.EnterEvent;
                    this.eventSelectorControlLoadEventId.BoardData = SelectedBoardData;
                    this.eventSelectorControlLoadEventId.Text = this.SelectedBoardData.LoadEvent;
                    this.locationPickerControl1.BoardData = value;
                }
            }
        }
        public BoardDataEditorControl()
        {
            InitializeComponent();

            // Links the picker to the X and Y numeric controls so it can drive the entry
            // coordinates.
            this.locationPickerControl1.LocationXControl = this.numericUpDownEnterX;
            this.locationPickerControl1.LocationYControl = this.numericUpDownEnterY;

            // These handlers dereference SelectedBoardData directly, so they expect a board to be
            // bound whenever the text changes.
            this.resourceSelectorControlActive.commandControlAutoCompleteBox.TextChanged += commandControlAutoCompleteBox_TextChanged;
            this.resourceSelectorControlBGM.commandControlAutoCompleteBox.TextChanged += commandControlAutoCompleteBoxBGM_TextChanged;
            this.resourceSelectorControlImage.commandControlAutoCompleteBox.TextChanged += commandControlAutoCompleteBoxImage_TextChanged;
            this.eventSelectorControlEventId.comboBox1.TextChanged += comboBox1_TextChanged;
            this.eventSelectorControlLoadEventId.comboBox1.TextChanged += comboBoxLoad_TextChanged;
            this.textCopyControl1.TextBox = this.textBoxId;
        }
        void comboBoxLoad_TextChanged(object sender, RoutedEventArgs e)
        {
            // Event selectors are read through Text, while the resource selectors below use
            // GetActualText.
            SelectedBoardData.LoadEvent = this.eventSelectorControlLoadEventId.Text;
        }

        void comboBox1_TextChanged(object sender, RoutedEventArgs e)
        {
            SelectedBoardData.EnterEvent = this.eventSelectorControlEventId.Text;
        }

        void commandControlAutoCompleteBoxImage_TextChanged(object sender, RoutedEventArgs e)
        {
            SelectedBoardData.Image = this.resourceSelectorControlImage.GetActualText();
        }
        void commandControlAutoCompleteBox_TextChanged(object sender, RoutedEventArgs e)
        {
            SelectedBoardData.ActiveSound = this.resourceSelectorControlActive.GetActualText();
        }
        void commandControlAutoCompleteBoxBGM_TextChanged(object sender, RoutedEventArgs e)
        {
            SelectedBoardData.Sound = this.resourceSelectorControlBGM.GetActualText();
        }
        private void checkBoxIsVisibleBoard_Checked(object sender, RoutedEventArgs e)
        {
            // The check covers the handler firing before the named field has been assigned.
            if (this.checkBoxIsVisibleBoard != null)
            {
                this.stackPanelBoard.Visibility = Visibility.Visible;
            }
        }

        private void checkBoxIsVisibleBoard_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.checkBoxIsVisibleBoard != null)
            {
                this.stackPanelBoard.Visibility = Visibility.Collapsed;
                // Hiding the board also clears the allow-activate option.
                this.checkBoxIsAllowActivate.IsChecked = false;
            }
        }

        private void checkBoxHasBoss_Checked(object sender, RoutedEventArgs e)
        {
            // With boards A, B and C and B selected, checking clears HasBoss on A and C and leaves
            // B untouched.
            foreach (var var in UserDataManager.ScenarioData.BoardDataList)
            {
                if (var != SelectedBoardData)
                {
                    var.HasBoss = false;
                }
            }
        }

        private void numericUpDownEnterY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.SelectedBoardData != null)
            {
                // Only Y changes, e.g. EnterPoint (3,5) and a new value of 8 give (3,8).
                this.SelectedBoardData.EnterPoint = new Point(SelectedBoardData.EnterPoint.X, e.NewValue);
            }
        }

        private void numericUpDownEnterX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.SelectedBoardData != null)
            {
                this.SelectedBoardData.EnterPoint = new Point(e.NewValue, SelectedBoardData.EnterPoint.Y);
            }
        }

        private void numericUpDownSizeY_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.SelectedBoardData != null)
            {
                // Size is rebuilt the same way, keeping X and taking the new Y.
                this.SelectedBoardData.Size = new Point(SelectedBoardData.Size.X, e.NewValue);
            }
        }

        private void numericUpDownSizeX_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.SelectedBoardData != null)
            {
                this.SelectedBoardData.Size = new Point(e.NewValue, SelectedBoardData.Size.Y);
            }
        }
    }
}
