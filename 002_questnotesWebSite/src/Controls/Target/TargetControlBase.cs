/*
 * Base class for target editors. It narrows the generic editable control to TargetBase and exposes
 * the edited data and its preview under target-named properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.Target
{
    /// <summary>
    /// ターゲットコントロールのベースクラス
    /// </summary>
    public class TargetControlBase : EditableControlBase<Data.Target.TargetBase>
    {
        public Data.Target.TargetBase Target
        {
            get { return EditableData; }
        }
        /// <summary>
        /// 効果を反映したターゲット。
        /// </summary>
        public Data.Target.TargetBase TargetPreview
        {
            get { return EditableDataPreview; }
        }
    }
}
