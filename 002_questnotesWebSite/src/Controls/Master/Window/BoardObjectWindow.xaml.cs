/*
 * Edits whatever sits on one board cell, either a visible object or character or an invisible tip
 * object, with a type combo box choosing which editor is shown. Show reuses one shared window,
 * sets the cell location and type, and displays it. Loading runs Refresh, which looks the cell up
 * in UserDataManager's object lists and board data, fills both editor controls, and sets
 * IsInitialiObject and BeforePrivateId. OK first removes the cell's previous entry through
 * deleteOldObject, then commits the selected editor and adds its command to the board data. Player
 * and party characters are displayed, but OK and Delete neither replace nor remove them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.ServiceReference1;
using Character = questnotesWebSite.ServiceReference1.Character;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class BoardObjectWindow : System.Windows.Controls.FloatableWindow
    {
        /// <summary>
        /// Created lazily by Show and reused for every cell, so its properties carry over between
        /// showings until Refresh resets them.
        /// </summary>
        private static BoardObjectWindow instance;
        /// <summary>
        /// The combo box index 0 is used for tip objects and 1 for other objects, which relies on
        /// the order setType binds BoardObjectType in.
        /// </summary>
        public static void Show(Point location, bool isTipObject)
        {
            if (instance == null)
            {
                instance = new BoardObjectWindow();
            }
            // Refresh, run from Loaded, reads ObjectLocation, so the location must be set before
            // the window is shown.
            instance.ObjectLocation = location;

            if (isTipObject)
            {
                instance.comboBoxType.SelectedIndex = 0;
            }
            else
            {
                instance.comboBoxType.SelectedIndex = 1;
            }

            WindowManager.ShowStaticWindow(instance,WindowPositionHorizontal.Center,WindowPositionVertical.Center);
        }

        #region プロパティ

        /// <summary>
        /// Taken from the non-tip object on the cell by Refresh, or null when the cell has none or
        /// a mock object carries no Character.
        /// </summary>
        public Character Character { get; set; }

        /// <summary>
        /// Copy of the cell's tip object; when it is non-null, Delete is enabled in tip mode.
        /// </summary>
        public TipObject TipBoardObject { get; set; }
        /// <summary>
        /// オブジェクト位置
        /// </summary>
        public Point ObjectLocation { get; set; }
        /// <summary>
        /// 新規オブジェクトフラグ
        /// </summary>
        public bool IsInitialiObject { get; set; }

        /// <summary>
        /// Set by Refresh when the cell holds a mock object with a matching entry in the board's
        /// object list.
        /// </summary>
        public bool IsMockObject { get; set; }

        /// <summary>
        /// Together with Character, enables Delete in object mode, except for player or party
        /// characters.
        /// </summary>
        public bool HasObjectData { get; set; }

        /// <summary>
        /// Private id of the board-list entry found on the cell, passed to BoardUtility by
        /// deleteOldObject so that OK can remove it before re-adding.
        /// </summary>
        public string BeforePrivateId { get; set; }
        #endregion

        public BoardObjectWindow()
        {
            InitializeComponent();

            this.Name = "BoardObjectWindow";

            this.ObjectLocation = new Point();

            this.setType();

            // Cell data is read on load, not here, because the shared instance is constructed once
            // but shown for many cells.
            this.Loaded += new RoutedEventHandler(this.BoardObjectWindow_Loaded);

            Canvas.SetTop(this, 200);

            this.HasMinimazeButton = true;
        }

        /// <summary>
        /// ロード後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BoardObjectWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// 値の反映
        /// </summary>
        public override void Refresh()
        {
            // 初期値
            this.BeforePrivateId = null;
            // Resets state left over from the previous cell, since the same instance is reused.
            this.IsInitialiObject = false;
            this.Character = null;
            this.TipBoardObject = null;
            // Re-enabled on every refresh, and disabled again further down when the cell holds a
            // player or party character.
            this.showObjectCommandControl1.dataSelectorControl1.IsEnabled = true;

            // オブジェクトに何かが配置されていれば
            var boardObject =
                UserDataManager.ObjectDataControlList.Where(
                    p => p.Location == this.ObjectLocation && p.ObjectData.ObjectType != ObjectType.TipObject).FirstOrDefault();

            if (boardObject != null)
            {
                this.Character = boardObject.ObjectData.DetailData as Character;

                // A DetailData that is not a Character is replaced with an empty one, so the
                // editor command below can still be built.
                if (this.Character == null)
                {
                    this.Character = new Character();
                }

                // BoardObject is created on demand; only party members get ObjectType.Player, and
                // all others keep the new object's default type.
                if (this.Character.BoardObject == null)
                {
                    this.Character.BoardObject = new BoardObject();

                    if (this.Character.IsPartyMember)
                    {
                        this.Character.BoardObject.ObjectType = ObjectType.Player;
                    }
                }

                this.Character.BoardObject.Character = null;

                // Id precedence is LocalSourceId, then BaseCharacterId, then Id; e.g. Id "a", base
                // "b", local "c" gives "c", and an empty local id gives "b".
                var id = this.Character.Id;

                // ベースキャラあったら
                if (!string.IsNullOrEmpty(this.Character.BaseCharacterId))
                {
                    id = this.Character.BaseCharacterId;
                }

                // ローカルキャラの判定
                if (!string.IsNullOrEmpty(this.Character.LocalSourceId))
                {
                    id = this.Character.LocalSourceId;
                }

                this.showObjectCommandControl1.EditableData = new CreateObjectCommand
                {
                  BaseCharacterId = id,
                  PrivateId = this.Character.PrivateId,
                  IsLocal = !string.IsNullOrEmpty(this.Character.LocalSourceId),
                  BoardObject = this.Character.BoardObject,
                  LocationX = this.Character.LocationX.ToString(),
                  LocationY = this.Character.LocationY.ToString(),
                };

                // The data selector stays locked for player and party characters, whose data OK
                // and Delete also leave untouched.
                if (this.isPlayerOrPartyCharacter())
                {
                    this.showObjectCommandControl1.dataSelectorControl1.IsEnabled = false;
                }

                this.comboBoxType.SelectedItem = BoardObjectType.Object;

                // A match in BoardData.ObjectList marks the object as a board placement, whose id
                // is remembered for deletion when OK is pressed.
                var objectCommand= UserDataManager.BoardData.ObjectList.Where(p => p.PrivateId == boardObject.PrivateId).FirstOrDefault();

                // 初期配置なら
                if (objectCommand != null)
                {
                    this.BeforePrivateId = objectCommand.PrivateId;
                    // 新規フラグオン
                    this.IsInitialiObject = true;
                }
            }
            else
            {
                // With no real object on the cell, a mock object of type None or Object is
                // searched for instead.
                var mockObject =
                UserDataManager.MockObjectDataControlList.Where(
                    p => p.Location == this.ObjectLocation && (p.ObjectData.ObjectType==ObjectType.None||p.ObjectData.ObjectType==ObjectType.Object)).FirstOrDefault();

                var objectCommand = mockObject != null ? UserDataManager.BoardData.ObjectList.Where(p => p.PrivateId == mockObject.PrivateId).FirstOrDefault() : null;

                // A mock object counts only when its private id is also in the board's object
                // list; otherwise the cell is treated as empty.
                if (mockObject != null
                    && objectCommand != null)
                {
                    this.IsMockObject = true;
                    this.IsInitialiObject = true;

                    this.Character = mockObject.ObjectData.DetailData as Character;

                    if (this.Character != null)
                    {
                        if (this.Character.BoardObject == null)
                        {
                            this.Character.BoardObject = new BoardObject();
                        }
                        this.Character.BoardObject.Character = null;
                    }

                    // The existing board-list command is handed to the editor itself, rather than
                    // a new command built from the character.
                    this.showObjectCommandControl1.EditableData = objectCommand;
                    this.BeforePrivateId = objectCommand.PrivateId;
                    this.comboBoxType.SelectedItem = BoardObjectType.Object;
                }
                else
                {
                    // An empty cell gets a new command holding only the location.
                    this.showObjectCommandControl1.EditableData = new CreateObjectCommand
                    {
                        LocationX = this.ObjectLocation.X.ToString(),
                        LocationY = this.ObjectLocation.Y.ToString(),
                    };

                    // 新規フラグオン
                    this.IsInitialiObject = true;
                }
            }

            // 不可視オブジェクトがあれば
            var tipObject = UserDataManager.BoardData.TipObjectList.Where(p => p.LocationX == this.ObjectLocation.X.ToString() && p.LocationY == this.ObjectLocation.Y.ToString()).FirstOrDefault();

            // The tip lookup compares locations as strings, e.g. X 3.0 becomes "3", so the stored
            // LocationX and LocationY must be formatted the same way.
            if (tipObject != null)
            {
                // The copy is used only to enable Delete; the editor gets the stored command
                // itself, so deleteOldObject can later remove that same instance.
                this.TipBoardObject = new TipObject(tipObject.BoardObject);
                // オブジェクトが無くて不可視オブジェクトがあれば、表示
                this.showInvisibleObjectCommandControl1.EditableData = tipObject;
            }
            else
            {
                // 無い場合は新規データ作成
                this.showInvisibleObjectCommandControl1.EditableData = new CreateTipObjectCommand
                {
                    LocationX = this.ObjectLocation.X.ToString(),
                    LocationY = this.ObjectLocation.Y.ToString(),
                };
            }
            
            // Both editors are refreshed only after their EditableData is assigned, so each one
            // shows the values chosen above.
            this.showInvisibleObjectCommandControl1.Refresh();
            this.showObjectCommandControl1.Refresh();

            // ビジブル設定
            this.visibleChange();
        }

        /// <summary>
        /// 表示タイプ
        /// </summary>
        private void setType()
        {
            // BoardObjectType values fill the combo box, and the tip/object choice in Show and
            // Refresh works on these items.
            this.comboBoxType.BindWithLabeledEenumConverter<BoardObjectType>();
            this.comboBoxType.SelectedIndex = 0;
        }

        /// <summary>
        /// OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Removing the cell's previous entry first keeps the add below from leaving two
            // entries for the same cell.
            this.deleteOldObject();

            if ((BoardObjectType)this.comboBoxType.SelectedItem == BoardObjectType.Tip)
            {
                // DataReflect and Commit run before EditableData is read, so the command added to
                // TipObjectList carries the edited values.
                this.showInvisibleObjectCommandControl1.DataReflect();
                this.showInvisibleObjectCommandControl1.Commit();

                var tipObjectCommand = this.showInvisibleObjectCommandControl1.EditableData as CreateTipObjectCommand;
                UserDataManager.BoardData.TipObjectList.Add(tipObjectCommand);

                Utility.EventUtility.InvokeSelf(tipObjectCommand, true);
            }
            else
            {
                // For player or party characters nothing is written, yet the dialog still closes
                // with DialogResult true.
                if (!isPlayerOrPartyCharacter())
                {
                    this.showObjectCommandControl1.DataReflect();
                    this.showObjectCommandControl1.Commit();
                    var objectCommand = this.showObjectCommandControl1.EditableData as CreateObjectCommand;

                    // A command without PrivateId is neither added to the list nor shown on the
                    // map, but the InvokeSelf call below still runs for it.
                    if (!string.IsNullOrEmpty(objectCommand.PrivateId))
                    {
                        // The command is registered with autocomplete and appended to
                        // BoardData.ObjectList.
                        if (this.IsInitialiObject || string.IsNullOrEmpty(this.BeforePrivateId))
                        {
                            AutoCompleteManager.Update(null, objectCommand, AutoCompleteType.Board);

                            UserDataManager.BoardData.ObjectList.Add(objectCommand);
                        }

                        // The saved object is drawn on the map as a mock object at its location.
                        MainPage.GetMainViewControl().mapContainer1.map1.ShowMockObject(objectCommand);
                    }

                    Utility.EventUtility.InvokeSelf(this.showObjectCommandControl1.EditableData, true);
                }
            }

            this.DialogResult = true;
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// プレイヤーキャラクターもしくはパーティメンバーかどうか
        /// </summary>
        /// <returns></returns>
        private bool isPlayerOrPartyCharacter()
        {
            // A null Character, as on an empty cell, counts as neither player nor party.
            if (this.Character != null)
            {
                if (this.Character.IsPartyMember || this.Character.IsPlayerCharacter)
                {
                    return true;
                }
            }

            return false;
        }

        private void visibleChange()
        {
            // Both modes disable OK and Delete for a read-only scenario; otherwise OK is enabled,
            // and Delete depends on what Refresh found on the cell.
            if ((BoardObjectType)this.comboBoxType.SelectedItem == BoardObjectType.Tip)
            {
                this.showInvisibleObjectCommandControl1.Visibility = Visibility.Visible;
                this.showObjectCommandControl1.Visibility = Visibility.Collapsed;

                if (MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario)
                {
                    this.buttonDelete.IsEnabled = false;
                    this.OKButton.IsEnabled = false;
                }
                else
                {
                    this.OKButton.IsEnabled = true;
                    if (this.TipBoardObject != null)
                    {
                        this.buttonDelete.IsEnabled = true;
                    }
                    else
                    {
                        this.buttonDelete.IsEnabled = false;
                    }
                }
            }
            else
            {
                this.showInvisibleObjectCommandControl1.Visibility = Visibility.Collapsed;
                this.showObjectCommandControl1.Visibility = Visibility.Visible;

                if (MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario)
                {
                    this.buttonDelete.IsEnabled = false;
                    this.OKButton.IsEnabled = false;
                }
                else
                {
                    this.OKButton.IsEnabled = true;

                    // Delete needs an existing character or object data, and never applies to
                    // player or party characters.
                    if ((this.Character != null || this.HasObjectData)
                        && !this.isPlayerOrPartyCharacter())
                    {
                        this.buttonDelete.IsEnabled = true;
                    }
                    else
                    {
                        this.buttonDelete.IsEnabled = false;
                    }
                }
            }
        }

        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Switching the type recomputes which editor is visible and which buttons are enabled.
            this.visibleChange();
        }

        /// <summary>
        /// 以前のオブジェクトを削除する
        /// </summary>
        private  void deleteOldObject()
        {
            // In tip mode, EditableData is the stored tip command whenever Refresh found one, so
            // Remove targets that instance, and the map's tip object is deleted with it.
            if ((BoardObjectType)this.comboBoxType.SelectedItem == BoardObjectType.Tip)
            {
                var tipObjectCommand = this.showInvisibleObjectCommandControl1.EditableData;

                var backupTipObject =
                    UserDataManager.BoardData.TipObjectList.Where(p => p.LocationX == this.ObjectLocation.X.ToString() && p.LocationY == this.ObjectLocation.Y.ToString()).FirstOrDefault();

                if (backupTipObject != null)
                {
                    UserDataManager.BoardData.TipObjectList.Remove(tipObjectCommand as CreateTipObjectCommand);

                    // オブジェクトも削除
                    MainPage.GetMainViewControl().mapContainer1.map1.DeleteObject(this.ObjectLocation,ObjectType.TipObject);
                }
            }
            else
            {
                if (!isPlayerOrPartyCharacter())
                {
                    // The board object and its mock are removed using the private id recorded by
                    // Refresh; on a cell that was empty, BeforePrivateId is null.
                    BoardUtility.DeleteObject(this.ObjectLocation,this.BeforePrivateId);
                    BoardUtility.DeleteMockObject(this.BeforePrivateId);
                }
            }
        }

        /// <summary>
        /// オブジェクトを削除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            this.deleteOldObject();

            // After deletion the map cell is redrawn at integer coordinates, e.g. location (3.0,
            // 4.0) becomes (3, 4).
            MainPage.GetMainViewControl().mapContainer1.map1.RefreshMode((int)this.ObjectLocation.X, (int)this.ObjectLocation.Y);

            this.DialogResult = true;
        }
    }
}
