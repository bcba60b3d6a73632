/*
 * Code-behind for the editor of a WebVariableSetter; the ConsumerType attribute links this control
 * to that setter type, and the constructor only loads its XAML.
 */
using System.Windows.Controls;

using QuestNotesCommon.Variable;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl.VariableSetter
{
    /// <summary>
    /// Webデータ参照制御コントロール
    /// </summary>
    [ConsumerType(typeof(WebVariableSetter))]
    public partial class WebVariableSetterControl : VariableSetterControlBase
    {
        /// <summary>コンストラクタ</summary>
        public WebVariableSetterControl()
        {
            InitializeComponent();
        }
    }
}
