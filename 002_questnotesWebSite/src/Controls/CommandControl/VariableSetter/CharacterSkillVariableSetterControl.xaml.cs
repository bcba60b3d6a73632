/*
 * Editor control for a CharacterSkillVariableSetter, tied to that type by its
 * ConsumerTypeAttribute; the constructor loads the XAML layout and fills the type combo box from
 * the CharacterSkillVariableType enum.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon.Variable;
using questnotesWebSite.Utility;
namespace questnotesWebSite.Controls.CommandControl.VariableSetter
{
    /// <summary>
    /// キャラクターのスキル情報を設定するコマンド。
    /// </summary>
    [QuestNotesCommon.Attribute.ConsumerTypeAttribute(typeof(CharacterSkillVariableSetter))]
    public partial class CharacterSkillVariableSetterControl : VariableSetterControlBase
    {
        public CharacterSkillVariableSetterControl()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because comboBoxType is created by the
            // XAML layout.
            comboBoxType.BindWithLabeledEenumConverter<CharacterSkillVariableType>();
        }
    }
}
