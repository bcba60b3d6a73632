/*
 * Editor control for a board variable setter, registered by attribute as the consumer of
 * BoardVariableSetter. The constructor fills the type combo box with BoardVariableType values
 * through a labeled enum converter. The selection handler shows the value panel only for
 * ActiveBoardCharacter. The Loaded handler and DataReflect have empty bodies, so nothing is read
 * from or written back to data.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon;
using questnotesWebSite.Utility;


namespace questnotesWebSite.Controls.CommandControl.VariableSetter
{
    [QuestNotesCommon.Attribute.ConsumerTypeAttribute(typeof(QuestNotesCommon.Variable.BoardVariableSetter))]
    public partial class BoardVariableSetterControl : VariableSetterControlBase
    {

        public BoardVariableSetterControl()
        {
            InitializeComponent();
            this.Loaded += VariableBoardSetterControl_Loaded;

            // Runs after InitializeComponent, because comboBoxType exists only once the XAML has
            // been loaded.
            ItemCollectionBinder.BindWithLabeledEenumConverter<QuestNotesCommon.Variable.BoardVariableType>(comboBoxType);
        }

        private void VariableBoardSetterControl_Loaded(object sender, RoutedEventArgs e)
        {

        }


        public override void DataReflect()
        {

        }

        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A value is entered only for the ActiveBoardCharacter type; for other types the value panel is
            // hidden.
            if (comboBoxType.SelectedItem != null)
            {
                // A direct cast: it throws InvalidCastException if an item is not a
                // BoardVariableType value itself.
                var type = (QuestNotesCommon.Variable.BoardVariableType)comboBoxType.SelectedItem;

                if (type == QuestNotesCommon.Variable.BoardVariableType.ActiveBoardCharacter)
                {
                    stackPanelValue.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    stackPanelValue.Visibility = System.Windows.Visibility.Collapsed;

                }


            }

        }


    }
}
