/*
 * Edits a message command. The constructor fills the message type, input type and dialog icon
 * combos. On load the command's options and thumbnail are copied into the controls, and
 * DataReflect copies them back into the EditableDataPreview command. The selected message type
 * decides which panels are visible and where the thumbnail comes from: Dialog uses the icon combo
 * and every other type uses the resource selector. Choice options are edited in a list box kept in
 * step with a text box, and they reach the command only when its input type is Selection.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon;

using questnotesWebSite.Command;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
    using MessageType = questnotesWebSite.Command.MessageType;

    public partial class MessageCommandControl : CommandControlBase
    {
        public MessageCommandControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MessageCommandControl_Loaded);
            this.setType();
            this.setTypeInput();
            this.SetDialogType();
            this.resourceSelectorControl1.commandControlAutoCompleteBox.IsCommand = true;
        }

        private void SetDialogType()
        {
            this.comboBoxThumbnail.Items.Add(questnotesWebSite.Enums.NotifyChildWindowType.Info);
            this.comboBoxThumbnail.Items.Add(questnotesWebSite.Enums.NotifyChildWindowType.Error);
            this.comboBoxThumbnail.Items.Add(questnotesWebSite.Enums.NotifyChildWindowType.Caution);
            this.comboBoxThumbnail.Items.Add(questnotesWebSite.Enums.NotifyChildWindowType.Tutorial);

            Utility.ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(this.comboBoxThumbnail);

            // Starts on Info, so DataReflect still finds a selected icon when Dialog is chosen
            // without picking one.
            this.comboBoxThumbnail.SelectedIndex = 0;
        }

        private void setType()
        {
            this.comboBoxType.Items.Add(MessageType.Window);
            this.comboBoxType.Items.Add(MessageType.Dialog);
            this.comboBoxType.Items.Add(MessageType.Bar);
            this.comboBoxType.Items.Add(MessageType.Page);
            this.comboBoxType.Items.Add(MessageType.Log);

            Utility.ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(this.comboBoxType);
        }

        private void setTypeInput()
        {
            this.comboBox1.Items.Add(InputDataType.None);
            this.comboBox1.Items.Add(InputDataType.Selection);
            this.comboBox1.Items.Add(InputDataType.Text);
            this.comboBox1.Items.Add(InputDataType.NumberOnly);
            this.comboBox1.Items.Add(InputDataType.Item);
            this.comboBox1.Items.Add(InputDataType.Skill);

            Utility.ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(this.comboBox1);
        }

        void MessageCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            MessageCommand tmc = this.EditableDataPreview as MessageCommand;
            // Any existing options switch the input type combo to Selection; it is set once per
            // option, with the same result each time.
            foreach (Option option in tmc.Options)
            {
                this.listBoxSelection.Items.Add(option);
                this.comboBox1.SelectedItem = InputDataType.Selection;
            }

            // テンプレートが違うのでコンボボックスと
            MessageType type = (MessageType)this.comboBoxType.SelectedItem;
            if (type == MessageType.Dialog)
            {
                // The thumbnail text is parsed case-insensitively into an icon value. DataReflect
                // stores the icon with ToString, so a name saved there, such as Error, reads back
                // as the same entry.
                this.comboBoxThumbnail.SelectedItem = (questnotesWebSite.Enums.NotifyChildWindowType)Enum.Parse(typeof(questnotesWebSite.Enums.NotifyChildWindowType), tmc.Thumbnail, true);
            }
            else
            {
                this.resourceSelectorControl1.Text = tmc.Thumbnail;
            }
        }
        public override void DataReflect()
        {
            MessageCommand tmc = this.EditableDataPreview as MessageCommand;;
            MessageType type = (MessageType)this.comboBoxType.SelectedItem;
            if (type == MessageType.Dialog)
            {
                // Dialog messages keep the icon's name; every other type keeps the resource
                // selector's text through GetActualText.
                tmc.Thumbnail = this.comboBoxThumbnail.SelectedItem.ToString();
            }
            else
            {
                tmc.Thumbnail = resourceSelectorControl1.GetActualText();
            }
            // Options are cleared first so repeated calls don't duplicate them. With any input
            // type other than Selection the command ends up with no options, even if the list box
            // still holds some.
            tmc.Options.Clear();
            if (tmc.InputDataType == InputDataType.Selection)
            {
                foreach (Option option in this.listBoxSelection.Items)
                {
                    tmc.Options.Add(option);
                }
            }
        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            Option option = new Option();
            // An empty text box gives the new option a fixed default label.
            if (string.IsNullOrEmpty(this.textBoxSelection.Text))
            {
                option.Text = "新規選択肢";
            }
            else
            {
                option.Text = this.textBoxSelection.Text;
            }
            this.listBoxSelection.Items.Add(option);
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            object obj = this.listBoxSelection.SelectedItem;
            if(obj != null)
            {
                this.listBoxSelection.Items.Remove(obj);
            }
        }

        private void listBoxSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.listBoxSelection.SelectedItem != null)
            {
                // Loads the selected option's text into the text box for editing; a null
                // selection, as happens during removal, is ignored.
                this.textBoxSelection.Text = (this.listBoxSelection.SelectedItem as Option).Text;
            }
        }

        private void visibleChange()
        {
            this.stackPanelSelection.Visibility = Visibility.Collapsed;
            this.stackPanelVariableId.Visibility = Visibility.Collapsed;
        }

        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // All input panels are collapsed first, then at most one is shown: Selection shows the
            // option list; Text, NumberOnly, Item and Skill show the variable id panel; None shows
            // neither.
            this.visibleChange();
            InputDataType i = (InputDataType)this.comboBox1.SelectedItem;
            if (i == InputDataType.Selection)
            {
                this.stackPanelSelection.Visibility = Visibility.Visible;
            }
            else if (
                i == InputDataType.Text
                || i == InputDataType.NumberOnly
                || i == InputDataType.Item
                || i == InputDataType.Skill)
            {
                this.stackPanelVariableId.Visibility = Visibility.Visible;
            }
        }

        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The panels are reset before each choice. Only Window exposes input settings, Dialog
            // swaps the resource thumbnail for the icon combo, and Bar, Page and Log keep just the
            // resource thumbnail.
            this.stackPanelInputs.Visibility = Visibility.Collapsed;
            this.stackPanelThumbnail.Visibility = Visibility.Visible;
            this.stackPanelDialogThumbnail.Visibility = Visibility.Collapsed;
            MessageType type = (MessageType)this.comboBoxType.SelectedItem;
            if (type == MessageType.Window)
            {
                this.stackPanelInputs.Visibility = Visibility.Visible;
            }
            else if(type == MessageType.Dialog)
            {
                this.stackPanelDialogThumbnail.Visibility = Visibility.Visible;
                this.stackPanelThumbnail.Visibility = Visibility.Collapsed;
            }
        }

        private void textBoxSelection_TextChanged(object sender, RoutedEventArgs e)
        {
            if (this.listBoxSelection.SelectedItem != null)
            {
                Option o = this.listBoxSelection.SelectedItem as Option;
                // The edited text is written into the selected option itself. Removing the option
                // and reinserting it at the same index makes the list box rebuild that entry with
                // the new text. The index is then reselected because removal clears the selection.
                o.Text = this.textBoxSelection.Text;

                int index = this.listBoxSelection.SelectedIndex;

                this.listBoxSelection.Items.Remove(o);
                this.listBoxSelection.Items.Insert(index, o);
                this.listBoxSelection.SelectedIndex = index;
            }
        }
    }
}
