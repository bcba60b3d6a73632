/*
 * Builds the board's map. gridMap gets one TipSize column and row per board cell and a
 * BoardTipControl in each cell, and canvasObject is sized to match so that BoardObjectControl
 * pieces placed at Location × TipSize line up with the tips. Pieces are registered in
 * UserDataManager.ObjectDataControlList, or MockObjectDataControlList for mock pieces, and the
 * ID-based methods find them through UserDataManager.GetBoardObject. A press on a tip paints or
 * erases in those edit modes; a release resolves the tip and calls SelectLocation, which raises
 * SelectedLocationChanged and then acts for the current edit mode. LoadMap only appends rows and
 * columns, so ClearMap has to come first when reloading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using questnotesWebSite.Command;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls
{
    /// <summary>
    /// ボードの地図です。チップを gridMap の列と行に、オブジェクトを canvasObject に配置します。
    /// </summary>
    public partial class MapViewControl : UserControl
    {
        /// <summary>
        /// チップ一つの大きさ
        /// </summary>
        public const double TipSize = 40;

        private BoardData boardData;

        /// <summary>
        /// 表示するボードを取得または設定します。設定がなければ UserDataManager.BoardData です。
        /// </summary>
        public BoardData BoardData
        {
            // A value set here overrides the shared board; setting null goes back to
            // UserDataManager.BoardData.
            get { return this.boardData ?? UserDataManager.BoardData; }
            set { this.boardData = value; }
        }

        /// <summary>
        /// プレビューではチップだけを表示し、クリックは SelectedLocationChanged を起こすだけです。
        /// </summary>
        public bool IsPreviewMode { get; set; }

        /// <summary>
        /// 地図の上で左ボタンが押されている間 true です。
        /// </summary>
        public bool IsMouseDown { get; private set; }

        /// <summary>
        /// チップがクリックされた時に、その座標を通知します。
        /// </summary>
        public event EventHandler<EventArgs<Point>> SelectedLocationChanged;

        public MapViewControl()
        {
            InitializeComponent();
        }

        #region 地図

        /// <summary>
        /// BoardData の大きさでチップを並べます。
        /// </summary>
        public void LoadMap()
        {
            var data = this.BoardData;
            if (data == null)
            {
                return;
            }

            // Sizes are cast to int. Example: a 10 × 8 board gets 10 columns, 8 rows, 80 tips and
            // a 400 × 320 canvas.
            int width = (int)data.Size.X;
            int height = (int)data.Size.Y;
            for (int x = 0; x < width; x++)
            {
                // Definitions are appended to any already present, so a second LoadMap without
                // ClearMap would add more rows and columns.
                this.gridMap.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(TipSize) });
            }
            for (int y = 0; y < height; y++)
            {
                this.gridMap.RowDefinitions.Add(new RowDefinition { Height = new GridLength(TipSize) });
            }

            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    var tip = new BoardTipControl(this) { IsPreviewMode = this.IsPreviewMode };
                    Grid.SetColumn(tip, x);
                    Grid.SetRow(tip, y);
                    // Each cell scans TipDataList for its point; cells with no entry keep the
                    // tip's default type.
                    var tipData = data.TipDataList.Where(p => p.Location == new Point(x, y)).FirstOrDefault();
                    if (tipData != null)
                    {
                        tip.BoardTipType = tipData.Type;
                    }
                    this.gridMap.Children.Add(tip);
                }
            }
            this.canvasObject.Width = width * TipSize;
            this.canvasObject.Height = height * TipSize;
        }

        /// <summary>
        /// チップとオブジェクトをすべて取り除きます。プレビュー以外ではオブジェクトの一覧も空にします。
        /// </summary>
        public void ClearMap()
        {
            this.gridMap.Children.Clear();
            this.gridMap.ColumnDefinitions.Clear();
            this.gridMap.RowDefinitions.Clear();
            this.canvasObject.Children.Clear();

            // The piece lists are shared through UserDataManager, so only a non-preview map clears
            // them; pieces are stopped first so no walk keeps running on a removed piece.
            if (!this.IsPreviewMode)
            {
                foreach (var control in UserDataManager.ObjectDataControlList)
                {
                    control.Stop();
                }
                UserDataManager.ObjectDataControlList.Clear();
                UserDataManager.MockObjectDataControlList.Clear();
            }
        }

        /// <summary>
        /// 編集モードに合わせてチップとオブジェクトを再表示します。
        /// </summary>
        public void RefreshMode()
        {
            foreach (var tip in this.gridMap.Children.OfType<BoardTipControl>())
            {
                tip.Refresh();
            }
            // Pieces take mouse hits only in Pointer and Event modes; in the other modes clicks
            // and drags go through them to the tips.
            foreach (var control in this.canvasObject.Children.OfType<BoardObjectControl>())
            {
                // チップを塗る間はオブジェクトがマウスを遮らない
                control.IsHitTestVisible = UserDataManager.BoardEditMode == BoardEditModeType.Pointer
                    || UserDataManager.BoardEditMode == BoardEditModeType.Event;
            }
        }

        /// <summary>
        /// 指定した座標のチップだけを再表示します。
        /// </summary>
        public void RefreshMode(int x, int y)
        {
            // Despite the name this overload only refreshes the one tip; nothing happens outside
            // the map.
            var tip = this.getTip(new Point(x, y));
            if (tip != null)
            {
                tip.Refresh();
            }
        }

        /// <summary>
        /// boardDataを参照し、再描画する
        /// </summary>
        public void BoardStateChange()
        {
            var data = this.BoardData;
            foreach (var tip in this.gridMap.Children.OfType<BoardTipControl>())
            {
                // Unlike LoadMap, a tip with no entry is reset to None; when there is no board
                // data, types are left as they are and only refreshed.
                if (data != null)
                {
                    var tipData = data.TipDataList.Where(p => p.Location == tip.Location).FirstOrDefault();
                    tip.BoardTipType = tipData != null ? tipData.Type : BoardTipType.None;
                }
                tip.Refresh();
            }
            // Every registered piece reloads its image; iterating over a copy of the list.
            foreach (var control in UserDataManager.ObjectDataControlList.ToList())
            {
                control.Refresh(true);
            }
        }

        private BoardTipControl getTip(Point location)
        {
            // Linear scan of the tips; null when no tip has that location.
            return this.gridMap.Children.OfType<BoardTipControl>().Where(p => p.Location == location).FirstOrDefault();
        }

        #endregion

        #region オブジェクト

        /// <summary>
        /// オブジェクトを地図の指定した座標に置きます。
        /// </summary>
        public void ShowObject(Point location, IObjectData data)
        {
            var control = new BoardObjectControl(this, data);
            // Location is set before the piece enters the canvas; the Canvas attached values apply
            // once it is added.
            control.Location = location;
            this.canvasObject.Children.Add(control);
            UserDataManager.ObjectDataControlList.Add(control);
            control.Refresh(true);
            // The tip under the new piece is refreshed too.
            this.RefreshMode((int)location.X, (int)location.Y);
        }

        /// <summary>
        /// 初期配置コマンドの仮のオブジェクトを表示します。同じIDの仮オブジェクトは置き換えます。
        /// </summary>
        public void ShowMockObject(CreateObjectCommand command)
        {
            int x, y;
            // Unparsable coordinates return before anything changes, so an existing mock with the
            // same ID stays.
            if (!int.TryParse(command.LocationX, out x) || !int.TryParse(command.LocationY, out y))
            {
                return;
            }
            // Removing any earlier mock with this ID first keeps one mock per ID among those shown
            // here.
            this.DeleteMockObject(command.PrivateId);

            // A throwaway Character carries the command's data. IsMock stops the Location setter
            // from writing back to it, and Refresh draws the piece at half opacity.
            var character = new Character
            {
                Id = command.PrivateId,
                PrivateId = command.PrivateId,
                BaseCharacterId = command.BaseCharacterId,
                BoardObject = command.BoardObject,
                LocationX = x,
                LocationY = y,
            };
            var boardObject = new BoardObject
            {
                Id = command.PrivateId,
                DetailData = character,
                ObjectType = ObjectType.Object,
            };
            var control = new BoardObjectControl(this, boardObject) { PrivateId = command.PrivateId, IsMock = true };
            control.Location = new Point(x, y);
            this.canvasObject.Children.Add(control);
            // Mock pieces go only into MockObjectDataControlList, so DeleteObject, which looks
            // pieces up through GetBoardObject and ObjectDataControlList, never removes them;
            // DeleteMockObject does.
            UserDataManager.MockObjectDataControlList.Add(control);
            control.Refresh(true);
        }

        /// <summary>
        /// 仮のオブジェクトを取り除きます。
        /// </summary>
        public void DeleteMockObject(string privateId)
        {
            // ToList copies the matches because the loop removes from the list it would otherwise
            // be enumerating.
            foreach (var control in UserDataManager.MockObjectDataControlList.Where(p => p.PrivateId == privateId).ToList())
            {
                UserDataManager.MockObjectDataControlList.Remove(control);
                this.canvasObject.Children.Remove(control);
            }
        }

        /// <summary>
        /// IDのオブジェクトを地図から取り除きます。
        /// </summary>
        public void DeleteObject(string id)
        {
            var control = UserDataManager.GetBoardObject(id);
            if (control != null)
            {
                this.removeObject(control);
            }
        }

        /// <summary>
        /// 指定した座標にある指定した種類のオブジェクトをすべて取り除きます。
        /// </summary>
        public void DeleteObject(Point location, ObjectType objectType)
        {
            // Removes every piece of that type on the square, not just the first, and then
            // refreshes the tip there.
            foreach (var control in UserDataManager.ObjectDataControlList.Where(p => p.Location == location && p.ObjectData.ObjectType == objectType).ToList())
            {
                this.removeObject(control);
            }
            this.RefreshMode((int)location.X, (int)location.Y);
        }

        private void removeObject(BoardObjectControl control)
        {
            // The piece is stopped and every follow link involving it is cleared before it leaves
            // the list and canvas, so no other piece keeps following a removed one.
            control.Stop();
            control.ResetFollowing();
            UserDataManager.ObjectDataControlList.Remove(control);
            this.canvasObject.Children.Remove(control);
        }

        /// <summary>
        /// キャラクターをログアウトした姿で残します。
        /// </summary>
        public void LogoutCharacter(string characterId)
        {
            var control = UserDataManager.GetBoardObject(characterId);
            if (control != null)
            {
                // The piece stays on the board; with IsLogin false, Refresh draws a player piece
                // at half opacity.
                control.IsLogin = false;
                control.Refresh(true);
            }
        }

        /// <summary>
        /// オブジェクトを目的の座標まで歩かせます。maxStep が正ならその歩数で止まります。
        /// </summary>
        public Task<bool> MoveObject(string id, Point point, bool isNeedNotify = false, int maxStep = -1)
        {
            var control = UserDataManager.GetBoardObject(id);
            if (control == null)
            {
                // An unknown ID gives a task already ended with false, so callers can await the
                // result the same way as for a real walk.
                var source = new TaskCompletionSource<bool>();
                source.TrySetResult(false);
                return source.Task;
            }
            return control.Move(point, isNeedNotify, maxStep);
        }

        /// <summary>
        /// オブジェクトを目的の座標へ直接移します。
        /// </summary>
        public void JumpObject(string id, Point point, bool isNeedNotify = false)
        {
            // Unknown IDs are ignored here and in the other lookups below.
            var control = UserDataManager.GetBoardObject(id);
            if (control != null)
            {
                control.Jump(point, isNeedNotify);
            }
        }

        /// <summary>
        /// キャラクターのコマに行動のアイコンを表示します。
        /// </summary>
        public void ShowActionIcon(string characterId, IActionData action)
        {
            var control = UserDataManager.GetBoardObject(characterId);
            if (control != null)
            {
                control.ShowIcon(action);
            }
        }

        /// <summary>
        /// 吹き出しを表示する
        /// </summary>
        public void Speak(string content, string characterId, MessageType type = MessageType.Normal)
        {
            var control = UserDataManager.GetBoardObject(characterId);
            if (control != null)
            {
                control.Speak(content, type);
            }
        }

        #endregion

        #region マウス

        private void gridMap_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Set before the preview check, so it also tracks presses on preview maps.
            this.IsMouseDown = true;

            // クリックしたチップもドラッグと同じように塗る、消す
            var tip = findTip(e.OriginalSource as DependencyObject);
            if (tip != null && !this.IsPreviewMode)
            {
                // Tip mode paints only empty tips and Eraser mode erases only non-empty ones;
                // other modes do nothing on press.
                if (UserDataManager.BoardEditMode == BoardEditModeType.Tip && tip.BoardTipType == BoardTipType.None)
                {
                    tip.TileTip();
                }
                else if (UserDataManager.BoardEditMode == BoardEditModeType.Eraser && tip.BoardTipType != BoardTipType.None)
                {
                    tip.EraseTip();
                }
            }
        }

        private void gridMap_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.IsMouseDown = false;

            // On release the tip is resolved again, so a press on one tip and a release on another
            // selects the second.
            var tip = findTip(e.OriginalSource as DependencyObject);
            if (tip != null)
            {
                this.SelectLocation(tip.Location);
            }
        }

        private void gridMap_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the map ends the press even when the button is still down.
            this.IsMouseDown = false;
        }

        /// <summary>
        /// 座標がクリックされた時の処理です。ポインターではチップの処理、配置済みオブジェクトでは編集ウィンドウを開きます。
        /// </summary>
        internal void SelectLocation(Point location)
        {
            // The event is raised in every mode, previews included, before any mode-specific
            // handling.
            var handler = this.SelectedLocationChanged;
            if (handler != null)
            {
                handler(this, new EventArgs<Point>(location));
            }
            if (this.IsPreviewMode)
            {
                return;
            }

            if (UserDataManager.BoardEditMode == BoardEditModeType.Pointer)
            {
                var tip = this.getTip(location);
                if (tip != null)
                {
                    tip.Pointer();
                }
            }
            else if (UserDataManager.BoardEditMode == BoardEditModeType.Event
                && MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario == false)
            {
                // Only non-tip-object pieces and mock pieces count. Example: a square holding just
                // a tip object counts as empty, so true is passed to BoardObjectWindow.Show.
                var hasObject = UserDataManager.ObjectDataControlList.Any(p => p.Location == location && p.ObjectData.ObjectType != ObjectType.TipObject)
                    || UserDataManager.MockObjectDataControlList.Any(p => p.Location == location);
                BoardObjectWindow.Show(location, !hasObject);
            }
        }

        private static BoardTipControl findTip(DependencyObject source)
        {
            // Walks up the visual tree; null when the element is not inside a BoardTipControl.
            while (source != null && !(source is BoardTipControl))
            {
                source = VisualTreeHelper.GetParent(source);
            }
            return source as BoardTipControl;
        }

        #endregion
    }
}
