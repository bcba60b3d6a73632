/*
 * Edits a command that places a character-based object on the board. On load, Refresh points the
 * character selector at the command's IsLocal flag and BaseCharacterId. DataReflect reads the
 * selector back into the command and then passes on to the embedded board object editor. A
 * location picker is wired in the constructor to fill the X and Y coordinate text boxes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data;
using questnotesWebSite.Utility;
using questnotesWebSite.Command;


namespace questnotesWebSite.Controls.CommandControl
{
    public partial class CreateObjectCommandControl : CommandControlBase
    {
        #region コンストラクタ

        public CreateObjectCommandControl()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ShowObjectCommandControl_Loaded);

            // The picker is given the two text boxes so a picked location is written straight into
            // them.
            this.locationPickerControl1.LocationXControl = textBoxLocationX;
            this.locationPickerControl1.LocationYControl = textBoxLocationY;

            setType();
        }

        /// <summary>
        /// Only NonPlayer and Object are offered as object types.
        /// </summary>
        private void setType()
        {
            this.comboBoxType.Items.Add(ObjectType.NonPlayer);
            this.comboBoxType.Items.Add(ObjectType.Object);
            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(comboBoxType);

        }
        #endregion

        #region セットアップ処理

        void ShowObjectCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// 対象キャラクターの検索設定を行う。
        /// </summary>
        public void Refresh()
        {
            CreateObjectCommand c = this.EditableDataPreview as CreateObjectCommand;
            // When the preview is not a CreateObjectCommand, the selector is left unconfigured.
            if (c != null)
            {
                this.dataSelectorControl1.Type = questnotesWebSite.Controls.Master.DataSelectorType.Character;
                this.dataSelectorControl1.IsLocal = c.IsLocal;
                this.dataSelectorControl1.TargetId = c.BaseCharacterId;
                this.dataSelectorControl1.Refresh();
            }
        }

        public override void DataReflect()
        {
            CreateObjectCommand c = this.EditableDataPreview as CreateObjectCommand;
            c.IsLocal = this.dataSelectorControl1.IsLocal;
            // The id source depends on the local flag. A local entry takes the item chosen in the
            // selector, while a non-local one takes whatever was typed into the selector's text
            // box.
            if (c.IsLocal)
            {
                c.BaseCharacterId = this.dataSelectorControl1.SelectedItemId;
            }
            else
            {
                c.BaseCharacterId = this.dataSelectorControl1.TextBoxText;
            }
            // Board object fields are written by the child editor after the character settings, so
            // both parts reach the command in a single DataReflect call.
            this.boardObjectEditControl1.DataReflect();
        }
        #endregion



    }
}
