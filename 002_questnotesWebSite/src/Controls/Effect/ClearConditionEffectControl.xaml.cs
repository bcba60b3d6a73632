/*
 * Provides the settings control for an effect that fully clears status conditions. It has no
 * fields to read, so its Loaded handler and DataReflect are both empty, and reflecting leaves the
 * edited instance unchanged.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Effect;
using QuestNotesCommon.Message;
using QuestNotesCommon;
using System.Net.NetworkInformation;
using questnotesWebSite.Utility;
using questnotesWebSite.Controls;
using questnotesWebSite.Window;

namespace questnotesWebSite.Controls.Effect
{
    /// <summary>
    /// 状態異常を全回復する演出の設定を行うコントロールです。
    /// </summary>
    public partial class ClearConditionEffectControl : EffectControlBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ClearConditionEffectControl()
        {
            InitializeComponent();
            // The handler subscribed here has an empty body, so loading performs no work.
            this.Loaded += ClearConditionEffectControl_Loaded;
        }

        /// <summary>
        /// ロード完了時の処理です。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void ClearConditionEffectControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// フィールドに入力された値を基に、編集対象のインスタンスに変更を反映させます。
        /// </summary>
        public override void DataReflect()
        {
        }
    }
}
