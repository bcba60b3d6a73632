/*
 * Code-behind for a trigger editing control whose type combo box is filled with status entries
 * when the control is built.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data.Trigger;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Trigger
{
    public partial class SkillDependencyTypeReactionTriggerControl : TriggerControlBase
    {
        #region SkillDependencyTypeReactionTriggerControl - コンストラクタ
        /// <summary>
        /// <see cref="SkillDependencyTypeReactionTriggerControl"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SkillDependencyTypeReactionTriggerControl()
        {
            this.InitializeComponent();
            // InitializeComponent must come first because it creates comboBoxType. The list is
            // filled with the Default status kind, so the entries exist as soon as the control is
            // constructed.
            ItemCollectionBinder.AddStatus(this.comboBoxType.Items, ItemCollectionBinder.StatusGetType.Default);
            // The Loaded handler is attached here, but its body does nothing at load.
            this.Loaded += new RoutedEventHandler(SkillDependencyTypeReactionTriggerControl_Loaded);
        }
        #endregion

        #region SkillDependencyTypeReactionTriggerControl_Loaded
        /// <summary>
        /// 表示ロード時に発生します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void SkillDependencyTypeReactionTriggerControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
        #endregion
    }
}
