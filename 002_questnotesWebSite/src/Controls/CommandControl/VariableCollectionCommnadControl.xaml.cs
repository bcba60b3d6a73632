/*
 * A WPF editor for one variable-collection command lets the user pick an operation type from a
 * combo box and shows only the input panels that operation uses. Each selection change first
 * collapses the index, value and target-variable panels, then a switch reveals the ones the chosen
 * type needs. A second switch shows the lock checkbox panel only for board or global save and
 * delete types. For those types, the response panel's visibility follows the lock checkbox.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using questnotesWebSite.Command;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl {
    public partial class VariableCollectionCommnadControl : CommandControlBase {

        public VariableCollectionCommnadControl() {
            InitializeComponent();

            // The combo box is filled before the control is loaded, so its items are ready when
            // selection changes arrive.
            setType();

            Loaded += new RoutedEventHandler(VariableCommnadControl_Loaded);
        }

        void VariableCommnadControl_Loaded(object sender, RoutedEventArgs e) {
        }

        private void setType() {
            // Fills the combo box from the VariableOperationType enum, so the selection handler's
            // cast relies on each item being one of its values.
            comboBoxType.BindWithLabeledEenumConverter<VariableCommandBase.VariableOperationType>();
        }

        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Clearing all three operand panels first means panels left visible by the previous
            // selection never carry over; each case below only turns panels on.
            HideStakcPanel();
            // The cast expects the selected item to be a VariableOperationType value.
            var varieble_type = (VariableCommandBase.VariableOperationType)comboBoxType.SelectedItem;
            switch (varieble_type) {
                case VariableCommandBase.VariableOperationType.Add:
                    //値追加
                    stackPanelValue.Visibility = Visibility.Visible;
                    break;
                case VariableCommandBase.VariableOperationType.RemoveAt:
                    //インデックス指定削除
                    stackPanelIndex.Visibility = Visibility.Visible;
                    break;
                case VariableCommandBase.VariableOperationType.Divide:
                case VariableCommandBase.VariableOperationType.Insert:
                case VariableCommandBase.VariableOperationType.Multiple:
                case VariableCommandBase.VariableOperationType.Plus:
                case VariableCommandBase.VariableOperationType.Remove:
                case VariableCommandBase.VariableOperationType.RemoveFromtTop:
                case VariableCommandBase.VariableOperationType.Substitute:
                case VariableCommandBase.VariableOperationType.Subtract:
                case VariableCommandBase.VariableOperationType.Surplus:
                    //四則演算系
                    stackPanelIndex.Visibility = Visibility.Visible;
                    stackPanelValue.Visibility = Visibility.Visible;
                    break;
                case VariableCommandBase.VariableOperationType.Count:
                case VariableCommandBase.VariableOperationType.Max:
                case VariableCommandBase.VariableOperationType.Min:
                    //値取得系
                    stackPanelTargeVariable.Visibility = Visibility.Visible;
                    break;
                case VariableCommandBase.VariableOperationType.Contains:
                case VariableCommandBase.VariableOperationType.IndexOf:
                    stackPanelValue.Visibility = Visibility.Visible;
                    stackPanelTargeVariable.Visibility = Visibility.Visible;
                    break;
                case VariableCommandBase.VariableOperationType.Get:
                    stackPanelTargeVariable.Visibility = Visibility.Visible;
                    stackPanelIndex.Visibility = Visibility.Visible;
                    break;

            }

            // Separate from the first switch, because the lock and response panels are not reset
            // by HideStakcPanel. For example, picking Get shows the index and target-variable
            // panels, and this default branch collapses lock and response.
            switch (varieble_type) {
                case VariableCommandBase.VariableOperationType.SaveBoard:
                case VariableCommandBase.VariableOperationType.SaveGlobal:
                case VariableCommandBase.VariableOperationType.DeleteBoard:
                case VariableCommandBase.VariableOperationType.DeleteGlobal:
                    stackPanelIsLock.Visibility = Visibility.Visible;
                    // Reapplies the checkbox state, so an already-checked lock box shows the
                    // response panel as soon as a save or delete type is chosen.
                    RefreshResponsePanel();
                    break;
                default:
                    stackPanelIsLock.Visibility = Visibility.Collapsed;
                    stackPanelResponse.Visibility = Visibility.Collapsed;
                    break;
            }

        }


        private void HideStakcPanel() {
            stackPanelIndex.Visibility = Visibility.Collapsed;
            stackPanelValue.Visibility = Visibility.Collapsed;
            stackPanelTargeVariable.Visibility = Visibility.Collapsed;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e) {
            RefreshResponsePanel();
        }

        private void RefreshResponsePanel() {
            // IsChecked is nullable, so both an unchecked and an indeterminate box collapse the
            // response panel.
            if (checkBoxIsLocked.IsChecked == true) {
                stackPanelResponse.Visibility = Visibility.Visible;
            }
            else {
                stackPanelResponse.Visibility = Visibility.Collapsed;
            }
        }

    }
}
