/*
 * Edits a SkillCommand. On load it fills the data selector from the command's skill id and local
 * flag, and DataReflect writes the selector's state back into the command. The type combo box is
 * filled with Get and Delete in the constructor, and its selection handler shows the level-up
 * panel only when the selected type is Change.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class SkillCommandControl : CommandControlBase
    {
        public SkillCommandControl()
        {
            this.InitializeComponent();
            // The selector is filled on Loaded rather than in the constructor; the handler casts
            // EditableDataPreview to SkillCommand and reads it there.
            this.Loaded += new RoutedEventHandler(SkillCommandControl_Loaded);
            setType();
        }

        private void setType() {
            this.comboBoxType.Items.Add(SkillCommandType.Get);
            this.comboBoxType.Items.Add(SkillCommandType.Delete);
            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(this.comboBoxType);
        }

        void SkillCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            SkillCommand command = EditableDataPreview as SkillCommand;
            this.dataSelectorControl1.TargetId = command.SkillId;
            this.dataSelectorControl1.IsLocal = command.IsLocal;
            dataSelectorControl1.Refresh();
        }

        /// <summary>
        /// IsLocal is copied first, and it also picks where SkillId comes from: the selected item
        /// id when local, or the raw text box text when not.
        /// </summary>
        public override void DataReflect()
        {
            SkillCommand command = EditableDataPreview as SkillCommand;
            command.IsLocal = this.dataSelectorControl1.IsLocal;
            if (dataSelectorControl1.IsLocal)
            {
                command.SkillId = dataSelectorControl1.SelectedItemId;
            }
            else
            {
                command.SkillId = dataSelectorControl1.TextBoxText;
            }
        }

        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guards against the event firing before the comboBoxType field has been assigned.
            if (this.comboBoxType != null)
            {
                SkillCommandType type = (SkillCommandType)this.comboBoxType.SelectedItem;
                if (type == SkillCommandType.Change)
                {
                    this.stackPanelLevelup.Visibility = Visibility.Visible;
                }
                else
                {
                    this.stackPanelLevelup.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
