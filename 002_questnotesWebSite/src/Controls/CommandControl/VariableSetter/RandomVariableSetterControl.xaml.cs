/*
 * Editor control registered as the consumer for RandomVariableSetter values; it loads its XAML
 * layout and attaches an empty Loaded handler.
 */
using System.Windows;
using System.Windows.Controls;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Variable;


namespace questnotesWebSite.Controls.CommandControl.VariableSetter
{
    [ConsumerType(typeof(RandomVariableSetter))]
    public partial class RandomVariableSetterControl : VariableSetterControlBase
    {
        public RandomVariableSetterControl()
        {
            InitializeComponent();
            Loaded += VariableRandomSetterControl_Loaded;
        }

        void VariableRandomSetterControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Empty override, so reflecting data from this control changes nothing.
        /// </summary>
        public override void DataReflect()
        {

        }

    }
}
