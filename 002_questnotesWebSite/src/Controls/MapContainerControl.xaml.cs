/*
 * Hosts the board map: baseGrid sits on a Canvas under scaleTransform and rotateTransform, and
 * speech, object placement and redraw are passed on to map1. The ShowObject overloads wrap a
 * Character or CharacterItem in a BoardObject and hand it to map1 at a point, or refresh the board
 * object already known to UserDataManager. FocusLocation pans by animating baseGrid's Canvas.Left
 * and Canvas.Top. Dragging runs through SelectedBoardObjectControl and
 * DragDropManager.CurrentItem: a drag may start only for a selected, non-moving object in event
 * edit mode, completion clears both, and drops go to DragDropUtility.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;


namespace questnotesWebSite.Controls
{
    /// <summary>
    /// MapContainerControlクラスです。
    /// </summary>
    public partial class MapContainerControl : UserControl
    {
        /// <summary>
        /// 初期表示時の縮尺の依存関係プロパティが登録する
        /// </summary>
        public static readonly DependencyProperty DefaultScaleProperty =
            DependencyProperty.Register(
                "DefaultScale",
                typeof(double),
                typeof(MapContainerControl),
                null
            );

        /// <summary>
        /// 初期表示時の縮尺が格納されている
        /// </summary>
        public double DefaultScale
        {
            get { return (double)GetValue(DefaultScaleProperty); }
            set { SetValue(DefaultScaleProperty, value); }
        }


        /// <summary>
        /// Holds the latest pan animation; FocusLocation replaces it on every call.
        /// </summary>
        private Storyboard storyBoard = new Storyboard();

        /// <summary>
        /// MapContainerControlに新しいインスタンスを初期化します。
        /// </summary>
        public MapContainerControl()
        {
            InitializeComponent();

            // Applied to the transforms only in Loaded, so a value set after construction, such as
            // from XAML, still takes effect.
            this.DefaultScale = 1.5;

            this.Loaded += MapContainerControl_Loaded;
            this.panelDragDropTarget.Drop += panelDragDropTarget_Drop;
        }

        /// <summary>
        /// パネルにアイテムがドロップされた時発生します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント内容</param>
        void panelDragDropTarget_Drop(object sender, Microsoft.Windows.DragEventArgs e)
        {
            DragDropUtility.DropItemIfExist(e);
        }

        /// <summary>
        /// マップコントロールが読み込まれた時発生します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント内容</param>
        void MapContainerControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Both axes get the same value, so the initial scale is uniform, although
            // FocusLocation reads ScaleX and ScaleY separately.
            this.scaleTransform.ScaleX = this.DefaultScale;
            this.scaleTransform.ScaleY = this.DefaultScale;
        }

        /// <summary>
        /// 大きさを設定します。
        /// </summary>
        /// <param name="height">高さ</param>
        /// <param name="width">幅</param>
        public void SetSize(double height, double width)
        {
            this.baseGrid.Height = height;
            this.baseGrid.Width = width;
            // The rotation pivots on the grid's centre; for width 800 and height 600 that is (400,
            // 300).
            this.rotateTransform.CenterX = width / 2;
            this.rotateTransform.CenterY = height / 2;

            // Puts the grid back at the canvas origin, on the same properties that FocusLocation
            // animates.
            this.baseGrid.SetValue(Canvas.TopProperty, 0.0);
            this.baseGrid.SetValue(Canvas.LeftProperty, 0.0);
        }

        /// <summary>
        /// 吹き出しを表示する
        /// </summary>
        /// <param name="content">グラフィックデータか文字列</param>
        /// <param name="characterId">キャラクターID</param>
        /// <param name="type">吹き出しタイプ</param>
        public void Speak(string content, string characterId, MessageType type = MessageType.Normal)
        {
            this.map1.Speak(content, characterId, type);
        }

        /// <summary>
        /// オブジェクトを地図にドロップした時に発生します。
        /// </summary>
        /// <param name="character">キャラクター</param>
        public void ShowObject(Character character)
        {
            // コントロールをボードに表示
            var item = UserDataManager.GetBoardObject(character.Id);
            // A null result means the character has no board object yet, so a new one is built;
            // otherwise the existing one is marked logged in and refreshed instead of being placed
            // twice.
            if (item == null)
            {
                var boardObject = new BoardObject();
                boardObject.DetailDataId = character.Id;
                boardObject.DetailData = character;
                Point point = new Point(character.LocationX, character.LocationY);
                // Id and DetailDataId both take the character's ID, which is also the key used for
                // the lookup above.
                boardObject.Id = character.Id;

                boardObject.ObjectType = ObjectType.NonPlayer;
                // Only a true value makes the object a player; anything else leaves it NonPlayer.
                if (character.IsPlayerCharacter == true)
                {
                    boardObject.ObjectType = ObjectType.Player;
                }

                // すでに配置済みのキャラクターがエリアから削除された時などに
                // ボードからは外れているが、エリアには存在している場合
                // 拡張プロパティで管理されているので、それを配置する
                if (character.BoardObject != null)
                {
                    // The stored board object's type overrides the player/non-player choice above,
                    // and its three event IDs carry over.
                    boardObject.ObjectType = character.BoardObject.ObjectType;
                    boardObject.StatusChangeEventId = character.BoardObject.StatusChangeEventId;
                    boardObject.EventId = character.BoardObject.EventId;
                    boardObject.RoundEventId = character.BoardObject.RoundEventId;
                }

                // Placed at the character's stored LocationX and LocationY.
                ShowObject(boardObject, point);
            }
            else
            {
                item.IsLogin = true;
                item.Refresh(true);
            }
        }

        /// <summary>
        /// オブジェクトを地図にドロップした時に発生します。
        /// </summary>
        /// <param name="characterItem">アイテム</param>
        /// <param name="point">ドロップした位置</param>
        public void ShowObject(CharacterItem characterItem, Point point)
        {
            // Items get type Item and no DetailDataId, and use the drop point as their position
            // rather than a stored location.
            var boardObject = new BoardObject();
            boardObject.DetailData = characterItem;
            boardObject.Id = characterItem.Id;
            boardObject.ObjectType = ObjectType.Item;
            ShowObject(boardObject, point);
        }

        /// <summary>
        /// 地図上のオブジェクトをドロップする
        /// </summary>
        /// <param name="data">ドロップしたデータ</param>
        /// <param name="location">ドロップしたレイアウト上の位置</param>
        public void ShowObject(IObjectData data, Point location)
        {
            this.map1.ShowObject(location, data);
        }

        /// <summary>
        /// 指定した位置に移動する
        /// </summary>
        /// <param name="point">目的の座標</param>
        public void FocusLocation(Point point)
        {
            var setTarget = this.baseGrid;
            // translateY feeds Canvas.Left and translateX feeds Canvas.Top. For point (2, 1) at
            // scale 1.5: Left = ((2 - 1) - 1.3) * -20 * 1.5 - 100 = -91, and Top = ((1 + 2) - 1.3)
            // * -20 * 1.5 + 600 = 549.
            var translateY = ((point.X + point.Y * -1) - 1.3) * -20 * this.scaleTransform.ScaleX - 100;
            var translateX = ((point.Y + point.X) - 1.3) * -20 * this.scaleTransform.ScaleY + 600;

            // No From value is set, so each animation starts at the grid's current position and a
            // new call pans on from wherever the grid is.
            storyBoard = new Storyboard();
            // 中心に移動するストーリーボードを作成します
            DoubleAnimation da = new DoubleAnimation();
            // 0.5秒かけて動かします
            da.Duration = new Duration(TimeSpan.FromMilliseconds(500));
            // ストーリーボードの値を設定します
            da.To = translateY;

            // ストーリーボードのターゲット設定を行います
            Storyboard.SetTarget(da, setTarget);
            // ストーリーボードのプロパティを設定します
            Storyboard.SetTargetProperty(da, new PropertyPath(Canvas.LeftProperty));
            // ストーリーボードのアニメーションに追加します
            storyBoard.Children.Add(da);

            DoubleAnimation da2 = new DoubleAnimation();
            da2.Duration = new Duration(TimeSpan.FromMilliseconds(500));
            da2.To = translateX;

            Storyboard.SetTarget(da2, setTarget);
            Storyboard.SetTargetProperty(da2, new PropertyPath(Canvas.TopProperty));
            storyBoard.Children.Add(da2);

            // Both animations run together for 500 ms.
            storyBoard.Begin();
        }

        /// <summary>
        /// プレイヤーの居る場所に移動する
        /// </summary>
        /// <param name="character">指定のキャラクター</param>
        public void FocusCharacter(Character character)
        {
            // Does nothing when the character or the board data is missing. Uses
            // character.Location rather than LocationX and LocationY.
            if (character != null && UserDataManager.BoardData != null)
            {
                this.FocusLocation(character.Location);
            }
        }

        /// <summary>
        /// boardDataを参照し、再描画する
        /// </summary>
        public void BoardStateChange()
        {
            this.map1.BoardStateChange();
        }

        /// <summary>
        /// ドラッグ開始時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">実行した処理</param>
        private void panelDragDropTarget_ItemDragStarting(object sender, ItemDragEventArgs e)
        {
            // A drag starts only with a selected control, BoardEditMode set to Event, and the
            // control not already moving. The drag image then becomes the control's bitmap, and
            // the control is published as DragDropManager.CurrentItem.
            if (this.SelectedBoardObjectControl != null && UserDataManager.BoardEditMode == BoardEditModeType.Event && !this.SelectedBoardObjectControl.IsMoving)
            {
                Image img = e.DragDecoratorContent as Image;
                img.Source = this.SelectedBoardObjectControl.WriteableBitmap;
                DragDropManager.CurrentItem = this.SelectedBoardObjectControl;
            }
            else
            {
                // Cancelling and marking the event handled stops the drag in any other state.
                e.Cancel = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// 現在選択している項目を取得または設定します。
        /// </summary>
        public BoardObjectControl SelectedBoardObjectControl { get; set; }

        /// <summary>
        /// ドラッグ終了時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">実行した処理</param>
        private void panelDragDropTarget_ItemDragCompleted(object sender, ItemDragEventArgs e)
        {
            // Clearing both means the next drag needs a fresh selection.
            DragDropManager.CurrentItem = null;
            this.SelectedBoardObjectControl = null;
        }
    }
}
