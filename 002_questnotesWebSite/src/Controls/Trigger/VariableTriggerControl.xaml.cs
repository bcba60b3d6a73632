/*
 * Editor control for a trigger that watches a variable, built on TriggerControlBase. The threshold
 * combo box gets its items during construction from ItemCollectionBinder.
 */
using System.Windows;
using questnotesWebSite.Controls.Target;
using questnotesWebSite.Data;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Enums;
using QuestNotesCommon.Utility;
using System.Windows.Controls;
using questnotesWebSite.Manager;
using questnotesWebSite.Data.Target;
using questnotesWebSite.Utility;
using questnotesWebSite.Data.Trigger;

namespace questnotesWebSite.Controls.Trigger
{
    /// <summary>
    /// 変数を対象としたトリガーを設定
    /// </summary>
    public partial class VariableTriggerControl : TriggerControlBase
    {
        /// <summary>
        /// 変数を対象としたトリガーを設定するコントロールのインスタンス
        /// </summary>
        public VariableTriggerControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates comboBoxVariableThreshold.
            ItemCollectionBinder.BindThreshold(this.comboBoxVariableThreshold);
            Loaded += VariableTriggerControl_Loaded;
        }

        /// <summary>
        /// ロード処理
        /// </summary>

        void VariableTriggerControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public override void DataReflect()
        {
        }
    }
}
