/*
 * Edits one character record, either against the server database or against the scenario data held
 * locally, as IsDatabaseData selects. Refresh copies EditableData into the form: the three AI
 * editors, the skill list, the database-only panels and the edit permission. DataReflect writes
 * the form back into EditableDataPreview. Saving runs DataReflect and then either sends the
 * character, its skills and its drops to the server on a worker thread, or replaces the scenario
 * character with the same Id. Skills arrive through the IServiceAsync callback and drop items
 * through awaited calls, and the drop list loads lazily only when its tab is selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using QuestNotesCommon.Utility;
using questnotesWebSite.Enums;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data.AI;
using System.Runtime.Serialization.Json;
using questnotesWebSite.Manager;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Controls.Master
{
    public partial class CharacterManagerControl : CharacterManagerControlBase, Interface.IServiceAsync<Skill>, Interface.IServiceAsync<CharacterBase>
    {
        /// <summary>
        /// These overrides give CharacterManagerControlBase the XAML-named elements; Refresh also
        /// clears the image sources through Image and ImageIcon.
        /// </summary>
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
            get { return resourceSelectorControl1; }
        }

        public override UploadControl UploadControl
        {
            get { return uploadControl1; }
        }

        /// <summary>
        /// Wires the helper controls and enum lists, then defers the first Refresh to the Loaded
        /// event.
        /// </summary>
        public CharacterManagerControl()
        {
            InitializeComponent();
            // The copy control acts on the Id text box.
            this.textCopyControl1.TextBox = this.textBoxId;
            ItemCollectionBinder.BindWithLabeledEenumConverter<CharacterType>(this.comboBoxType);
            // Starts from an empty CharacterBase so that the Refresh fired by Loaded has non-null
            // data to show until SetServiceData supplies a real character.
            EditableData = new CharacterBase();
            this.Loaded += new RoutedEventHandler(CharacterManagerControl_Loaded);
            // Limits the import/export file dialog to .qndc files, which the CharacterBase helper
            // reads and writes.
            this.importExportControl1.Filter = "QNDC files (*.qndc)|*.qndc";
            importExportControl1.ImportExportHelper = new ImportExportHelper<CharacterBase>();
            SetTypes();
            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(comboBoxDamageType);
            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(comboBoxType);
            
        }

        /// <summary>
        /// Fills the damage-type and element drop-downs by hand, and the Add order is the order the
        /// user sees. comboBoxType is filled from its enum by ItemCollectionBinder instead.
        /// </summary>
        private void SetTypes()
        {
            comboBoxDamageType.Items.Add(DamageType.None);
            comboBoxDamageType.Items.Add(DamageType.Blow);
            comboBoxDamageType.Items.Add(DamageType.Cut);
            comboBoxDamageType.Items.Add(DamageType.Sting);

            comboBoxElement.Items.Add(ElementType.None);
            comboBoxElement.Items.Add(ElementType.Fire);
            comboBoxElement.Items.Add(ElementType.Water);
            comboBoxElement.Items.Add(ElementType.Wind);
            comboBoxElement.Items.Add(ElementType.Earth);
            comboBoxElement.Items.Add(ElementType.Light);
            comboBoxElement.Items.Add(ElementType.Dark);
        }

        /// <summary>
        /// Runs base.Refresh before anything here reads EditableDataPreview or EditableData.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            // Export targets the preview object, which the Exporting handler brings up to date
            // through DataReflect just before writing.
            this.importExportControl1.SerializalbeObject = EditableDataPreview;
            
            if (EditableData != null)
            {
                // Clearing ItemsSource makes LoadInnerData fetch the drops again for the newly
                // shown character, because it loads only while ItemsSource is null.
                listBoxDropData.ItemsSource = null;
                Image.Source = null;
                ImageIcon.Source = null;
                IllustImageUrl = EditableData.Image;
                ThumbnailImageUrl = EditableData.FaceImage;
               
                //行動AI
                if (!string.IsNullOrEmpty(EditableData.AI))
                {
                    // Select(...).ToList() hands the editor a new list object, so adding or
                    // removing rows there leaves EditableData's own list untouched until
                    // DataReflect serializes the editor's list.
                    aIItemManagerControlAction.AIItems = EditableData.AIItems.Select(p => p).ToList();
                }
                else
                {
                    // An empty or null AI string shows an empty editor, and DataReflect then
                    // stores null again, so the round trip keeps "no AI" stable.
                    aIItemManagerControlAction.AIItems = new List<AIItem>();
                }

                //反撃AI
                if (!string.IsNullOrEmpty(EditableData.AIReaction))
                {
                    aIItemManagerControlReaction.AIItems = EditableData.AIItemsReaction.Select(p => p).ToList();
                }
                else
                {
                    aIItemManagerControlReaction.AIItems = new List<AIItem>();
                }

                //その他AI
                if (!string.IsNullOrEmpty(EditableData.AIDefault))
                {
                    aIItemManagerControlDefault.AIItems = EditableData.AIItemsDefault.Select(p => p).ToList();
                }
                else
                {
                    aIItemManagerControlDefault.AIItems = new List<AIItem>();
                }
                
                //スキル
                listBoxSkill.Items.Clear();
                // Existing skills are rebuilt as view items without the level-up controls that
                // SetServiceData turns on for newly added skills.
                if (EditableData.CharacterSkill != null)
                {
                    foreach (CharacterSkill characterSkill in EditableData.CharacterSkill)
                    {
                        var skillControl = new SkillViewItem(characterSkill);
                        skillControl.SkillViewControl.VisiblityThumbnail = Visibility.Collapsed;
                        listBoxSkill.Items.Add(skillControl);
                    }
                }

                // Boss, rare, sharing and drop settings exist only for database characters, so
                // they are hidden for scenario-local ones.
                if (!IsDatabaseData)
                {
                    stackPanelBoss.Visibility = Visibility.Collapsed;
                    stackPanelRare.Visibility = Visibility.Collapsed;
                    imageBossPreview.Visibility = Visibility.Collapsed;
                    imageRarePreview.Visibility = Visibility.Collapsed;
                    checkBoxIsSharable.Visibility = Visibility.Collapsed;
                    tabItemDrop.Visibility = Visibility.Collapsed;
                }
                else
                {
                    stackPanelBoss.Visibility = Visibility.Visible;
                    stackPanelRare.Visibility = Visibility.Visible;
                    imageBossPreview.Visibility = Visibility.Visible;
                    imageRarePreview.Visibility = Visibility.Visible;
                    checkBoxIsSharable.Visibility = Visibility.Visible;
                    tabItemDrop.Visibility = Visibility.Visible;
                }

                // Editing is allowed when the character has no creator, when the current user
                // created it, or when the user is an administrator. For example, Creator "a"
                // opened by non-admin user "b" disables the form and the Save button.
                bool isEditable = (string.IsNullOrEmpty(EditableData.Creator) || EditableData.Creator == UserDataManager.UserId) || UserDataManager.User.UserType == UserType.Administrator;
                this.contentControlBasic.IsEnabled = isEditable;
                this.contentControlDetail.IsEnabled = isEditable;
                this.contentControlIllust.IsEnabled = isEditable;
                this.numericUpDownSide.IsEditable = isEditable;

                buttonCreateDrop.IsEnabled = isEditable;
                buttonCreateSkill.IsEnabled = isEditable;
                buttonDeleteDrop.IsEnabled = isEditable;
                buttonDeleteSkill.IsEnabled = isEditable;
                buttonSave.IsEnabled = isEditable;

                // Called last so that, if the drop tab is already selected, the drop list cleared
                // above is refetched for this character.
                LoadInnerData();
            }
        }

        public void CharacterManagerControl_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Has to run before saving or exporting, because only this step moves the AI editors, Id,
        /// creator and image URLs into EditableDataPreview.
        /// </summary>
        public override void DataReflect()
        {
            // The self-assignment writes the bound RevisionData back into Revision.
            EditableDataPreview.RevisionData = EditableDataPreview.RevisionData;
            // A character without a Creator is assigned to whoever first saves or exports it.
            if (string.IsNullOrEmpty(EditableDataPreview.Creator))
            {
                EditableDataPreview.Creator = UserDataManager.User.Id;
            }
          
            //行動AI
            if (aIItemManagerControlAction.AIItems.Count != 0)
            {
                // Non-empty AI lists are stored as serialized strings and empty lists as null,
                // which matches the IsNullOrEmpty tests in Refresh.
                var ai = SerializeUtility.SerializeList(aIItemManagerControlAction.AIItems);
                EditableDataPreview.AI = ai;
            }
            else
            {
                EditableDataPreview.AI = null;
            }

            //反撃AI
            if (aIItemManagerControlReaction.AIItems.Count != 0)
            {
                var aiReaction = SerializeUtility.SerializeList(aIItemManagerControlReaction.AIItems);
                EditableDataPreview.AIReaction = aiReaction;
            }
            else
            {
                EditableDataPreview.AIReaction = null;
            }

            //その他AI
            if (aIItemManagerControlDefault.AIItems.Count != 0)
            {
                var aiDefault = SerializeUtility.SerializeList(aIItemManagerControlDefault.AIItems);
                EditableDataPreview.AIDefault = aiDefault;
            }
            else
            {
                EditableDataPreview.AIDefault = null;
            }

            // An Id is assigned only once. Scenario characters get a "local:" prefix before the
            // GUID and database characters get a bare GUID. It is set before the image URLs below
            // because both URLs are built from it.
            if (string.IsNullOrEmpty(EditableDataPreview.Id))
            {
                if (!IsDatabaseData)
                {
                    EditableDataPreview.Id = "local:" + Guid.NewGuid().ToString();
                }
                else
                {
                    EditableDataPreview.Id = Guid.NewGuid().ToString();
                }
               
            }

            // Keeps the integer Type field in step with the CharacterType enum the form edits.
            EditableDataPreview.Type = (int)EditableDataPreview.CharacterType;

            // Both image URLs are rebuilt from the Id on every reflect, replacing whatever URL the
            // record held.
            EditableDataPreview.Image = getIllustUrl(EditableDataPreview.Id, UploadType.Character);
            EditableDataPreview.FaceImage = getThumbnailUrl(EditableDataPreview.Id, UploadType.CharacterThumb);
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            DataReflect();
            if (IsDatabaseData)
            {
                // The related entities are cleared from the object sent to the server, and skills
                // and drops are passed as separate arguments. Skills are read from the list box
                // items, so clearing CharacterSkill here does not lose them.
                EditableDataPreview.Character = null;
                EditableDataPreview.Drop = null;
                EditableDataPreview.CharacterSkill = null;

                ObservableCollection<Drop> drop = null;
                // drop stays null when the drop tab was never opened, and RegisterNPC then
                // receives null for it.
                if (listBoxDropData.ItemsSource != null)
                {
                    // Each drop is copied with only ItemId and Rate, leaving out the Item object
                    // that was attached when the drop was added.
                    drop = listBoxDropData.Items.Cast<Drop>().Select(p => new Drop() { ItemId = p.ItemId, Rate = p.Rate }).ToObservableCollection();
                }
                var skills = new List<CharacterSkill>();
                foreach (SkillViewItem p in listBoxSkill.Items)
                {
                    skills.Add(p.SkillViewControl.CharacterSkill);
                }

                //サーバーにアップロード
                AsyncUtility.InvokeByWorker(() => 
                {
                    // Runs on a worker thread, and Commit below runs without waiting for this call
                    // to finish.
                    UserDataManager.QuestNotesClient.RegisterNPC(EditableDataPreview, skills, drop, null);
                });
            }
            else
            {
                // Removing any entry with the same Id before adding keeps one entry per Id, and
                // the saved character goes to the end of the list.
                var tmpData = UserDataManager.ScenarioData.Characters.Where(p => p.Id == EditableDataPreview.Id).FirstOrDefault();
                //すでに同じIDが存在するか
                if (tmpData != null)
                {
                    UserDataManager.ScenarioData.Characters.Remove(tmpData);
                   
                }
                UserDataManager.ScenarioData.Characters.Add(EditableDataPreview);
                // The character database window is updated only when it is currently open.
                if (MainPage.GetMainViewControl().masterMenu.CharacterDatabaseWindow != null)
                {
                    MainPage.GetMainViewControl().masterMenu.CharacterDatabaseWindow.itemDatabaseControl1.AddNewDataToLocal(EditableDataPreview);
                }
            }
            //閉じる
            Commit();
        }

        /// <summary>
        /// The skill is fetched asynchronously. Passing this as the callback sends the result to
        /// SetServiceData(Skill), and the text box is cleared at once either way.
        /// </summary>
        private void buttonCreateSkill_Click(object sender, RoutedEventArgs e)
        {
            //アイテムを持ってスキルを取得
            var skillId = this.textBoxSkillId.Text;

            if (!string.IsNullOrEmpty(skillId))
            {
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.GetSkillAsync(skillId, this);
                });
            }

            textBoxSkillId.Text = "";
        }

        private void buttonDeleteSkill_Click(object sender, RoutedEventArgs e)
        {
            object selectedItem = listBoxSkill.SelectedItem;
            if (selectedItem != null)
            {
                var skillControl = selectedItem as SkillViewItem;
                // The matching CharacterSkill is found by skill Id. The list box row is removed
                // even if no match is found in the preview data.
                var skill = EditableDataPreview.CharacterSkill.Where(p => p.Skill.Id == skillControl.SkillViewControl.Skill.Id).FirstOrDefault();
                if (skill != null)
                {
                    EditableDataPreview.CharacterSkill.Remove(skill);
                }
                listBoxSkill.Items.Remove(selectedItem);
            }
        }

        /// <summary>
        /// Looks up the item by Id and, if found, appends a drop with the chosen rate. The text box
        /// is cleared whether or not anything was added.
        /// </summary>
        private async void buttonCreateDrop_Click(object sender, RoutedEventArgs e)
        {
            //アイテムを持ってアイテムを取得
            var itemId = this.textBoxItemId.Text;
            if (!string.IsNullOrEmpty(itemId))
            {
                int rate = (int)numericUpDownRate.Value;
                CharacterItem item = await UserDataManager.QuestNotesClient.GetCharacterItemTaskAsync(itemId, null);
                if (item != null)
                {
                    Drop drop = new Drop();
                    drop.Rate = (int)numericUpDownRate.Value;
                    drop.Item = item;
                    drop.ItemId = item.Id;

                    // Adds to the collection LoadInnerData bound to the list box, so the new row
                    // appears through that collection's change notification.
                    IList<Drop> list = listBoxDropData.ItemsSource as IList<Drop>;
                    list.Add(drop);
                }
            }
            textBoxItemId.Text = "";
        }

        /// <summary>
        /// Removes from the bound IList&lt;Drop&gt; when there is one, and otherwise straight from
        /// the list box Items.
        /// </summary>
        private void buttonDeleteDrop_Click(object sender, RoutedEventArgs e)
        {
            object selectedItem = listBoxDropData.SelectedItem;
            if (selectedItem != null)
            {
                IList<Drop> list = listBoxDropData.ItemsSource as IList<Drop>;
                if (list != null)
                {
                    list.Remove(selectedItem as Drop);
                }
                else
                {
                    listBoxDropData.Items.Remove(selectedItem);
                }
            }
        }

        /// <summary>
        /// Opens the thumbnail window through the base class.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            showThumbnailWindow();
        }

        #region IServiceAsyncSkill メンバ

        /// <summary>
        /// Accepts only passive skills. A skill whose Id is already listed is ignored. A new skill
        /// starts at level 1 with level-up enabled, and it is added to both the list box and
        /// EditableDataPreview.CharacterSkill so that Save and Delete see it. Any other skill type
        /// brings up a caution dialog saying it is not passive.
        /// </summary>
        public void SetServiceData(Skill data)
        {
            if (data != null)
            {
                if (data.SkillTimingType == SkillTimingType.Passive)
                {
                    var newSkill = listBoxSkill.Items.Cast<SkillViewItem>().Where(p => p.SkillViewControl.Skill.Id == data.Id).FirstOrDefault();
                    if (newSkill == null)
                    {
                        var characterSkill = new CharacterSkill();
                        characterSkill.Skill = data;
                        characterSkill.Level = 1;

                        var skillControl = new SkillViewItem(characterSkill);
                        skillControl.SkillViewControl.VisiblityThumbnail = Visibility.Collapsed;
                        skillControl.SkillViewControl.IsEnableLevelUp = true;
                        skillControl.SkillViewControl.VisiblityLevelUpButton = Visibility.Visible;
                        listBoxSkill.Items.Add(skillControl);

                        EditableDataPreview.CharacterSkill.Add(characterSkill);
                    }
                }
                else
                {
                    NotifyChildWindow w = new NotifyChildWindow();
                    w.MessageContent = "パッシヴスキルではありません。";
                    w.ButtonType = NotifyChildWindowButton.OK;
                    w.NotifyType = NotifyChildWindowType.Caution;
                    w.ShowDialog();
                }
            }
        }

        #endregion

        #region IServiceAsyncNpcBase メンバ

        /// <summary>
        /// Replaces the edited character wholesale and redraws the form; import reaches this path
        /// too.
        /// </summary>
        public void SetServiceData(CharacterBase data)
        {
            EditableData = data;
            Refresh();
        }

        #endregion

        /// <summary>
        /// Imported data gets a fresh Id, "local:"-prefixed in scenario mode, so saving it cannot
        /// overwrite the character it was exported from. Its image URLs follow the new Id at the
        /// next DataReflect.
        /// </summary>
        private void importExportControl1_Imported(object sender, Extend.EventArgs<object> e)
        {
            var data = e.Value as CharacterBase;
            if (!IsDatabaseData)
            {
                data.Id = "local:" + System.Guid.NewGuid().ToString();
            }
            else
            {
                data.Id = System.Guid.NewGuid().ToString();
            }
            this.SetServiceData(data);
        }

        private void importExportControl1_Importing(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Brings the preview up to date so the exported file matches what the form shows.
        /// </summary>
        private void importExportControl1_Exporting(object sender, EventArgs e)
        {
            DataReflect();
        }

        /// <summary>
        /// Loads the character named by BossCharacterId and shows it in a modal detail window; the
        /// rare preview below does the same with RareCharacterId.
        /// </summary>
        private async void imageBossPreview_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var data = await UserDataManager.QuestNotesClient.GetCharacterTaskAsync(this.EditableDataPreview.BossCharacterId);
            DetailChildWindow dw = new DetailChildWindow();
            dw.SetServiceData(data);
            dw.ShowDialog();
        }

        private async void imageRarePreview_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var data = await UserDataManager.QuestNotesClient.GetCharacterTaskAsync(this.EditableDataPreview.RareCharacterId);
            DetailChildWindow dw = new DetailChildWindow();
            dw.SetServiceData(data);
            dw.ShowDialog();
        }

        /// <summary>
        /// Fetches the drop list only when the drop tab is selected and the list is still unbound,
        /// so each shown character costs at most one request. A null reply binds an empty
        /// collection so that adding drops still has a list to add to. The loading indicator spans
        /// the awaited call.
        /// </summary>
        private async void LoadInnerData()
        {
            if (this.tabControlBasic != null && this.tabControlBasic.SelectedItem == tabItemDrop)
            {
                if (listBoxDropData.ItemsSource == null)
                {
                    this.loadingControl1.Start();
                    var data = await UserDataManager.QuestNotesClient.GetCharacterWithFlagTaskAsync(this.EditableDataPreview.Id, GetCharacterDataFlag.Drop);

                    if (data != null)
                    {
                        this.listBoxDropData.ItemsSource = data.CharacterBase.Drop;
                    }
                    else
                    {
                        this.listBoxDropData.ItemsSource = new ObservableCollection<Drop>();
                    }

                    this.loadingControl1.Stop();
                }
            }
        }

        /// <summary>
        /// Switching tabs is what triggers the lazy drop load when the drop tab is opened.
        /// </summary>
        private void tabControlBasic_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LoadInnerData();
        }
    }
}
