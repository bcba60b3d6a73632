/*
 * Editor control for a ScenarioVariableSetter, tied to that type by its ConsumerTypeAttribute; the
 * constructor loads the XAML layout and fills the type combo box from the ScenarioVariableType
 * enum.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon.Variable;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl.VariableSetter
{
    /// <summary>
    /// シナリオ変数を設定するコマンド。
    /// </summary>
    [QuestNotesCommon.Attribute.ConsumerTypeAttribute(typeof(ScenarioVariableSetter))]
    public partial class ScenarioVariableSetterControl : VariableSetterControlBase
    {
        public ScenarioVariableSetterControl()
        {
            InitializeComponent();
            // This runs after InitializeComponent, because comboBoxType comes from the XAML
            // layout.
            comboBoxType.BindWithLabeledEenumConverter<ScenarioVariableType>();
        }
        
    }
}
