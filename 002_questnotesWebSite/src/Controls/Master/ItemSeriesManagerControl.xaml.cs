/*
 * Master-data editor for an ItemSeries. It shows the item's use and equip effect lists in two
 * effect manager controls; on save it serializes both lists back into the item, sends it to the
 * service through a worker in database mode, and commits. Data comes in through SetServiceData,
 * either from the service or from an import, which replaces the edited object and refreshes the
 * effect panels. Export calls DataReflect first so the exported object carries the current
 * effects, and import gives the item a new GUID Id before loading it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;
using QuestNotesCommon.Utility;
namespace questnotesWebSite.Controls.Master
{
    /// <summary>
    /// アイテム情報を表示管理するコントロール。
    /// </summary>
    public partial class ItemSeriesManagerControl : ItemSeriesManagerControlBase,IServiceAsync<ItemSeries>
    {
        
        public ItemSeriesManagerControl()
        {
            InitializeComponent();

            // The base constructor also sets this; database mode decides both whether saving calls
            // the service and whether a missing Id is generated.
            IsDatabaseData = true;
            EditableData = new ItemSeries();
            // Points the copy helper at the Id text box.
            textCopyControl1.TextBox = textBoxId;

            // Import and export are limited to .qndt files, and the helper reads and writes
            // ItemSeries data.
            importExportControl1.Filter = "QNDT files (*.qndt)|*.qndt";
            importExportControl1.ImportExportHelper = new ImportExportHelper<ItemSeries>();

        }
        public void SetServiceData(ItemSeries data)
        {
            // A null argument is ignored, so the current data and the panels stay unchanged.
            if (data != null)
            {
                this.EditableData = data;
                this.Refresh();
            }
        }

        public override void Refresh()
        {
            // The timing types are set on every refresh, before any data is loaded: equip effects
            // are edited as Passive and use effects as Action. base.Refresh is not called, so the
            // image URLs and upload window of ManagerControlBase are not reset here.
            effectManagerControlEquip.EditableTimingType = Enums.EditableTimingType.Passive;
            effectManagerControlUse.EditableTimingType = Enums.EditableTimingType.Action;

            // With no edited data, the panels keep their previous contents.
            if (EditableDataPreview != null)
            {
                effectManagerControlEquip.SetData(EditableDataPreview.EffectListEquip);
                effectManagerControlUse.SetData(EditableDataPreview.EffectListUse);
            }

        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            // DataReflect must run first, so the object sent to the service already holds the
            // serialized effects and an Id.
            DataReflect();
            if (IsDatabaseData)
            {
                // The registration call goes through InvokeByWorker and only happens in database
                // mode; in every mode the edit is then committed.
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.RegisterItemSeries(this.EditableDataPreview);
                });
            }
            Commit();
        }



        /// <summary>
        /// Writes the editor state into EditableDataPreview: each effect list is serialized with
        /// SerializeUtility.SerializeList into its field, and a missing Id is filled in.
        /// </summary>
        public override void DataReflect()
        {
            // An empty effect list clears the stored data.
            if (effectManagerControlUse.EffectDetails.Count != 0)
            {
                EditableDataPreview.Effect = SerializeUtility.SerializeList(effectManagerControlUse.EffectDetails );
            }
            else
            {
                EditableDataPreview.Effect = null;
            }

            if (effectManagerControlEquip.EffectDetails.Count != 0)
            {
                this.EditableDataPreview.EquipEffect = SerializeUtility.SerializeList(effectManagerControlEquip.EffectDetails);
            }
            else
            {
                this.EditableDataPreview.EquipEffect = null;
            }

            // For example, a new item with an empty Id gets a fresh GUID string in database mode.
            // An item that already has an Id keeps it, and outside database mode an empty Id stays
            // empty.
            if (String.IsNullOrEmpty(this.EditableDataPreview.Id))
            {
                if (IsDatabaseData)
                {
                    this.EditableDataPreview.Id = Guid.NewGuid().ToString();
                }
            }

        }

        private void importExportControl1_Exporting(object sender, EventArgs e)
        {
            // The current effects are pulled into the object before the helper writes the export.
            DataReflect();
        }

        private void importExportControl1_Imported(object sender, Extend.EventArgs<object> e)
        {
            var editable = e.Value as ItemSeries;
            // The imported item does not keep the Id stored in the file; SetServiceData then loads
            // it into the editor.
            editable.Id = Guid.NewGuid().ToString();
            SetServiceData(editable);

        }
    }
}
