/*
 * Editor control for an EnvironmentVariableSetter, linked to it through the ConsumerType
 * attribute. It builds its XAML, hooks an empty Loaded handler, and gives comboBoxType to
 * ItemCollectionBinder for the EnvironmentVariableType values.
 */
namespace questnotesWebSite.Controls.CommandControl.VariableSetter
{
    using QuestNotesCommon.Attribute;
    using QuestNotesCommon.Model;
    using QuestNotesCommon.Utility;
    using QuestNotesCommon.Variable;
    using questnotesWebSite;
    using questnotesWebSite.Command;
    using questnotesWebSite.Manager;
    using questnotesWebSite.Utility;
    using System.Windows;
    using System.Windows.Controls;

    [ConsumerType(typeof(EnvironmentVariableSetter))]
    public partial class EnvironmentVariableSetterControl : VariableSetterControlBase
    {
        public EnvironmentVariableSetterControl()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(this.EnvironmentVariableSetterControl_Loaded);
            // This must follow InitializeComponent, because comboBoxType exists only once the XAML
            // tree has been built.
            ItemCollectionBinder.BindWithLabeledEenumConverter<EnvironmentVariableType>(this.comboBoxType);
        }

        private void EnvironmentVariableSetterControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Empty override, so reflecting data copies nothing from this control's fields.
        /// </summary>
        public override void DataReflect()
        {
        }
    }
}
