/*
 * Lets the user point at a character, item or skill in one of two ways: by picking a record from
 * the loaded scenario data in a combo box (local mode), or by typing an ID into a text box
 * (database mode). Assigning TargetId chooses the mode, and Refresh then brings the radio buttons,
 * the combo selection, the combo's item list and the panel headers into line with Type. Refresh
 * runs on Loaded and again each time Type is set. SelectedItemId reads the chosen record's Id back
 * out. The two image handlers open an edit window, either on a record fetched by the typed ID or
 * on the selected local record.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls.Master
{
    public partial class DataSelectorControl : UserControl
    {
        #region Dependency properties

        /// <summary>
        /// Registered with no metadata, so there is no default and no change callback. The mode
        /// switch lives only in the CLR setter below, so values applied directly through SetValue
        /// or a binding do not update IsLocal.
        /// </summary>
        public static readonly DependencyProperty TargetIdProperty =
            DependencyProperty.Register("TargetId", typeof (string), typeof (DataSelectorControl), null);

        #endregion

        /// <summary>
        /// Backing field for Type; it starts at the enum's default until Type is assigned.
        /// </summary>
        private DataSelectorType type;

        public DataSelectorControl()
        {
            // Must run first, because the TargetId and IsLocal setters below reach
            // radioButtonLocal, which this call creates.
            InitializeComponent();
            Loaded += DataSelectorControl_Loaded;
            // An empty value leaves the mode untouched in the setter, so the next line chooses
            // local mode explicitly.
            TargetId = "";
            IsLocal = true;
        }

        public string TargetId
        {
            get { return (string) GetValue(TargetIdProperty); }
            set
            {
                SetValue(TargetIdProperty, value);
                // A null or empty value keeps the current mode. Otherwise the prefix decides:
                // "local:abc" selects local mode, and "abc" selects database mode.
                if (!string.IsNullOrEmpty(value))
                {
                    if (value.StartsWith("local:"))
                    {
                        IsLocal = true;
                        
                    }
                    else
                    {
                        IsLocal = false;
                    }
                }
            }
        }

        /// <summary>
        /// Kept in the radio button's state rather than in a field. Setting false only unchecks the
        /// local button; Refresh is what checks the database button.
        /// </summary>
        public bool IsLocal
        {
            get { return radioButtonLocal.IsChecked.Value; }
            set
            {
                radioButtonLocal.IsChecked = value;
                
            }
        }

        /// <summary>
        /// Returns the raw combo selection whatever the mode, so it can be non-null while the
        /// database mode is showing.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                if (comboBoxLocal != null)
                    return comboBoxLocal.SelectedItem;
                return null;
            }
        }

        /// <summary>
        /// The typed ID, read whatever the mode is.
        /// </summary>
        public string TextBoxText
        {
            get { return textBoxId.Text; }
        }

        /// <summary>
        /// Converts the combo selection to its record class according to Type and returns its Id.
        /// The plain Skill type and its three timing-filtered variants all read a Skill. The result
        /// is null when nothing is selected or when Type is none of these.
        /// </summary>
        public string SelectedItemId
        {
            get
            {
                if (comboBoxLocal != null)
                {
                    if (comboBoxLocal.SelectedItem != null)
                    {
                        if (Type == DataSelectorType.Character)
                        {
                            var m = comboBoxLocal.SelectedItem as ServiceReference1.CharacterBase;
                            return m.Id;
                        }
                        if (Type == DataSelectorType.Item)
                        {
                            var m = comboBoxLocal.SelectedItem as ServiceReference1.Item;
                            return m.Id;
                        }
                        if (Type == DataSelectorType.Skill ||
                            Type == DataSelectorType.SkillAction ||
                            Type == DataSelectorType.SkillPassive ||
                            Type == DataSelectorType.SkillReaction)
                        {
                            var m = comboBoxLocal.SelectedItem as ServiceReference1.Skill;
                            return m.Id;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Setting Type refreshes at once, so the item list and headers change even before the
        /// control has loaded.
        /// </summary>
        public DataSelectorType Type
        {
            get { return type; }
            set
            {
                type = value;
                Refresh();
            }
        }

        /// <summary>
        /// Runs Refresh again once the control has loaded, so properties assigned earlier take
        /// effect with the current scenario data.
        /// </summary>
        private void DataSelectorControl_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Works in two stages. First it syncs the mode and, in local mode, selects the record
        /// whose Id equals the whole TargetId string. Then it swaps the combo's item list and the
        /// two panel headers to suit Type. Both stages are skipped when ScenarioData is null, and
        /// the combo then keeps whatever list it had before. In the first stage the selection is
        /// assigned before the item list is replaced.
        /// </summary>
        public void Refresh()
        {
            if (IsLocal)
            {
                radioButtonLocal.IsChecked = true;
                
                if (!string.IsNullOrEmpty(TargetId))
                {
                    if (UserDataManager.ScenarioData != null)
                    {
                        // Character and the plain Skill type match on Id alone. The three skill
                        // variants also require the matching timing type.
                        if (Type == DataSelectorType.Character)
                        {
                            var m = UserDataManager.ScenarioData.Characters.Where(p => p.Id == TargetId).FirstOrDefault();
                            comboBoxLocal.SelectedItem = m;
                        }
                        else if (Type == DataSelectorType.Skill)
                        {
                            var d = UserDataManager.ScenarioData.Skills.Where(p => p.Id == TargetId).FirstOrDefault();
                            comboBoxLocal.SelectedItem = d;
                        }
                        else if(Type == DataSelectorType.SkillAction)
                        {
                            // Example: TargetId names a Passive skill while Type is SkillAction.
                            // The filter then finds nothing, FirstOrDefault returns null, and the
                            // selection is cleared.
                            var d = UserDataManager.ScenarioData.Skills.Where(p => p.SkillTimingType == ServiceReference1.SkillTimingType.Action && p.Id == TargetId).FirstOrDefault();
                            comboBoxLocal.SelectedItem = d;
                        }
                        else if (Type == DataSelectorType.SkillReaction)
                        {
                            var d = UserDataManager.ScenarioData.Skills.Where(p => p.SkillTimingType == ServiceReference1.SkillTimingType.Reaction && p.Id == TargetId).FirstOrDefault();
                            comboBoxLocal.SelectedItem = d;
                        }
                        else if(Type == DataSelectorType.SkillPassive)
                        {
                            var d = UserDataManager.ScenarioData.Skills.Where(p => p.SkillTimingType == ServiceReference1.SkillTimingType.Passive && p.Id == TargetId).FirstOrDefault();
                            comboBoxLocal.SelectedItem = d;
                        }
                        else
                        {
                            // The final else covers Item and any Type not named above.
                            var d = UserDataManager.ScenarioData.Items.Where(p => p.Id == TargetId).FirstOrDefault();
                            comboBoxLocal.SelectedItem = d;
                        }
                    }
                }
            }
            else
            {
                // Database mode shows TargetId unchanged in the text box, with no prefix stripped.
                radioButtonDatabase.IsChecked = true;
                textBoxId.Text = TargetId;
            }
            // Each case sets the item source plus an ID header and a selector header. A Type
            // outside these six cases leaves the previous source and headers in place.
            if (UserDataManager.ScenarioData != null)
            {
                if (Type == DataSelectorType.Character)
                {
                    comboBoxLocal.ItemsSource = UserDataManager.ScenarioData.Characters;
                    stackPanelId.Header = "キャラクターID";
                    stackPanelSelector.Header = "キャラクター";
                }
                else if (Type == DataSelectorType.Item)
                {
                    comboBoxLocal.ItemsSource = UserDataManager.ScenarioData.Items;
                    stackPanelId.Header = "アイテムID";
                    stackPanelSelector.Header = "アイテム";
                }
                else if (Type == DataSelectorType.Skill)
                {
                    comboBoxLocal.ItemsSource = UserDataManager.ScenarioData.Skills;
                    stackPanelId.Header = "スキルID";
                    stackPanelSelector.Header = "スキル";
                }
                else if (Type == DataSelectorType.SkillAction)
                {
                    // Where is deferred, so the combo re-filters the skill list each time it
                    // enumerates the source.
                    comboBoxLocal.ItemsSource = UserDataManager.ScenarioData.Skills.Where(p=>p.SkillTimingType == ServiceReference1.SkillTimingType.Action);
                    stackPanelId.Header = "スキルID";
                    stackPanelSelector.Header = "スキル";
                }
                else if (Type == DataSelectorType.SkillPassive)
                {
                    comboBoxLocal.ItemsSource = UserDataManager.ScenarioData.Skills.Where(p => p.SkillTimingType == ServiceReference1.SkillTimingType.Passive);
                    stackPanelId.Header = "スキルID";
                    stackPanelSelector.Header = "スキル";
                }
                else if(Type == DataSelectorType.SkillReaction)
                {
                    comboBoxLocal.ItemsSource = UserDataManager.ScenarioData.Skills.Where(p => p.SkillTimingType == ServiceReference1.SkillTimingType.Reaction);
                    stackPanelId.Header = "スキルID";
                    stackPanelSelector.Header = "スキル";

                }
            }
        }

        /// <summary>
        /// stackPanelId stays null until InitializeComponent has assigned the named elements, so
        /// this check skips calls made before then. Database mode shows the ID panel and hides the
        /// selector.
        /// </summary>
        private void radioButtonDatabase_Checked(object sender, RoutedEventArgs e)
        {
            if (stackPanelId != null)
            {
                stackPanelId.Visibility = Visibility.Visible;
                stackPanelSelector.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The mirror image of the database handler: the selector becomes visible and the ID panel
        /// is collapsed.
        /// </summary>
        private void radioButtonLocal_Checked(object sender, RoutedEventArgs e)
        {
            if (stackPanelId != null)
            {
                stackPanelSelector.Visibility = Visibility.Visible;
                stackPanelId.Visibility = Visibility.Collapsed;
            }
        }

        private void textBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Any element wired to this handler needs a non-null Tag, because its text becomes the
            // help text.
            var c = sender as FrameworkElement;

            MainViewControl.SetHelpText(c.Tag.ToString());
        }

        private async void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Does nothing when the text box is empty. Otherwise it fetches the record by the
            // typed ID from the service and opens its editor with true as the second argument. Any
            // Type other than Character or Item is treated as a skill.
            if(!string.IsNullOrEmpty(textBoxId.Text))
            {
                if (Type == DataSelectorType.Character)
                {
                    var c = await UserDataManager.QuestNotesClient.GetCharacterTaskAsync(textBoxId.Text);
                    // The character call returns a wrapper object, and the editor receives its
                    // CharacterBase part.
                    Controls.Master.Window.CharacterEditChildWindow.Show(c.CharacterBase,true);

                }
                else if (Type == DataSelectorType.Item)
                {
                    var item = await UserDataManager.QuestNotesClient.GetItemTaskAsync(textBoxId.Text);
                    Controls.Master.Window.ItemEditChildWindow.Show(item, true);

                }
                else
                {
                    var skill = await UserDataManager.QuestNotesClient.GetSkillTaskAsync(textBoxId.Text);
                    Controls.Master.Window.SkillEditChildWindow.Show(skill, true);
                }
            }
        }

        /// <summary>
        /// Opens the editor on the current combo selection, passing false, and does nothing if
        /// nothing is selected. Only Character, Item and the plain Skill type are handled here; the
        /// three skill variants open nothing.
        /// </summary>
        private void ImageLocal_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Type == DataSelectorType.Character)
            {
                var character = this.comboBoxLocal.SelectedItem as ServiceReference1.CharacterBase;
                if (character != null)
                {
                    Controls.Master.Window.CharacterEditChildWindow.Show(character,false, window =>
                    {
                        // After an accepted dialog, the handler looks up the edited Id in the
                        // current item source and selects that element. Example: editing record X
                        // leaves the combo on whichever object in the list now has X's Id, or on
                        // null if none does.
                        if (window.DialogResult == true)
                        {
                            var m = this.comboBoxLocal.ItemsSource as System.Collections.Generic.IEnumerable<ServiceReference1.CharacterBase>;
                            comboBoxLocal.SelectedItem = m.Where(p => p.Id == window.characterManagerControl1.EditableData.Id).FirstOrDefault();
                        }
                    });
                }
            }

            else if (Type == DataSelectorType.Item)
            {
                var item = this.comboBoxLocal.SelectedItem as ServiceReference1.Item;
                if (item != null)
                {
                    Controls.Master.Window.ItemEditChildWindow.Show(item,  false, window =>
                        {
                            if (window.DialogResult == true)
                            {
                                var m = this.comboBoxLocal.ItemsSource as System.Collections.Generic.IEnumerable<ServiceReference1.Item>;
                                comboBoxLocal.SelectedItem = m.Where(p => p.Id == window.itemManagerControl1.EditableData.Id).FirstOrDefault();
                            }
                        });
                }
            }
            else if (Type == DataSelectorType.Skill)
            {
                var skill = this.comboBoxLocal.SelectedItem as ServiceReference1.Skill;
                if (skill != null)
                {
                    Controls.Master.Window.SkillEditChildWindow.Show(skill, false, window =>
                    {
                        if (window.DialogResult == true)
                        {
                            // A filtered source is still an IEnumerable of Skill, so this cast
                            // works for a Where result as well as for the full list.
                            var m = this.comboBoxLocal.ItemsSource as System.Collections.Generic.IEnumerable<ServiceReference1.Skill>;
                            comboBoxLocal.SelectedItem = m.Where(p => p.Id == window.skillManagerControl1.EditableData.Id).FirstOrDefault();
                        }
                    });
                }
            }
        }
    }
}
