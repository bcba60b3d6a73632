using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.ComponentModel;

using System.Windows.Markup;
using System.Windows.Controls.Primitives;

namespace MyControls.Controls
{
    /// <summary>
    /// lets the user type in a value or use combobox to select one
    /// this is for the autocomplete end
    /// </summary>
    public class MyAutoCompleteBox : MyRealComboBox
    {


        /// <summary>
        /// The base constructor has already entered combobox mode and saved the original filter;
        /// this switches to autocomplete mode, which restores that filter.
        /// </summary>
        public MyAutoCompleteBox()
        {
            this.DefaultStyleKey = typeof(MyAutoCompleteBox);
            if (System.ComponentModel.DesignerProperties.IsInDesignTool)
            {
                return;
            }

            this.GotoAutoCompleteBoxMode();

        }
    }
}
