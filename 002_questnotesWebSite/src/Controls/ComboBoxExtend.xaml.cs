/*
 * Pairs a combo box with an auto-complete box. Picking an item in the combo box copies it into the
 * auto-complete box as both its selected item and its text. The combo box selection is cleared
 * again when its drop-down closes, so the auto-complete box alone holds the result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls
{
    public partial class ComboBoxExtend : UserControl
    {
        /// <summary>
        /// Optional converter from a picked item to the text shown; when it is null, the item's
        /// ToString result is used instead.
        /// </summary>
        public Func<object, string> ConvertFunc { get; set; }

        public ComboBoxExtend()
        {
            InitializeComponent();
        }

        public string Text
        {
            get
            {
                return this.myAutoCompleteBox1.Text;
            }
            set
            {
                this.myAutoCompleteBox1.Text = value;
            }
        }

        /// <summary>
        /// ドロップダウン開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_DropDownOpened(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ドロップダウン終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_DropDownClosed(object sender, EventArgs e)
        {
            // With the selection cleared, picking the same item next time is still a change and
            // raises SelectionChanged again.
            this.comboBox1.SelectedItem = null;
        }

        /// <summary>
        /// オートコンプリートボックスへの反映
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection on close re-enters this handler with no item; this check
            // skips that case so the copied text stays.
            if (this.comboBox1.SelectedItem != null)
            {
                this.myAutoCompleteBox1.SelectedItem = this.comboBox1.SelectedItem;
                if (ConvertFunc != null)
                {
                    this.myAutoCompleteBox1.Text = ConvertFunc(this.comboBox1.SelectedItem);
                }
                else
                {
                    this.myAutoCompleteBox1.Text = this.comboBox1.SelectedItem.ToString();
                }
            }
        }
    }
}
