/*
 * Edits a NavigateCommand: the destination comes from a resource selector, and an optional target
 * location comes from two coordinate text boxes that a location picker fills in. Picking a
 * resource hands its board data to the picker. On load, the command's destination is copied into
 * the selector, and the target checkbox is ticked when LocationX is non-empty. DataReflect writes
 * only the destination back into the command.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.Data;
using questnotesWebSite.Extend;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class NavigateCommandControl : CommandControlBase
    {
        public NavigateCommandControl()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(NavigateCommandControl_Loaded);

            this.resourceSelectorControl1.commandControlAutoCompleteBox.IsCommand = true;
            this.resourceSelectorControl1.SelectedResourceChanged += new EventHandler<EventArgs<object>>(resourceSelectorControl1_SelectedResourceChanged);

            // The picker is given the same two text boxes that the checkbox handlers fill and
            // clear, so a location picked on the board lands in them.
            locationPickerControl1.LocationXControl = textBoxLocationX;
            locationPickerControl1.LocationYControl = textBoxLocationY;
        }

        void resourceSelectorControl1_SelectedResourceChanged(object sender, EventArgs<object> e)
        {
            // A resource that is not a BoardData gives null here, and that null is passed to the
            // picker as is.
            var boardData = e.Value as BoardData;
            this.locationPickerControl1.BoardData = boardData;
        }

        void NavigateCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Precondition: EditableDataPreview must hold a NavigateCommand by the time the
            // control loads.
            var command = this.EditableDataPreview as NavigateCommand;

            resourceSelectorControl1.Text = command.Destination;

            // Only LocationX is tested. Setting IsChecked raises checkBoxHasTarget_Checked, which
            // reveals the coordinate panel.
            if (string.IsNullOrEmpty(command.LocationX) == false)
            {
                this.checkBoxHasTarget.IsChecked = true;
            }
        }

        public override void DataReflect()
        {
            var command = this.EditableDataPreview as NavigateCommand;
            command.Destination = resourceSelectorControl1.GetActualText();
        }

        private void checkBoxHasTarget_Checked(object sender, RoutedEventArgs e)
        {
            this.stackPanelLocation.Visibility = System.Windows.Visibility.Visible;

            // 違が空の場合はターゲット指定なし
            if (string.IsNullOrEmpty(this.textBoxLocationX.Text))
            {
                // Both coordinates start at 0. If X already has a value, for example one loaded
                // from the command, neither box is touched.
                this.textBoxLocationY.Text = "0";
                this.textBoxLocationX.Text = "0";
            }
        }

        private void checkBoxHasTarget_Unchecked(object sender, RoutedEventArgs e)
        {
            this.stackPanelLocation.Visibility = System.Windows.Visibility.Collapsed;
            // Empty strings are what the Loaded handler reads as having no target.
            this.textBoxLocationY.Text = "";
            this.textBoxLocationX.Text = "";
        }
    }
}
