/*
 * Editor for an Item record, working on EditableData and its working copy EditableDataPreview.
 * Refresh loads the preview into the form and into two EffectManagerControls, one for equip
 * effects (Passive) and one for use effects (Action). It also disables editing unless the item has
 * no creator, belongs to the current user, or the user is an administrator. DataReflect writes the
 * effect trees back as serialized strings and fills in creator, id, numeric size and type, and the
 * image URL; it runs before saving and exporting. Saving sends database items to the service and
 * replaces local items by id in the scenario's item list. Loading by id and importing both end in
 * SetServiceData.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Windows.Media.Imaging;
using QuestNotesCommon.Utility;
using questnotesWebSite.Command;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;

namespace questnotesWebSite.Controls.Master
{
    public partial class ItemManagerControl : ItemManagerControlBase, Interface.IServiceAsync<Item>
    {
        /// <summary>
        /// Image, ResourceSelectorControl and UploadControl overrides hand the named XAML elements
        /// to the base class.
        /// </summary>
        public override Image Image
        {
            get { return image; }
        }

        public override ResourceSelectorControl ResourceSelectorControl
        {
            get { return resourceSelectorControl1; }
        }

        public override UploadControl UploadControl
        {
            get { return uploadControl1; }
        }

        public ItemManagerControl()
        {
            InitializeComponent();

            // The form is filled on Loaded rather than in the constructor, once the control is in
            // the visual tree.
            Loaded += new System.Windows.RoutedEventHandler(ItemManagerControl_Loaded);

            // Combo boxes are bound to the SizeType and ItemType values before any data is shown.
            setType();
            setSize();

            // Starts from a blank Item so the first Refresh has data to display.
            EditableData = new Item();

            textCopyControl1.TextBox = textBoxId;

            // Import/export is limited to .qndi files and uses an Item-typed helper.
            importExportControl1.Filter = "QNDI files (*.qndi)|*.qndi";
            importExportControl1.ImportExportHelper = new ImportExportHelper<Item>();
        }

        private void setSize()
        {
            ItemCollectionBinder.BindWithLabeledEenumConverter<SizeType>(this.comboBoxSize);
        }

        private void setType()
        {
            ItemCollectionBinder.BindWithLabeledEenumConverter<ItemType>(this.comboBoxType);
        }

        void ItemManagerControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            Refresh();
            
        }

        public override void Refresh()
        {
            base.Refresh();

            Image.Source = null;
            // Export reads this same EditableDataPreview object, which DataReflect updates in
            // place before exporting.
            importExportControl1.SerializalbeObject = EditableDataPreview;

            // Sharable and shop flags are shown only for database items and hidden for local ones.
            if (IsDatabaseData == false)
            {
                this.checkBoxIsSharable.Visibility = System.Windows.Visibility.Collapsed;
                this.checkBoxCanOnShop.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.checkBoxCanOnShop.Visibility = System.Windows.Visibility.Visible;
                this.checkBoxIsSharable.Visibility = System.Windows.Visibility.Visible;
            }

            // Equip effects are edited as Passive timing and use effects as Action timing.
            effectManagerControlEquip.EditableTimingType = EditableTimingType.Passive;
            effectManagerControlUse.EditableTimingType = EditableTimingType.Action;

            if (EditableDataPreview != null)
            {
                if (EditableDataPreview.Image != null && String.IsNullOrEmpty(EditableDataPreview.Image) == false)
                {
                    Image.Source = new BitmapImage(Extend.UriExtend.CreateOrDefault(EditableDataPreview.Image));
                }

                effectManagerControlEquip.SetData(EditableDataPreview.EffectListEquip);
                effectManagerControlUse.SetData(EditableDataPreview.EffectListUse);

                IllustImageUrl = EditableDataPreview.Image;

                // The owner check reads EditableData.Creator, not the preview's; an empty creator
                // means a new item, which anyone may edit.
                bool isEnabled = string.IsNullOrEmpty(EditableData.Creator) || EditableData.Creator == UserDataManager.UserId || UserDataManager.User.UserType == UserType.Administrator;

                contentControlBasic.IsEnabled = isEnabled;
                contentControlIllust.IsEnabled = isEnabled;
                effectManagerControlEquip.IsEnabled = isEnabled;
                effectManagerControlUse.IsEnabled = isEnabled;
                buttonSave.IsEnabled = isEnabled;
            }

        }

        /// <summary>
        /// DataReflect must run first so the saved object holds the current effect trees, id and
        /// image URL.
        /// </summary>
        private void buttonSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            DataReflect();

            if (IsDatabaseData)
            {
                // For database items, RegisterItem runs through AsyncUtility.InvokeByWorker, and
                // Commit at the end is reached through the same path.
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.RegisterItem(EditableDataPreview);
                }, false);
            }
            else
            {
                // Keeps an open item database window in step; if it is not open, the update is
                // skipped.
                if (MainPage.GetMainViewControl().masterMenu.ItemDatabaseWindow != null)
                {
                    MainPage.GetMainViewControl().masterMenu.ItemDatabaseWindow.itemDatabaseControl1.AddNewDataToLocal(EditableDataPreview);
                }

                // Replace by id: the first item with a matching Id is removed and the new one is
                // appended, so an edited item moves to the end of the list.
                var data = UserDataManager.ScenarioData.Items.Where(p => p.Id == EditableDataPreview.Id).FirstOrDefault();
                if (data != null)
                {
                    UserDataManager.ScenarioData.Items.Remove(data);
                }
                UserDataManager.ScenarioData.Items.Add(EditableDataPreview);
            }

            Commit();
        }

        public override void DataReflect()
        {
            if (string.IsNullOrEmpty(EditableDataPreview.Creator))
            {
                EditableDataPreview.Creator = UserDataManager.UserId;
            }
            // An empty effect tree clears the stored value.
            if (effectManagerControlUse.EffectDetails.Count != 0)
            {
                EditableDataPreview.Effect = SerializeUtility.SerializeList<EffectData>(effectManagerControlUse.EffectDetails);
            }
            else
            {
                EditableDataPreview.Effect = null;
            }
            if (effectManagerControlEquip.EffectDetails.Count != 0)
            {
                EditableDataPreview.EquipEffect = SerializeUtility.SerializeList<EffectData>(effectManagerControlEquip.EffectDetails);
            }
            else
            {
                EditableDataPreview.EquipEffect = null;
            }

            // Ids are assigned only once. Local items get a "local:" prefix, for example "local:"
            // followed by a new GUID string, while database items get a bare GUID.
            if (String.IsNullOrEmpty(EditableDataPreview.Id))
            {
                if (IsDatabaseData)
                {
                    EditableDataPreview.Id = Guid.NewGuid().ToString();
                }
                else
                {
                    EditableDataPreview.Id = "local:" + Guid.NewGuid().ToString();
                }
            }

            if (EditableData != null)
            {
                EditableDataPreview.Image = EditableData.Image;
            }
            // Enum-typed properties are copied into the int fields stored with the item.
            EditableDataPreview.Size = (int)EditableDataPreview.SizeType;
            EditableDataPreview.Type = (int)EditableDataPreview.ItemType;

            // The image URL is derived from the id and UploadType.Item, which is why the id has to
            // be set earlier in this method; this assignment overrides the one above.
            EditableDataPreview.Image = getIllustUrl(EditableDataPreview.Id, UploadType.Item);
        }
        private void buttonBase_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Shows a text-input prompt, placed 200 units from the top, asking for an item id to
            // load.
            ConversationChildWindow window = new ConversationChildWindow() { IsFIxWindowSize = false };
            System.Windows.Controls.Canvas.SetTop(window, 200);
            MessageCommand command = new MessageCommand();
            command.InputDataType = InputDataType.Text;
            command.Content = "アイテムIDを入力してください。";
            command.Thumbnail = null;

            window.MessageCommand = command;
            window.Closed += (s, e2) =>
            {
                // An empty or missing input does nothing; otherwise GetItemAsync is called with
                // this control as its IServiceAsync<Item> receiver.
                if (string.IsNullOrEmpty(window.GetInputValue()) == false)
                {
                    var id = window.GetInputValue();

                    AsyncUtility.InvokeByWorker(() =>
                    {
                        Manager.UserDataManager.QuestNotesClient.GetItemAsync(id, this);
                    }, false);
                }
            };
            WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.None, null);
        }

        /// <summary>
        /// A null result is ignored; otherwise the loaded item replaces EditableData and the form
        /// is rebuilt.
        /// </summary>
        public void SetServiceData(Item data)
        {
            if(data != null)
            {
                EditableData = data;

                Refresh();
            }
        }

        /// <summary>
        /// Every imported item gets a fresh id, prefixed as in DataReflect, so saving it adds an
        /// entry instead of replacing one with the exported id.
        /// </summary>
        private void importExportControl1_Imported(object sender, Extend.EventArgs<object> e)
        {
            var item = e.Value as Item;
            if (IsDatabaseData == false)
            {
                item.Id = "local:" + Guid.NewGuid().ToString();
            }
            else
            {
                item.Id = Guid.NewGuid().ToString();
            }

            SetServiceData(item);
        }

        /// <summary>
        /// Brings the preview up to date from the form before it is written out.
        /// </summary>
        private void importExportControl1_Exporting(object sender, EventArgs e)
        {
            DataReflect();
        }
    }
}
