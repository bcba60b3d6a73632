/*
 * Shared base for the variable-setter editor controls, fixing the edited data type of
 * EditableControlBase to VariableSetterBase.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.CommandControl.VariableSetter
{
    public class VariableSetterControlBase:EditableControlBase<QuestNotesCommon.Variable.VariableSetterBase>
    {
        public VariableSetterControlBase()
        {

        }
    }
}
