/*
 * Editor control that the attribute registers as the consumer for RandomDiceVariableSetter. It
 * builds its XAML content and hooks Loaded, but the Loaded handler and the DataReflect override
 * both have empty bodies, so it reads and writes no data.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.ServiceReference1;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Variable;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls.CommandControl.VariableSetter
{
    [ConsumerTypeAttribute(typeof(RandomDiceVariableSetter))]
    public partial class RandomDiceVariableSetterControl : VariableSetterControlBase
    {
        public RandomDiceVariableSetterControl()
        {
            InitializeComponent();
            this.Loaded += new System.Windows.RoutedEventHandler(VariableRandomDiceSetterControl_Loaded);
        }

        void VariableRandomDiceSetterControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        public override void DataReflect()
        {
        }
    }
}
