/*
 * Edits a variable command. The type list offers the VariableOperationType values after the first
 * twelve, and each type choice decides which of three panels show: the value field, the lock
 * checkbox and the response panel. The response panel also follows the checkbox through
 * RefreshResponsePanel.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class VariableCommnadControl : CommandControlBase
    {

        public VariableCommnadControl()
        {

            InitializeComponent();

            setType();
            this.Loaded += new RoutedEventHandler(VariableCommnadControl_Loaded);
        }

        void VariableCommnadControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        void setType()
        {
            var types = EnumUtility.GetNamesAsEnum<VariableCommandBase.VariableOperationType>();
            // Skip(12) drops the first twelve entries in the order GetNamesAsEnum returns them, so
            // those operation types cannot be picked in this control.
            comboBoxType.ItemsSource = types.Skip(12);
            comboBoxType.SetLabeledEenumConverteDataTemplate();            
        }

        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var type = (VariableCommandBase.VariableOperationType)comboBoxType.SelectedItem;
            // The eight load, save and delete types listed here take no value: the field is
            // emptied as well as collapsed, so text typed under an earlier type does not linger.
            if (
                type == VariableCommandBase.VariableOperationType.LoadBoard ||
                type == VariableCommandBase.VariableOperationType.LoadGlobal ||
                type == VariableCommandBase.VariableOperationType.Save ||
                type == VariableCommandBase.VariableOperationType.SaveBoard ||
                type == VariableCommandBase.VariableOperationType.SaveGlobal||
                type == VariableCommandBase.VariableOperationType.Delete ||
                type == VariableCommandBase.VariableOperationType.DeleteBoard ||
                type == VariableCommandBase.VariableOperationType.DeleteGlobal
                )
            {
                textBoxValue.Text = "";
                stackPanelValue.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
               stackPanelValue.Visibility = System.Windows.Visibility.Visible;
            }
            // Only the Board and Global variants of save and delete show the lock checkbox. For
            // example, SaveBoard with the box checked shows both the lock and response panels,
            // while plain Save collapses both whatever the box holds.
            if (
              type == VariableCommandBase.VariableOperationType.SaveBoard ||
              type == VariableCommandBase.VariableOperationType.SaveGlobal ||
              type == VariableCommandBase.VariableOperationType.DeleteBoard ||
              type == VariableCommandBase.VariableOperationType.DeleteGlobal
              )
            {
                stackPanelIsLock.Visibility = Visibility.Visible;
                RefreshResponsePanel();
            }
            else
            {                
                stackPanelIsLock.Visibility = Visibility.Collapsed;
                stackPanelResponse.Visibility = Visibility.Collapsed;
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            RefreshResponsePanel();
        }

        void RefreshResponsePanel()
        {
            // IsChecked is a nullable bool, so comparing with true treats an indeterminate state
            // like unchecked.
            if (checkBoxIsLocked.IsChecked == true)
            {
                stackPanelResponse.Visibility = Visibility.Visible;
            }
            else
            {
                stackPanelResponse.Visibility = Visibility.Collapsed;
            }
        }
    }
}
