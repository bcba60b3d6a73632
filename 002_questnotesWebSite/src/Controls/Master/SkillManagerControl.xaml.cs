/*
 * Edits a single skill, either in the shared database or in the local scenario data, depending on
 * IsDatabaseData. The constructor fills the timing and type lists, starts from a new Skill, and
 * runs Refresh on Loaded. Refresh copies EditableData into the form and enables editing only for
 * its creator or an administrator. DataReflect writes the form back into EditableDataPreview. It
 * serializes the effects, gives the skill an ID if it has none, and derives the image URLs from
 * that ID. Save, export and the timing handler all depend on this state. Skills fetched by ID or
 * imported from a file come back through SetServiceData.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using System.Collections.Generic;
using System.Linq;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;
using questnotesWebSite.Interface;
using QuestNotesCommon.Utility;

namespace questnotesWebSite.Controls.Master
{
    public partial class SkillManagerControl : SkillManagerControlBase, IServiceAsync<Skill>
    {
        public override Image Image
        {
            get { return image; }
        }

        public override Image ImageIcon
        {
            get { return imageIcon; }
        }


        public override ResourceSelectorControl ResourceSelectorControl
        {
            get { return this.resourceSelectorControl1; }
        }

        public override UploadControl UploadControl
        {
            get { return this.uploadControl1; }
        }

        public SkillManagerControl()
        {
            InitializeComponent();
            // The combo boxes are filled before EditableData is set and Refresh runs, so the
            // SelectedItem assignment in Refresh can match one of their items.
            setTimingType();
            setType();
            EditableData = new Skill();
            Loaded += SkillManagerControl_Loaded;
            textCopyControl1.TextBox = textBoxId;
            importExportControl1.Filter = "QNDS files (*.qnds)|*.qnds";
            importExportControl1.ImportExportHelper = new ImportExportHelper<Skill>();
        }


        void SkillManagerControl_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
            // Both image sources are cleared, so nothing from previously shown data remains while
            // the new URLs are assigned.
            Image.Source = null;
            ImageIcon.Source = null;

            // The class panel and the sharable check box appear only when editing database data,
            // not local data.
            if (!IsDatabaseData)
            {
                stackPanelClass.Visibility = Visibility.Collapsed;
                checkBoxIsSharable.Visibility = Visibility.Collapsed;
            }
            else
            {
                stackPanelClass.Visibility = Visibility.Visible;
                checkBoxIsSharable.Visibility = Visibility.Visible;            
            }

            if (EditableData != null)
            {
                IllustImageUrl = EditableData.Image;
                ThumbnailImageUrl = EditableData.ThumbnailUrl;
                // The editable timing type is set before the effects are loaded and the timing is
                // selected. When comboBoxTiming_SelectionChanged then runs, it sees a matching
                // type and does not clear the effects just loaded.
                effectManagerControlUse.EditableTimingType = EditableTimingTypeConverter.GetEditableTimingType(EditableData.SkillTimingType);

                effectManagerControlUse.SetData(EditableData.EffectList);
                comboBoxTiming.SelectedItem = EditableData.SkillTimingType;

                // Editing is allowed when the skill has no creator, when the current user created
                // it, or when the user is an administrator. For example, a skill whose Creator is
                // another user's ID is read-only for a normal user.
                bool isEnabled = string.IsNullOrEmpty(EditableData.Creator) ||
                                      EditableData.Creator == UserDataManager.UserId ||
                                      UserDataManager.User.UserType == UserType.Administrator;

                // The chained assignment gives all five controls the same enabled state.
                contentControlBasic.IsEnabled =
                contentControlDetail.IsEnabled =
                contentControlIllust.IsEnabled =
                buttonSave.IsEnabled =
                effectManagerControlUse.IsEnabled =
                isEnabled;
            }
        }

        private void setTimingType()
        {
            comboBoxTiming.Items.Add(SkillTimingType.Passive);
            comboBoxTiming.Items.Add(SkillTimingType.Action);
            comboBoxTiming.Items.Add(SkillTimingType.Reaction);

            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(comboBoxTiming);
        }

        private void setType()
        {
            comboBoxType.Items.Add(SkillType.None);
            comboBoxType.Items.Add(SkillType.Base);
            comboBoxType.Items.Add(SkillType.Class);
            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(comboBoxType);
        }

        public override void DataReflect()
        {
            // An empty effect list clears the stored value.
            if (effectManagerControlUse.EffectDetails.Count != 0)
            {
                // The effect details are stored as one serialized value. An empty list stores null
                // instead.
                EditableDataPreview.Effect = SerializeUtility.SerializeList(effectManagerControlUse.EffectDetails);
            }
            else
            {
                EditableDataPreview.Effect = null;
            }

            // An ID is created only when none exists, so saving the same skill again keeps its ID.
            // Local skills get a "local:" prefix before the GUID, and database skills get the bare
            // GUID.
            if (string.IsNullOrEmpty(EditableDataPreview.Id))
            {
                if (IsDatabaseData)
                {
                    EditableDataPreview.Id = System.Guid.NewGuid().ToString();
                }
                else
                {
                    EditableDataPreview.Id = "local:" + System.Guid.NewGuid().ToString();
                }
            }

            // The enum selections are copied into their integer fields.
            EditableDataPreview.TimingType = (int)EditableDataPreview.SkillTimingType;
            EditableDataPreview.Type = (int)EditableDataPreview.SkillType;

            // Both URLs are built from the ID, so this must come after the ID is assigned above.
            EditableDataPreview.Image = getIllustUrl(EditableDataPreview.Id, UploadType.Skill);
            EditableDataPreview.ThumbnailUrl = getThumbnailUrl(EditableDataPreview.Id, UploadType.SkillThumb);
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            // The form is written into EditableDataPreview first, so both save paths send the
            // current edits.
            DataReflect();

            if (IsDatabaseData)
            {
                // For database data, registration runs through AsyncUtility.InvokeByWorker instead
                // of directly on the UI path.
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.RegisterSkill(EditableDataPreview);
                }, false);
            }
            else
            {
                // The local database window is updated only when it is open.
                if (MainPage.GetMainViewControl().masterMenu.SkillDatabaseWindow != null)
                {
                    MainPage.GetMainViewControl().masterMenu.SkillDatabaseWindow.itemDatabaseControl1.
                        AddNewDataToLocal(EditableDataPreview);
                }

                // Any local skill with the same ID is removed before the new one is added, so
                // saving an existing local skill replaces it instead of adding a second copy.
                Skill temp = UserDataManager.ScenarioData.Skills.Where(
                    p => p.Id == EditableDataPreview.Id).FirstOrDefault();

                if (temp != null)
                {
                    UserDataManager.ScenarioData.Skills.Remove(temp);
                }

                UserDataManager.ScenarioData.Skills.Add(EditableDataPreview);
            }

            // Commit runs after both the database path and the local path.
            Commit();
        }

        private void comboBoxTiming_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SkillTimingType selectedTiming = (SkillTimingType)comboBoxTiming.SelectedValue;

            // When the new timing maps to a different editable timing type than the effect editor
            // currently has, the effect list is cleared.
            if (effectManagerControlUse.EditableTimingType != EditableTimingTypeConverter.GetEditableTimingType(selectedTiming))
            {
                this.effectManagerControlUse.Clear();
            }

            // Passive hides the SP/AP, wait, hit, text and range panels. Reaction shows all of
            // them except wait, and Action shows all five. Each branch also switches the effect
            // editor to the matching timing type.
            if (selectedTiming == SkillTimingType.Passive)
            {
                stackPanelSPadnAP.Visibility = Visibility.Collapsed;
                stackPanelWait.Visibility = Visibility.Collapsed;
                stackPanelHit.Visibility = Visibility.Collapsed;
                stackPanelText.Visibility = Visibility.Collapsed;
                stackPanelRange.Visibility = Visibility.Collapsed;
                effectManagerControlUse.EditableTimingType = Enums.EditableTimingType.Passive;
            }
            else if (selectedTiming == SkillTimingType.Reaction)
            {
                stackPanelRange.Visibility = Visibility.Visible;
                stackPanelSPadnAP.Visibility = Visibility.Visible;
                stackPanelWait.Visibility = Visibility.Collapsed;
                stackPanelHit.Visibility = Visibility.Visible;
                stackPanelText.Visibility = Visibility.Visible;
                effectManagerControlUse.EditableTimingType = Enums.EditableTimingType.Reaction;
            }
            else if (selectedTiming == SkillTimingType.Action)
            {
                stackPanelRange.Visibility = Visibility.Visible;
                stackPanelSPadnAP.Visibility = Visibility.Visible;
                stackPanelWait.Visibility = Visibility.Visible;
                stackPanelHit.Visibility = Visibility.Visible;
                stackPanelText.Visibility = Visibility.Visible;
                effectManagerControlUse.EditableTimingType = Enums.EditableTimingType.Action;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.showThumbnailWindow();
        }

        private void buttonBase_Click(object sender, RoutedEventArgs e)
        {
            // Opens a text-input dialog that asks for a skill ID to load.
            ConversationChildWindow window = new ConversationChildWindow();
            Canvas.SetTop(window, 200);
            window.IsFIxWindowSize = false;

            questnotesWebSite.Command.MessageCommand command =
                new questnotesWebSite.Command.MessageCommand();

            command.InputDataType = questnotesWebSite.Command.InputDataType.Text;
            command.Content = "スキルIDを入力してください。";
            command.Thumbnail = null;

            window.MessageCommand = command;

            // Only a non-empty input starts a fetch. This control is passed to GetSkillAsync as
            // the receiver, and it implements IServiceAsync<Skill> through SetServiceData.
            window.Closed += (s, e2) =>
            {
                if (!string.IsNullOrEmpty(window.GetInputValue()))
                {
                    string id = window.GetInputValue();

                    AsyncUtility.InvokeByWorker(() =>
                    {
                        UserDataManager.QuestNotesClient.GetSkillAsync(id, this);
                    }, false);
                }
            };
            WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.None, null);
        }

        public void SetServiceData(questnotesWebSite.ServiceReference1.Skill data)
        {
            // The fetched or imported skill replaces the edited data, and the form is redrawn from
            // it.
            this.EditableData = data;
            Refresh();
        }


        private void importExportControl1_Imported(object sender, Extend.EventArgs<object> e)
        {
            Skill tmp = e.Value as Skill;

            // An imported skill always gets a fresh ID, using the same local/database rule as
            // DataReflect, so it is not saved over the skill it was exported from.
            if (IsDatabaseData == false)
            {
                tmp.Id = "local:" + System.Guid.NewGuid().ToString();
            }
            else
            {
                tmp.Id = System.Guid.NewGuid().ToString();
            }

            SetServiceData(tmp);
        }

        private void importExportControl1_Exporting(object sender, EventArgs e)
        {
            // EditableDataPreview is brought up to date with the form before the export goes
            // ahead.
            DataReflect();
        }
    }
}
