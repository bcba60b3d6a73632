/*
 * Draws one cell of the map grid and reacts to the mouse on it, with looks and behavior set by the
 * cell's tip type, the preview flag and the shared board edit mode in UserDataManager. Refresh
 * rebuilds fill, stroke, cursor, visibility and the event marker from that shared state and from
 * TipObject entries at the same grid cell. It runs on load, on enable change, on mouse leave and
 * after each paint or erase. Holding the map's mouse down while entering or moving over cells
 * paints or erases them, and this also updates UserDataManager.BoardData.TipDataList. Left button
 * up drops the dragged board object here, right button up opens the tip context menu, and Pointer
 * moves the using character or runs the cell's event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using questnotesWebSite.Manager;
using questnotesWebSite.Data;
using questnotesWebSite.Utility;
using questnotesWebSite.Enums;
using QuestNotesCommon.Model;

namespace questnotesWebSite.Controls
{
    public partial class BoardTipControl : UserControl
    {
        public bool IsPreviewMode { get; set; }
        public MapViewControl MapViewControl { get; set; }
        /// <summary>
        /// X is the grid column and Y the grid row, read from the Grid attached properties, so the
        /// control must be placed in a Grid before its location matches a board cell.
        /// </summary>
        public Point Location
        {
            get
            {
                return new Point(Grid.GetColumn(this), Grid.GetRow(this));
            }
        }
        public bool HasEvent { get; set; }
        public BoardTipType BoardTipType { get; set; }
        /// <summary>
        /// Color is the base fill for Normal tips; TipColor keeps a color taken from a TipObject on
        /// this cell, and Refresh paints it over the base fill.
        /// </summary>
        public Color Color { get; set; }
        public Color TipColor { get; set; }

        /// <summary>
        /// Mouse handlers are attached only in the Loaded handler, so a new control reacts to no
        /// input until it is loaded.
        /// </summary>
        public BoardTipControl(MapViewControl mapViewControl)
        {
            Color = Colors.Black;
            TipColor = Colors.Transparent;
            BoardTipType = BoardTipType.None;
            this.MapViewControl = mapViewControl;
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(BoardTipControl_Loaded);
        }

        /// <summary>
        /// Stores the color as well as painting it, so later calls to Refresh keep using it for
        /// Normal tips.
        /// </summary>
        public void ChangeColor(Color color)
        {
            Color = color;
            this.rectangle.Fill = new SolidColorBrush(color);
        }

        public void Refresh()
        {
            // Editing branch: the event marker is hidden first and shown again only when a
            // TipObject lies on this cell.
            if (IsPreviewMode == false)
            {

                textBlockEventNotification.Visibility = System.Windows.Visibility.Collapsed;
                if (this.BoardTipType == BoardTipType.None)
                {
                    // An empty cell is hidden in Pointer and Event modes, so only real tips show
                    // there; in the other modes it is drawn light gray so it can be painted.
                    if (UserDataManager.BoardEditMode == BoardEditModeType.Pointer || UserDataManager.BoardEditMode == BoardEditModeType.Event)
                    {
                        this.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        this.rectangle.Fill = new SolidColorBrush(Colors.LightGray);
                        this.rectangle.Stroke = new SolidColorBrush(Colors.Gray);
                        this.rectangle.StrokeThickness = 1;
                        this.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                else if (this.BoardTipType == BoardTipType.Normal)
                {
                    this.rectangle.Fill = new SolidColorBrush(this.Color);
                    this.rectangle.Stroke = new SolidColorBrush(Colors.Gray);
                    this.rectangle.StrokeThickness = 1;
                    rectangle.Cursor = Cursors.Hand;
                }

                if (UserDataManager.BoardEditMode != BoardEditModeType.Pointer)
                {
                    // Location holds doubles, so the row and column are cast to int before they
                    // are compared with the object locations.
                    var locationX = (int)this.Location.X;
                    var locationY = (int)this.Location.Y;
                    var boardObjectControl =
                        (from p in UserDataManager.ObjectDataControlList
                         where
                             (p.ObjectData is TipObject &&
                             p.Location.X == locationX &&
                             p.Location.Y == locationY)
                         select p).FirstOrDefault();
                    if (boardObjectControl != null)
                    {
                        textBlockEventNotification.Visibility = System.Windows.Visibility.Visible;
                    }
                }

                // A TipObject whose color string converts to a non-transparent color overrides the
                // fill; if it converts to Transparent, the fill set above stays.
                var boardObject = (from p in UserDataManager.ObjectDataControlList where p.Location == this.Location && p.ObjectData is TipObject select p).FirstOrDefault();
                if (boardObject != null)
                {
                    var tip = boardObject.ObjectData as TipObject;
                    if (!String.IsNullOrEmpty(tip.Color))
                    {
                        var fillColor = new questnotesWebSite.Utility.ColorConverter().Convert(tip.Color).Color;
                        if (fillColor != Colors.Transparent)
                        {
                            TipColor = fillColor;
                            this.rectangle.Fill = new SolidColorBrush(this.TipColor);
                        }
                    }
                }

                // Set after the Normal branch has chosen the hand cursor, so in Tip and Eraser
                // modes the stylus or eraser cursor takes its place.
                if (UserDataManager.BoardEditMode == BoardEditModeType.Tip)
                {
                    rectangle.Cursor = Cursors.Stylus;
                }
                else if (UserDataManager.BoardEditMode == BoardEditModeType.Eraser)
                {
                    rectangle.Cursor = Cursors.Eraser;
                }


            }
            else
            {
                // In preview only Normal tips are drawn and every other cell is collapsed; no
                // event marker or edit cursor is set.
                if (this.BoardTipType == BoardTipType.Normal)
                {
                    this.rectangle.Fill = new SolidColorBrush(this.Color);
                    this.rectangle.Stroke = new SolidColorBrush(Colors.Gray);
                    this.rectangle.StrokeThickness = 1;
                    rectangle.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Refresh runs once before the handlers are attached, so the first appearance does not
        /// wait for mouse input.
        /// </summary>
        private void BoardTipControl_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();

            this.rectangle.MouseEnter += new MouseEventHandler(rectangle_MouseEnter);
            this.rectangle.MouseLeave += new MouseEventHandler(rectangle_MouseLeave);
            this.rectangle.MouseRightButtonUp += new MouseButtonEventHandler(rectangle_MouseRightButtonUp);
            this.rectangle.MouseLeftButtonUp += new MouseButtonEventHandler(rectangle_MouseLeftButtonUp);
            this.rectangle.MouseMove += new MouseEventHandler(rectangle_MouseMove);
            this.IsEnabledChanged += new DependencyPropertyChangedEventHandler(BoardTipControl_IsEnabledChanged);
        }

        /// <summary>
        /// The menu opens only when the board was not just dragged and the scenario is not
        /// read-only; it gets the TipObject on this cell, or null when none is there.
        /// </summary>
        private void rectangle_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (IsPreviewMode == false)
            {
                MainViewControl viewControl = MainPage.GetMainViewControl();

                if (viewControl.IsMovedBoard == false &&
                    viewControl.masterMenu.IsReadOnlyScneario == false)
                {

                    var tipObject = (from p in UserDataManager.ObjectDataControlList where p.Location == this.Location && p.ObjectData.ObjectType == ObjectType.TipObject select p).FirstOrDefault();
                    if (tipObject != null)
                    {
                        questnotesWebSite.Menu.TipContextMenu.Open(InputUtility.GetMousePoint(), tipObject.ObjectData as TipObject, this.Location);
                    }
                    else
                    {
                        questnotesWebSite.Menu.TipContextMenu.Open(InputUtility.GetMousePoint(), null, this.Location);
                    }
                }
            }
        }

        /// <summary>
        /// Moving inside the cell repeats Enter, so dragging with the button held keeps painting or
        /// erasing and keeps the hover highlight.
        /// </summary>
        private void rectangle_MouseMove(object sender, MouseEventArgs e)
        {
            Enter(sender);
        }

        private void BoardTipControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Only a BoardObjectControl being dragged is moved to this cell; any other drag item, or
        /// none, is ignored.
        /// </summary>
        private void checkDropObject(MouseButtonEventArgs e)
        {
            var boardObject = DragDropManager.CurrentItem as BoardObjectControl;
            if (boardObject != null)
            {
                boardObject.Jump(this.Location, true);
            }
        }

        private void rectangle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (IsPreviewMode == false)
            {
                checkDropObject(e);
            }
        }

        /// <summary>
        /// Acts only on cells with a Normal entry in TipDataList, and does nothing in Active mode.
        /// In Normal mode a visible using character without the Action condition either moves here,
        /// if it is on another cell and lacks the Move condition, or runs the event of the first
        /// TipObject with an EventId on this cell, if it already stands here.
        /// </summary>
        public void Pointer()
        {
            TipData tipData = (from p in UserDataManager.BoardData.TipDataList where p.Location == this.Location select p).FirstOrDefault();
            if (tipData != null && tipData.Type == BoardTipType.Normal)
            {
                var location = this.Location;

                if (UserDataManager.Mode == ModeType.Active)
                {
                }
                else if (UserDataManager.Mode == ModeType.Normal)
                {
                    if (UserDataManager.UsingCharacter.HasCondition(ConditionType.Action) == false && UserDataManager.UsingCharacter.IsVisible)
                    {
                        var usingCharacterBoardObject = BoardUtility.GetUsingCharacterBoardObject();
                        if (location.X != usingCharacterBoardObject.Location.X || location.Y != usingCharacterBoardObject.Location.Y)
                        {
                            if (UserDataManager.UsingCharacter.HasCondition(ConditionType.Move) == false)
                            {
                                // 行動してチップに移動する
                                this.MapViewControl.MoveObject(UserDataManager.UsingCharacter.Id, location, true);
                            }
                        }
                        else
                        {
                            var eventBoardObject = (from p in UserDataManager.ObjectDataControlList where p.Location == this.Location && !String.IsNullOrEmpty(p.ObjectData.EventId) && p.ObjectData is TipObject select p).FirstOrDefault();
                            if (eventBoardObject != null)
                            {
                                eventBoardObject.RunEvent();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the cell empty and removes the first TipData at this location from the board data,
        /// then redraws.
        /// </summary>
        public void EraseTip()
        {
            BoardTipType = BoardTipType.None;
            TipData data = (from p in UserDataManager.BoardData.TipDataList where p.Location == this.Location select p).FirstOrDefault();
            if (data != null)
            {
                UserDataManager.BoardData.TipDataList.Remove(data);
            }
            Refresh();
        }

        /// <summary>
        /// Reuses an existing TipData at this location or adds a new one, so painting a cell that
        /// already has an entry does not add a second.
        /// </summary>
        public void TileTip()
        {
            BoardTipType = BoardTipType.Normal;
            TipData data = (from p in UserDataManager.BoardData.TipDataList where p.Location == this.Location select p).FirstOrDefault();
            if (data != null)
            {
                data.Type = BoardTipType.Normal;
            }
            else
            {
                UserDataManager.BoardData.TipDataList.Add(new TipData { Type = BoardTipType.Normal, Location = this.Location });
            }
            Refresh();

        }


        private void rectangle_MouseLeave(object sender, MouseEventArgs e)
        {
            Refresh();
        }

        void rectangle_MouseEnter(object sender, MouseEventArgs e)
        {
            Enter(sender);
        }

        /// <summary>
        /// Painting and erasing happen only while the map reports the mouse held down outside
        /// preview. The tip-type checks make painting a Normal cell or erasing an empty cell do
        /// nothing.
        /// </summary>
        private void Enter(object sender)
        {
            if (this.MapViewControl.IsMouseDown == true && IsPreviewMode == false)
            {

                if (UserDataManager.BoardEditMode == BoardEditModeType.Tip && BoardTipType == BoardTipType.None)
                {
                    TileTip();
                }
                else if (UserDataManager.BoardEditMode == BoardEditModeType.Eraser && BoardTipType != BoardTipType.None)
                {
                    EraseTip();
                }
            }


            // マウスホバー
            if ((UserDataManager.BoardEditMode == BoardEditModeType.Pointer && BoardTipType != BoardTipType.None) ||
                (UserDataManager.BoardEditMode == BoardEditModeType.Event && BoardTipType != BoardTipType.None) ||
                UserDataManager.BoardEditMode == BoardEditModeType.Tip ||
                UserDataManager.BoardEditMode == BoardEditModeType.Eraser)
            {
                // The hover applies to real tips in Pointer and Event modes and to every cell in
                // Tip and Eraser modes. It shows the coordinates, such as "[3,5]" for column 3 and
                // row 5, and fills the rectangle blue until Refresh on mouse leave restores it.
                MainViewControl.SetHelpText(String.Format("[{0},{1}]", this.Location.X, this.Location.Y) + "クリックで選択、右クリックでドラッグ、ホイールで拡大縮小ができます。");
                Rectangle rect = sender as Rectangle;
                rect.Fill = new SolidColorBrush(Colors.Blue);

                if (IsPreviewMode == false)
                {
                    // The map accepts a drop only when the drag manager allows "item|object" and
                    // this cell holds a tip, so nothing can be dropped on an empty cell.
                    this.MapViewControl.gridMap.AllowDrop = DragDropManager.GetIsAllowDrop("item|object") && this.BoardTipType != BoardTipType.None;
                }
            }
        }
    }
}
