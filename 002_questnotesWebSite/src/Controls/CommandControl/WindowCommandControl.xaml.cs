/*
 * Command editing control for window commands. The constructor fills comboBoxType with
 * WindowCommandType values through the labeled-enum binder, and each selection change shows or
 * hides the ID panel according to the chosen type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
    /// <summary>
    /// WindowCommandControlクラスです。
    /// </summary>
    public partial class WindowCommandControl : CommandControlBase
    {
        /// <summary>
        /// WindowCommandControlに新しいインスタンスを初期化します。
        /// </summary>
        public WindowCommandControl()
        {
            InitializeComponent();

            this.Loaded += WindowCommandControl_Loaded;
            // Runs after InitializeComponent, since comboBoxType only exists once the XAML has
            // been loaded.
            this.setType();
        }

        /// <summary>
        /// タイプをセットします。
        /// </summary>
        private void setType()
        {
            ItemCollectionBinder.BindWithLabeledEenumConverter<WindowCommandType>(this.comboBoxType);
        }

        void WindowCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// タイプが変更された時に発生します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.comboBoxType.SelectedItem != null)
            {
                // The cast requires the combo box items to be WindowCommandType values, as bound
                // in setType.
                var commandType = (WindowCommandType)this.comboBoxType.SelectedItem;
                // These four types collapse the ID panel; any other type makes it visible again.
                if (commandType == WindowCommandType.ScenarioSearchWindow
                   || commandType == WindowCommandType.RoomSeachWindow
                   || commandType == WindowCommandType.NavigateWindow
                   || commandType == WindowCommandType.BoardSearchWindow)
                {
                    this.stackPanelId.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.stackPanelId.Visibility = Visibility.Visible;
                }
            }
        }
    }
}
