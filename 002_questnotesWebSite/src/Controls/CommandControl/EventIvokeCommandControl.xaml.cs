/*
 * Edits an event-invoke command. The Loaded handler copies the command's EventId into the event
 * selector, and DataReflect copies the selector text back onto the same EditableDataPreview
 * object. DataReflect should therefore run only after Loaded, or it writes the selector's initial
 * text over the stored id. The type combo box lists EventInvokerType values, and changing its
 * selection shows or hides the background and target panels.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class EventIvokeCommandControl : CommandControlBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public EventIvokeCommandControl()
        {
            this.InitializeComponent();

            this.Loaded += new RoutedEventHandler(this.EventIvokeCommandControl_Loaded);
            // After this binding SelectedItem holds EventInvokerType values, and the casts in
            // comboBoxType_SelectionChanged depend on that.
            comboBoxType.BindWithLabeledEenumConverter<EventInvokerType>();
        }

        /// <summary>
        /// ロード完了時の処理です。
        /// イベント起動制御コマンドを含むイベントを表示します。
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void EventIvokeCommandControl_Loaded(
            object sender,
            RoutedEventArgs e)
        {
            // If EditableDataPreview is not an EventIvokeCommand, the as cast yields null and the
            // next line throws.
            EventIvokeCommand editingData = (this.EditableDataPreview as EventIvokeCommand);
            this.eventSelectorControl1.Text = editingData.EventId;
        }

        /// <summary>
        /// フィールドに入力された値を基に、編集対象のインスタンスに変更を反映させます。
        /// </summary>
        public override void DataReflect()
        {
            EventIvokeCommand editingData = (this.EditableDataPreview as EventIvokeCommand);
            editingData.EventId = this.eventSelectorControl1.Text;
        }

        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The check skips the handler while the combo box field is still unassigned.
            if (this.comboBoxType != null)
            {
                // Inherit hides both panels, Personal shows both, and any other type shows the
                // background panel only.
                if ((EventInvokerType)this.comboBoxType.SelectedItem == EventInvokerType.Inherit)
                {
                    this.stackPanelIsBackground.Visibility = System.Windows.Visibility.Collapsed;
                    this.stackPanelTarget.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if ((EventInvokerType)this.comboBoxType.SelectedItem == EventInvokerType.Personal)
                {
                    this.stackPanelIsBackground.Visibility = System.Windows.Visibility.Visible;
                    this.stackPanelTarget.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.stackPanelIsBackground.Visibility = System.Windows.Visibility.Visible;
                    this.stackPanelTarget.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }
    }
}
