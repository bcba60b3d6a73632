/*
 * Editing control for ChangeVisibilityCommand; the code here only loads its XAML layout.
 */
namespace questnotesWebSite.Controls.CommandControl
{
    /// <summary>
    /// ChangeVisibilityCommand の編集コントロールです。
    /// </summary>
    public partial class ChangeVisibilityCommandControl : CommandControlBase
    {
        public ChangeVisibilityCommandControl()
        {
            InitializeComponent();
        }
    }
}
