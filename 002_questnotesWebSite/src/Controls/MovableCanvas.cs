/*
 * Canvas that lets the user drag one child, TargetElement, with the right mouse button. A right
 * press arms dragging, optionally only when the press lands in relation to TargetElement. Each
 * mouse move while armed raises Moving and then shifts the element by the pointer delta. Releasing
 * the right button or leaving the canvas ends the drag and raises Moved once if anything moved.
 * TargetElement must be set before any drag or location access, and its Canvas Top and Left values
 * are what get adjusted.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using questnotesWebSite.Extend;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls
{
    /// <summary>
    /// 移動できるキャンバスです。
    /// </summary>
    public class MovableCanvas : Canvas
    {
        /// <summary>
        /// Position relative to the root, via GetPosition(null). It is refreshed after every move,
        /// so each delta is measured from the previous event rather than from the original press.
        /// </summary>
        private Point mousePoint; //マウスの位置を記憶する
        /// <summary>
        /// Set by any move while dragging and cleared by EndMove, so Moved is raised only for drags
        /// that actually shifted the element.
        /// </summary>
        private bool isMoved;
        public bool isDownRight;

        /// <summary>
        /// When true, a right press starts a drag only if its original source passes
        /// IsParentControl against TargetElement.
        /// </summary>
        public bool IsEnableOnlyOnControl { get; set; }
        /// <summary>
        /// Master switch: when false, right presses are ignored and left unhandled.
        /// </summary>
        public bool IsEnableMoving { get; set; }

        public FrameworkElement TargetElement { get; set; }

        //位置
        public Point ElementLocation
        {
            get
            {
                var top = GetTop(TargetElement);
                var left = GetLeft(TargetElement);
                return new Point(left, top);
            }
            set
            {
                SetLeft(TargetElement, value.X);
                SetTop(TargetElement, value.Y);
            }
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public MovableCanvas()
        {
            MouseMove += MovableCanvas_MouseMove;
            MouseRightButtonUp += DraggaleCanvas_MouseRightButtonUp;
            MouseRightButtonDown += DraggaleCanvas_MouseRightButtonDown;
            MouseLeave += MovableCanvas_MouseLeave;
        }

        private void MovableCanvas_MouseLeave(object sender, MouseEventArgs e)
        {
            EndMove();
        }

        private void EndMove()
        {
            isDownRight = false;

            if (isMoved)
            {
                isMoved = false;
                OnMoved(new EventArgs<Point>(ElementLocation));
            }
        }

        //実際に移動する
        private void MovableCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDownRight)
            {
                // Moving reports the location before this event's shift is applied.
                OnMoving(new EventArgs<Point>(ElementLocation));
                var nowX = e.GetPosition(null).X;
                var nowY = e.GetPosition(null).Y;
                var moveX = nowX - mousePoint.X;
                // Worked example: the pointer going from (100,50) to (110,45) gives moveX 10 and
                // moveY -5, so Left grows by 10 and Top shrinks by 5.
                var moveY = nowY - mousePoint.Y;
                TargetElement.SetValue(TopProperty, moveY + (double)TargetElement.GetValue(TopProperty)); //Y軸移動
                TargetElement.SetValue(LeftProperty, moveX + (double)TargetElement.GetValue(LeftProperty)); //X軸移動
                mousePoint = e.GetPosition(null); //マウスのポションを取得
                isMoved = true;
            }
        }

        private void DraggaleCanvas_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            EndMove();
        }

        //右クリックを押したとき
        private void DraggaleCanvas_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (IsEnableMoving)
            {
                //OnlyOnControlが有効な場合
                if (IsEnableOnlyOnControl)
                {
                    var source = e.OriginalSource as FrameworkElement;
                    //対象コントロールの親でない場合
                    if (!source.IsParentControl(TargetElement))
                    {
                        //効果を発動しない
                        return;
                    }
                }
                e.Handled = true; //イベントを中断
                isDownRight = true;
                mousePoint = e.GetPosition(null); //マウスカーソルの位置を取得
            }
        }

        /// <summary>
        /// Declared as a plain EventHandler but raised with EventArgs&lt;Point&gt;, so handlers
        /// cast e to read the location.
        /// </summary>
        public event EventHandler Moving;

        protected virtual void OnMoving(EventArgs<Point> e)
        {
            if (Moving != null)
            {
                Moving(this, e);
            }
        }

        public event EventHandler Moved;

        protected virtual void OnMoved(EventArgs<Point> e)
        {
            if (Moved != null)
            {
                Moved(this, e);
            }
        }
    }
}
