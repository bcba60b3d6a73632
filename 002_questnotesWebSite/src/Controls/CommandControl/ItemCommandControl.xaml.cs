/*
 * Edits an item command: the type combo offers Get and Use, and a data selector picks the target
 * item. On load the command's ItemId and IsLocal are copied into the selector, which is then
 * refreshed. DataReflect later writes the selector's state back into the same command object from
 * EditableDataPreview.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using QuestNotesCommon.Message;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class ItemCommandControl : CommandControlBase
    {
        public ItemCommandControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ItemCommandControl_Loaded);
            this.setType();
        }

        private void setType()
        {
            this.comboBoxType.Items.Add(ItemMessageType.Get);
            this.comboBoxType.Items.Add(ItemMessageType.Use);

            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(this.comboBoxType);
        }

        void ItemCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            // EditableDataPreview must already hold an ItemCommand when Loaded fires, because the
            // result of the as cast is used without a null check.
            ItemCommand ic = this.EditableDataPreview as ItemCommand;
            this.dataSelectorControl1.TargetId = ic.ItemId;
            this.dataSelectorControl1.IsLocal = ic.IsLocal;
            this.dataSelectorControl1.Refresh();
        }
        public override void DataReflect()
        {
            ItemCommand ic = this.EditableDataPreview as ItemCommand;

            // A local target takes the id picked from the selector's list; otherwise the raw typed
            // text is stored as the id.
            if (this.dataSelectorControl1.IsLocal)
            {
                ic.ItemId = this.dataSelectorControl1.SelectedItemId;
            }
            else
            {
                ic.ItemId = this.dataSelectorControl1.TextBoxText;
            }
            ic.IsLocal = this.dataSelectorControl1.IsLocal;
        }
    }
}
