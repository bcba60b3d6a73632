/*
 * Editor control for a ControlVariableSetter, tied to that type by its ConsumerTypeAttribute. The
 * constructor loads the XAML layout, hooks Loaded and fills comboBoxType with the
 * ControlVariableType values through the labeled enum converter. From then on, each change of the
 * chosen type shows or collapses the value panel. The Loaded handler and the DataReflect override
 * have no steps of their own.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon.Variable;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl.VariableSetter
{
    /// <summary>
    /// コントロールの状態を設定するコマンド。
    /// </summary>
    [QuestNotesCommon.Attribute.ConsumerTypeAttribute(typeof(ControlVariableSetter))]
    public partial class ControlVariableSetterControl : VariableSetterControlBase
    {
        public ControlVariableSetterControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ControlVariableSetterControl_Loaded);
            // Binding has to follow InitializeComponent, because comboBoxType only exists once the
            // XAML layout is loaded.
            comboBoxType.BindWithLabeledEenumConverter<ControlVariableType>();
        }

        private void ControlVariableSetterControl_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
        /// <summary>
        /// 選択された種類に応じて値の欄の表示状態を更新する
        /// </summary>
        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // When nothing is selected, the panel keeps whatever visibility it already had.
            if (comboBoxType.SelectedItem != null)
            {
                // This is a direct cast, so it throws InvalidCastException unless each combo box
                // item is itself a ControlVariableType value and not a label object.
                var type = (ControlVariableType)comboBoxType.SelectedItem;
                // List needs no value, so the value field is hidden for it alone; every
                // other type shows the field.
                if (type != ControlVariableType.List)
                {
                    stackPanelValue.Visibility = Visibility.Visible;
                }
                else
                {
                    stackPanelValue.Visibility = Visibility.Collapsed;
                }
                
            }
        }

        public override void DataReflect()
        {
            
        }
    }
}
