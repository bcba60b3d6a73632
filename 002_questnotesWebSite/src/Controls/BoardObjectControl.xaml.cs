/*
 * A board piece for a map object. It shows the object's name and thumbnail, plays short popups
 * (effect values, action and condition icons, speech balloons) and a flash, and walks square by
 * square. Move, MoveBy, Hitch and Knockback each build a list of squares and hand it to moveAlong.
 * moveAlong resets the shared walk state (movingTask, movingPath, isStopRequested, IsMoving) and
 * cancels any earlier walk. step then animates one square at a time, and setting Location moves
 * the piece and also writes the position into the character. Pieces whose followedObject is this
 * one step into each square it leaves. The mouse handlers send clicks to target selection, to the
 * map's SelectLocation, to context menus, or to the map container for dragging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Menu;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls
{
    /// <summary>
    /// 地図上のオブジェクト(キャラクター、アイテム、チップオブジェクト)のコマです。
    /// </summary>
    public partial class BoardObjectControl : UserControl
    {
        /// <summary>
        /// Board coordinates counted in squares; pixels are these times MapViewControl.TipSize.
        /// </summary>
        private Point location;
        /// <summary>
        /// Explicit placement ID; null means PrivateId falls back to the character's own.
        /// </summary>
        private string privateId;
        private Room room;
        /// <summary>
        /// The piece this one follows; read by the leader's step, never by this piece's own walk.
        /// </summary>
        private BoardObjectControl followedObject;
        /// <summary>
        /// Squares still to walk in the current walk; each moveAlong replaces the queue.
        /// </summary>
        private Queue<Point> movingPath = new Queue<Point>();
        /// <summary>
        /// Completion source of the current walk; step compares against it to notice when a newer
        /// walk has taken over.
        /// </summary>
        private TaskCompletionSource<bool> movingTask;
        /// <summary>
        /// Set by Stop and checked by step before each square, so the square in progress still
        /// finishes.
        /// </summary>
        private bool isStopRequested;

        /// <summary>
        /// コマを置いている地図
        /// </summary>
        public MapViewControl MapViewControl { get; private set; }

        private IObjectData objectData;

        /// <summary>
        /// オブジェクトのデータです。詳細データのないデータに差し替えた時は、前の詳細データを引き継ぎます。
        /// </summary>
        public IObjectData ObjectData
        {
            get { return this.objectData; }
            set
            {
                // value must not be null. When the new data has no detail, the old detail and its
                // ID are copied onto the passed object itself; the first assignment, from the
                // constructor, has nothing to copy.
                if (this.objectData != null && value.DetailData == null)
                {
                    value.DetailDataId = this.objectData.DetailDataId;
                    value.DetailData = this.objectData.DetailData;
                }
                this.objectData = value;
            }
        }

        /// <summary>
        /// 初期配置コマンドの仮のオブジェクトかどうか
        /// </summary>
        public bool IsMock { get; set; }

        /// <summary>
        /// ボード上の座標です。設定するとコマを動かし、キャラクターの座標も合わせます。
        /// </summary>
        public Point Location
        {
            get { return this.location; }
            set
            {
                this.location = value;
                // Example: Location (3, 2) with TipSize 40 puts the piece at Left 120, Top 80.
                Canvas.SetLeft(this, value.X * MapViewControl.TipSize);
                Canvas.SetTop(this, value.Y * MapViewControl.TipSize);

                var character = this.ObjectData.DetailData as Character;
                // Mock pieces only move on screen and leave the character's Location alone.
                if (character != null && !this.IsMock)
                {
                    character.Location = value;
                    // 自分のコマが動いたらカメラを追わせる
                    if (UserDataManager.ConfigData.IsFocused && UserDataManager.UsingCharacter != null && this.ObjectData.Id == UserDataManager.UsingCharacter.Id)
                    {
                        MainPage.GetMainViewControl().mapContainer1.FocusCharacter(character);
                    }
                }
            }
        }

        /// <summary>
        /// 配置のIDです。設定がなければキャラクターのPrivateIdです。
        /// </summary>
        public string PrivateId
        {
            get
            {
                // An explicit value wins; otherwise the character's PrivateId, and null for
                // objects whose detail is not a Character.
                if (this.privateId != null)
                {
                    return this.privateId;
                }
                var character = this.ObjectData.DetailData as Character;
                return character != null ? character.PrivateId : null;
            }
            set { this.privateId = value; }
        }

        /// <summary>
        /// オブジェクト種別
        /// </summary>
        public ObjectType ObjectType
        {
            get { return this.ObjectData.ObjectType; }
        }

        /// <summary>
        /// このキャラクターが開いているルーム
        /// </summary>
        public Room Room
        {
            get { return this.room; }
        }

        /// <summary>
        /// ログインしているかどうか
        /// </summary>
        public bool IsLogin { get; set; }

        /// <summary>
        /// 移動中かどうか
        /// </summary>
        public bool IsMoving { get; private set; }

        /// <summary>
        /// 他のコマがこのコマのマスを通れるかどうか。アイテム、チップオブジェクト、倒れたか見えないキャラクターは通れます。
        /// </summary>
        public bool CanMoveOver
        {
            get
            {
                // Items and tip objects never block; a character blocks unless it is knocked out
                // or invisible, and any other detail, or no detail, blocks.
                if (this.ObjectType == ObjectType.Item || this.ObjectType == ObjectType.TipObject)
                {
                    return true;
                }
                var character = this.ObjectData.DetailData as Character;
                if (character != null)
                {
                    return character.IsKnockedOut() || !character.IsVisible;
                }
                return false;
            }
        }

        /// <summary>
        /// コマの画像(ドラッグ中の表示に使います)
        /// </summary>
        public WriteableBitmap WriteableBitmap
        {
            // Each read renders a new snapshot of the piece as it looks at that moment; nothing is
            // cached.
            get { return new WriteableBitmap(this, null); }
        }

        public BoardObjectControl(MapViewControl mapViewControl, IObjectData objectData)
        {
            // ObjectData is set before InitializeComponent, which is fine because the setter
            // touches no XAML element.
            this.MapViewControl = mapViewControl;
            this.ObjectData = objectData;
            InitializeComponent();

            var character = objectData.DetailData as Character;
            // Starting login state; LogoutCharacter on the map later sets it to false.
            this.IsLogin = character != null && character.IsLogin;
            // 基礎が後から届いたキャラクターは、その時に絵と名前を表示する
            if (character != null)
            {
                character.PropertyChanged += (s, e) =>
                {
                    // Only a CharacterBase change triggers this. The refresh is posted to the
                    // Dispatcher and reloads the image, since the thumbnail is skipped until the
                    // base exists.
                    if (e.PropertyName == "CharacterBase") Dispatcher.BeginInvoke(() => this.Refresh(true));
                };
            }
        }

        #region 表示

        /// <summary>
        /// データに合わせて表示を更新します。
        /// </summary>
        /// <param name="isReloadImage">画像を読み直すかどうか</param>
        public void Refresh(bool isReloadImage)
        {
            // チップオブジェクトはチップの「!」と色で表すので、コマは出さない
            if (this.ObjectType == ObjectType.TipObject)
            {
                // Returns before the name, image and opacity are set, so a tip object's piece
                // stays hidden and blank.
                this.Visibility = Visibility.Collapsed;
                return;
            }

            var detailData = this.ObjectData.DetailData;
            var character = detailData as Character;
            // Name falls back from the detail name to PrivateId and then to an empty string.
            this.textBlockName.Text = detailData != null && detailData.Name != null ? detailData.Name : (this.PrivateId ?? "");
            // 基礎がまだ届いていないキャラクターは絵なしで表示する
            if (isReloadImage && detailData != null && (character == null || character.CharacterBase != null))
            {
                var uri = detailData.ThumbnailImageUri;
                // Without a reload, or while a character still lacks its base, the earlier image
                // is kept; a null URI clears it.
                this.imageObject.Source = uri != null ? new BitmapImage(uri) : null;
            }

            // Opacity is 0.5 for mock pieces, for knocked-out characters and for logged-out
            // players, and 1 otherwise; only character pieces have their Visibility set here.
            double opacity = 1;
            if (this.IsMock)
            {
                opacity = 0.5;
            }
            else if (character != null)
            {
                // 通知アイコン(移動リクエストなど)も更新する
                character.RefreshNotify();
                this.Visibility = character.IsVisible ? Visibility.Visible : Visibility.Collapsed;
                if (character.IsKnockedOut() || (this.ObjectType == ObjectType.Player && !this.IsLogin))
                {
                    opacity = 0.5;
                }
            }
            this.LayoutRoot.Opacity = opacity;
        }

        /// <summary>
        /// ルームの印を表示します。
        /// </summary>
        public void ShowRoom(Room room)
        {
            this.room = room;
            // room must not be null.
            this.textBlockRoom.Text = room.Name;
            this.borderRoom.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// ルームの印を消します。
        /// </summary>
        public void DeleteRoom()
        {
            this.room = null;
            this.borderRoom.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 効果の値を表示します。ダメージは赤、回復は緑です。
        /// </summary>
        public void ShowMessage(string text, ClientEffectType type)
        {
            Color color = Colors.White;
            // Effect types outside the damage and recover groups keep the white default.
            if (type == ClientEffectType.Damage || type == ClientEffectType.DamageAP || type == ClientEffectType.DamageSP || type == ClientEffectType.DamageWill)
            {
                color = Colors.Red;
            }
            else if (type == ClientEffectType.Recover || type == ClientEffectType.RecoverAP || type == ClientEffectType.RecoverSP || type == ClientEffectType.RecoverWill)
            {
                color = Colors.Green;
            }
            this.textBlockMessage.Foreground = new SolidColorBrush(color);
            this.textBlockMessage.Text = text;
            // Visible for 1000 ms, then showPopup fades it out over 500 ms.
            this.showPopup(this.textBlockMessage, 1000);
        }

        /// <summary>
        /// コマを光らせます。
        /// </summary>
        /// <param name="color">光の色</param>
        /// <param name="isShake">揺らすかどうか</param>
        public void Flash(Color color, bool isShake = true)
        {
            this.rectangleFlash.Fill = new SolidColorBrush(color);
            var storyboard = new Storyboard();
            // The flash fades from 0.8 to 0 over 300 ms. A shake of 50 ms per direction,
            // auto-reversed and repeated 3 times, also lasts 3 × 100 = 300 ms, so both end
            // together.
            storyboard.Children.Add(createAnimation(this.rectangleFlash, "(UIElement.Opacity)", 0.8, 0, 300));
            if (isShake)
            {
                var shake = createAnimation(this.translateTransform, "X", -4, 4, 50);
                shake.AutoReverse = true;
                shake.RepeatBehavior = new RepeatBehavior(3);
                storyboard.Children.Add(shake);
            }
            storyboard.Completed += (s, e) =>
            {
                this.rectangleFlash.Opacity = 0;
                this.translateTransform.X = 0;
            };
            storyboard.Begin();
        }

        /// <summary>
        /// 行動のアイコンを表示します。
        /// </summary>
        public void ShowIcon(IActionData action)
        {
            // When UriExtend.CreateOrDefault yields null, showIconImage returns and no icon
            // appears.
            this.showIconImage(UriExtend.CreateOrDefault(action.ThumbnailUri));
        }

        /// <summary>
        /// 状態異常のアイコンを表示します。
        /// </summary>
        public void ShowConditionIcon(Condition condition)
        {
            this.showIconImage(UriExtend.CreateOrDefault(condition.Thumbnail));
        }

        /// <summary>
        /// 吹き出しを表示します。
        /// </summary>
        public void Speak(string content, MessageType type)
        {
            Color color = Colors.White;
            if (type == MessageType.Private)
            {
                // Private messages get a pink balloon and party messages a light blue one; every
                // other type stays white.
                color = Color.FromArgb(255, 255, 220, 230);
            }
            else if (type == MessageType.Party)
            {
                color = Color.FromArgb(255, 220, 235, 255);
            }
            this.borderBalloon.Background = new SolidColorBrush(color);
            this.textBlockBalloon.Text = content;
            // A balloon stays three times as long as an effect value or icon.
            this.showPopup(this.borderBalloon, 3000);
        }

        private void showIconImage(Uri uri)
        {
            if (uri == null)
            {
                return;
            }
            this.imageIcon.Source = new BitmapImage(uri);
            this.showPopup(this.imageIcon, 1000);
        }

        /// <summary>
        /// 要素を表示し、wait ミリ秒の後に消えていくようにします。
        /// </summary>
        private void showPopup(UIElement element, int wait)
        {
            // Visibility and opacity are reset first so an element collapsed by an earlier popup
            // shows again. Example: wait 1000 makes the element fully opaque until 1 s and gone by
            // 1.5 s, then collapsed.
            element.Visibility = Visibility.Visible;
            element.Opacity = 1;
            var storyboard = new Storyboard();
            var fade = createAnimation(element, "(UIElement.Opacity)", 1, 0, 500);
            fade.BeginTime = TimeSpan.FromMilliseconds(wait);
            storyboard.Children.Add(fade);
            storyboard.Completed += (s, e) => element.Visibility = Visibility.Collapsed;
            storyboard.Begin();
        }

        private static DoubleAnimation createAnimation(DependencyObject target, string path, double from, double to, int milliseconds)
        {
            // path is parsed as a PropertyPath on target, such as "(UIElement.Opacity)" on an
            // element or "X" on the TranslateTransform.
            var animation = new DoubleAnimation { From = from, To = to, Duration = new Duration(TimeSpan.FromMilliseconds(milliseconds)) };
            Storyboard.SetTarget(animation, target);
            Storyboard.SetTargetProperty(animation, new PropertyPath(path));
            return animation;
        }

        #endregion

        #region 移動

        /// <summary>
        /// 目的の座標まで一マスずつ歩きます。maxStep が正ならその歩数で止まります。
        /// </summary>
        /// <returns>目的の座標に着いたら true</returns>
        public Task<bool> Move(Point goal, bool isNeedNotify, int maxStep = -1)
        {
            // Example: a 5-square path with maxStep 2 walks only the first 2 squares, so the
            // returned task ends false because the goal is never reached; 0 or the default -1
            // means no limit.
            var path = BoardUtility.GetShortestPath(this.Location, goal);
            if (maxStep > 0 && path.Count > maxStep)
            {
                path = path.Take(maxStep).ToList();
            }
            if (isNeedNotify && path.Count > 0)
            {
                // The server is told the final square of the possibly shortened path once, before
                // walking starts, as a walk rather than a jump.
                this.notify(path.Last(), false);
            }
            return this.moveAlong(path, goal, isNeedNotify);
        }

        /// <summary>
        /// 指定した座標へ向けて value マスまで動きます。
        /// </summary>
        public Task<bool> MoveBy(int value, Point location)
        {
            // Walks without telling the server.
            return this.Move(location, false, value);
        }

        /// <summary>
        /// 行動したキャラクターの方へ value マスまで引き寄せられます。
        /// </summary>
        public Task<bool> Hitch(string actionOwner, int value)
        {
            var owner = UserDataManager.GetBoardObject(actionOwner);
            var path = new List<Point>();
            if (owner != null)
            {
                // 行動したキャラクターのマスには入らない
                path = BoardUtility.GetShortestPath(this.Location, owner.Location);
                // The owner's own square is dropped from the path before cutting it to value
                // squares, so the piece stops next to the owner.
                path.Remove(owner.Location);
                path = path.Take(value).ToList();
            }
            // The goal is the path's last square, or the current square when the owner is unknown,
            // in which case the task ends true at once.
            return this.moveAlong(path, path.Count > 0 ? path.Last() : this.Location, false);
        }

        /// <summary>
        /// 行動したキャラクターから value マスまで弾き飛ばされます。通れないマスの手前で止まります。
        /// </summary>
        public Task<bool> Knockback(string actionOwner, int value)
        {
            var path = new List<Point>();
            for (int i = 1; i <= value; i++)
            {
                // Squares are requested one distance at a time. Example: value 3 with the second
                // square blocked walks only the first; a null square or a CanMove result other
                // than true ends the path.
                var point = BoardUtility.GetKnockBackPoint(this.ObjectData.Id, actionOwner, i);
                if (point == null || BoardUtility.CanMove(point.Value) != true)
                {
                    break;
                }
                path.Add(point.Value);
            }
            return this.moveAlong(path, path.Count > 0 ? path.Last() : this.Location, false);
        }

        /// <summary>
        /// 指定した座標へ直接移ります。
        /// </summary>
        public void Jump(Point location, bool isNeedNotify)
        {
            // Stop only asks a running walk to end at its next check; the jump itself is
            // immediate.
            this.Stop();
            this.Location = location;
            if (isNeedNotify)
            {
                // Sent with the jump flag set, unlike the walk notice in Move.
                this.notify(location, true);
            }
        }

        /// <summary>
        /// 移動を止めます。今の一マスを歩き終えたところで止まります。
        /// </summary>
        public void Stop()
        {
            if (this.IsMoving)
            {
                // Has no effect when no walk is running.
                this.isStopRequested = true;
            }
        }

        /// <summary>
        /// このコマが target の後をついて歩くようにします。
        /// </summary>
        public void AddFollowedObject(BoardObjectControl target)
        {
            // A piece follows at most one target; a new call replaces the old one.
            this.followedObject = target;
        }

        /// <summary>
        /// ついて歩く関係を、このコマが追う側のものも追われる側のものも解きます。
        /// </summary>
        public void ResetFollowing()
        {
            this.followedObject = null;
            // Only pieces in UserDataManager.ObjectDataControlList are searched for followers.
            foreach (var follower in UserDataManager.ObjectDataControlList.Where(p => p.followedObject == this))
            {
                follower.followedObject = null;
            }
        }

        private Task<bool> moveAlong(List<Point> path, Point goal, bool isNeedNotify)
        {
            // 前の移動は打ち切る
            if (this.movingTask != null)
            {
                // The earlier walk's task ends false; TrySetResult does nothing when it has
                // already ended.
                this.movingTask.TrySetResult(false);
            }
            var source = new TaskCompletionSource<bool>();
            // Making the new source current makes the earlier walk's step chain exit at its next
            // check.
            this.movingTask = source;
            this.movingPath = new Queue<Point>(path);
            this.isStopRequested = false;

            if (path.Count == 0)
            {
                // An empty path ends at once with true only when the piece already stands on the
                // goal, and IsMoving is not set.
                source.TrySetResult(this.Location == goal);
                return source.Task;
            }

            this.IsMoving = true;
            this.step(source, goal, isNeedNotify);
            return source.Task;
        }

        private void step(TaskCompletionSource<bool> source, Point goal, bool isNeedNotify)
        {
            // A superseded walk stops here, after its last square has already been applied.
            if (source != this.movingTask)
            {
                return;
            }
            if (this.isStopRequested || this.movingPath.Count == 0)
            {
                this.IsMoving = false;
                this.isStopRequested = false;
                // The result is true only when the piece stands on the goal, so a Stop before
                // arrival yields false.
                bool isArrived = this.Location == goal;
                source.TrySetResult(isArrived);
                // Enter events for the square run only for the user's own character, only on
                // arrival, and only when the walk was asked to notify.
                if (isArrived && isNeedNotify && UserDataManager.UsingCharacter != null && this.ObjectData.Id == UserDataManager.UsingCharacter.Id)
                {
                    // 入ったマスのイベント
                    var invoker = BoardUtility.GetEnterEventInvoker(this.Location);
                    if (invoker != null)
                    {
                        invoker.LoadEvent();
                    }
                }
                return;
            }

            var previous = this.Location;
            var next = this.movingPath.Dequeue();
            var storyboard = new Storyboard();
            // Each square is a 200 ms animation of Canvas.Left and Top from the current square to
            // the next, both in pixels.
            var left = new DoubleAnimation { From = previous.X * MapViewControl.TipSize, To = next.X * MapViewControl.TipSize, Duration = new Duration(TimeSpan.FromMilliseconds(200)) };
            Storyboard.SetTarget(left, this);
            Storyboard.SetTargetProperty(left, new PropertyPath(Canvas.LeftProperty));
            storyboard.Children.Add(left);
            var top = new DoubleAnimation { From = previous.Y * MapViewControl.TipSize, To = next.Y * MapViewControl.TipSize, Duration = new Duration(TimeSpan.FromMilliseconds(200)) };
            Storyboard.SetTarget(top, this);
            Storyboard.SetTargetProperty(top, new PropertyPath(Canvas.TopProperty));
            storyboard.Children.Add(top);
            storyboard.Completed += (s, e) =>
            {
                // Stopping the storyboard releases the animated Left and Top, so the values that
                // the Location setter writes take effect.
                storyboard.Stop();
                this.Location = next;

                // ついて来るコマは、このコマが離れたマスへ一マス進む
                foreach (var follower in UserDataManager.ObjectDataControlList.Where(p => p.followedObject == this && !p.IsMoving).ToList())
                {
                    // Each follower that is not already walking gets a one-step Move toward the
                    // square this piece just left.
                    follower.Move(previous, false, 1);
                }
                // The next square starts from the Completed handler, so the walk continues one
                // animation at a time rather than in a loop.
                this.step(source, goal, isNeedNotify);
            };
            storyboard.Begin();
        }

        private void notify(Point point, bool isJump)
        {
            // The ID is read before the work is handed to AsyncUtility.InvokeByWorker; the
            // coordinates are sent as integers cast from the point.
            var id = this.ObjectData.Id;
            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.CharacterMoveAsync(UserDataManager.UserToken, id, (int)point.X, (int)point.Y, isJump, false);
            });
        }

        #endregion

        #region イベント

        /// <summary>
        /// オブジェクトのイベントを実行します。イベントがなければ null を返します。
        /// </summary>
        public Task<bool> RunEvent(string actionOwner = null)
        {
            // Returns null rather than a finished task, so callers must check for null.
            if (string.IsNullOrEmpty(this.ObjectData.EventId))
            {
                return null;
            }
            // The object's own ID is passed as the event argument; when actionOwner is given it is
            // set both as the actor and as the invoking character.
            var invoker = new EventInvoker(this.ObjectData.EventId) { Argument = this.ObjectData.Id };
            if (!string.IsNullOrEmpty(actionOwner))
            {
                invoker.ActorCharacterId = actionOwner;
                invoker.CharacterIdInvoke = actionOwner;
            }
            return invoker.LoadEvent(true);
        }

        #endregion

        #region マウス

        private void LayoutRoot_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!this.MapViewControl.IsPreviewMode)
            {
                // Help text takes the form "[x,y]" followed by the shown name.
                MainViewControl.SetHelpText(String.Format("[{0},{1}]{2}", this.Location.X, this.Location.Y, this.textBlockName.Text));
            }
        }

        private void LayoutRoot_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // 配置済みオブジェクトの編集中は、押したコマをドラッグの対象にする
            if (UserDataManager.BoardEditMode == BoardEditModeType.Event && !this.IsMock && !this.MapViewControl.IsPreviewMode)
            {
                var container = findMapContainer(this.MapViewControl);
                if (container != null)
                {
                    container.SelectedBoardObjectControl = this;
                }
            }
        }

        private void LayoutRoot_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var character = this.ObjectData.DetailData as Character;
            // In either target selection mode a click on a real character picks it as the target;
            // any other click acts like a click on the square under the piece.
            if (character != null && !this.IsMock
                && (UserDataManager.Mode == ModeType.NormalSelectTarget || UserDataManager.Mode == ModeType.ActiveSelectTarget))
            {
                ActionUtility.SelectedTarget(character.Id, this.Location);
            }
            else
            {
                // コマの下のマスをクリックしたのと同じ
                this.MapViewControl.SelectLocation(this.Location);
            }
            // Marked handled so the click is not processed again by elements above the piece.
            e.Handled = true;
        }

        private void LayoutRoot_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var character = this.ObjectData.DetailData as Character;
            // No menu for non-characters, mock pieces or previews, or when IsMovedBoard reports
            // that the board was moved.
            if (character == null || this.IsMock || this.MapViewControl.IsPreviewMode || MainPage.GetMainViewControl().IsMovedBoard)
            {
                return;
            }
            if (character.IsPlayerCharacter)
            {
                CharacterContextMenu.Open(InputUtility.GetMousePoint(), character);
            }
            else
            {
                NonPlayerCharacterContextMenu.Open(InputUtility.GetMousePoint(), character);
            }
            e.Handled = true;
        }

        private static MapContainerControl findMapContainer(DependencyObject element)
        {
            // Walks up the visual tree and returns null when no MapContainerControl is found.
            while (element != null && !(element is MapContainerControl))
            {
                element = VisualTreeHelper.GetParent(element);
            }
            return element as MapContainerControl;
        }

        #endregion
    }
}
