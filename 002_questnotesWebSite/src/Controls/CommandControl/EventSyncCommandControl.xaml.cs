/*
 * Code-behind for the editor of a command that runs limited events together; construction builds
 * the XAML tree and then fills comboBoxType with the labeled values of EventSyncType.
 */
using System.Windows;

using questnotesWebSite.Data;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Command;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
    /// <summary>
    /// 限定イベント同時実行コントロール
    /// </summary>
    public partial class EventSyncCommandControl : CommandControlBase
    {
        /// <summary>コンストラクタ</summary>
        public EventSyncCommandControl()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which creates comboBoxType.
            this.setType();

            this.Loaded += new RoutedEventHandler(EventSyncCommandControl_Loaded);
        }

        /// <summary>
        /// 実行タイプ設定
        /// </summary>
        private void setType()
        {
            ItemCollectionBinder.BindWithLabeledEenumConverter<EventSyncType>(this.comboBoxType);
        }

        void EventSyncCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

    }
}
