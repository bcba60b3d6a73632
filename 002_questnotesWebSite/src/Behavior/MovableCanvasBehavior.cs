/*
 * Lets the user drag a target element across a canvas with the right mouse button. A right press
 * on the canvas arms the drag and records the pointer position. Each mouse move while armed shifts
 * TargetElement's Canvas.Left and Canvas.Top by the pointer delta and raises Moving. Releasing the
 * button or leaving the canvas ends the drag and raises Moved once, if anything moved. The three
 * private fields carry the drag state between these handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Extend;
using questnotesWebSite.Utility;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace questnotesWebSite.Behavior
{
    /// <summary>
    /// 右ドラッグで要素を移動させるキャンバス用ビヘイビア
    /// </summary>
    public class MovableCanvasBehavior : System.Windows.Interactivity.Behavior<Canvas>
    {
        #region Static

        /// <summary>
        /// When true, a right press only starts a drag if the pressed element passes the
        /// IsParentControl check against TargetElement.
        /// </summary>
        public static readonly DependencyProperty IsEnableOnlyOnControlProperty =
            DependencyProperty.Register("IsEnableOnlyOnControl",
            typeof(bool), typeof(MovableCanvasBehavior), null);

        public static readonly DependencyProperty IsEnableMovingProperty =
            DependencyProperty.Register("IsEnableMoving",
            typeof(bool), typeof(MovableCanvasBehavior), null);

        public static readonly DependencyProperty TargetElementProperty =
            DependencyProperty.Register("TargetElement",
            typeof(FrameworkElement), typeof(MovableCanvasBehavior), null);

        #endregion

        #region Field
        /// <summary>
        /// Pointer position from the last press or move, taken with GetPosition(null) so it is
        /// relative to the root rather than the canvas, used as the base for the next delta.
        /// </summary>
        private Point mousePoint;
        /// <summary>
        /// Set by the first move of a drag so that EndMove raises Moved only when the element
        /// actually changed position.
        /// </summary>
        private bool isMoved = false;
        /// <summary>
        /// True from a right press that passed the checks until the release or leave that ends the
        /// drag.
        /// </summary>
        private bool isDownRight = false;
        #endregion

        public MovableCanvasBehavior()
        {
            // A DependencyProperty registered with null metadata defaults to false, so moving is
            // switched on here.
            this.IsEnableMoving = true;
        }

        public bool IsEnableOnlyOnControl
        {
            get { return (bool)GetValue(IsEnableOnlyOnControlProperty); }
            set { this.SetValue(IsEnableOnlyOnControlProperty, value); }
        }

        public bool IsEnableMoving
        {
            get { return (bool)GetValue(IsEnableMovingProperty); }
            set { this.SetValue(IsEnableMovingProperty, value); }
        }

        public FrameworkElement TargetElement
        {
            get { return (FrameworkElement)GetValue(TargetElementProperty); }
            set { this.SetValue(TargetElementProperty, value); }
        }

        /// <summary>
        /// Reads and writes TargetElement's position through the Canvas attached properties as
        /// (Left, Top); this is the value passed with Moving and Moved.
        /// </summary>
        public Point ElementLocation
        {
            get
            {
                var top = Canvas.GetTop(this.TargetElement);
                var left = Canvas.GetLeft(this.TargetElement);

                return new Point(left, top);
            }
            set
            {
                Canvas.SetLeft(this.TargetElement, value.X);
                Canvas.SetTop(this.TargetElement, value.Y);
            }
        }

        #region Behavior<Canvas> メンバ

        protected override void OnAttached()
        {
            if (this.AssociatedObject != null)
            {
                this.AssociatedObject.MouseMove += new MouseEventHandler(MovableCanvas_MouseMove);
                this.AssociatedObject.MouseRightButtonUp += new MouseButtonEventHandler(DraggaleCanvas_MouseRightButtonUp);
                this.AssociatedObject.MouseRightButtonDown += new MouseButtonEventHandler(DraggaleCanvas_MouseRightButtonDown);
                this.AssociatedObject.MouseLeave += new MouseEventHandler(MovableCanvas_MouseLeave);
            }

            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            if (this.AssociatedObject != null)
            {
                // Removing freshly created delegates works because delegates with the same target
                // and method compare equal.
                this.AssociatedObject.MouseMove -= new MouseEventHandler(MovableCanvas_MouseMove);
                this.AssociatedObject.MouseRightButtonUp -= new MouseButtonEventHandler(DraggaleCanvas_MouseRightButtonUp);
                this.AssociatedObject.MouseRightButtonDown -= new MouseButtonEventHandler(DraggaleCanvas_MouseRightButtonDown);
                this.AssociatedObject.MouseLeave -= new MouseEventHandler(MovableCanvas_MouseLeave);
            }

            base.OnDetaching();
        }

        #endregion


        void MovableCanvas_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the canvas ends the drag, so a move back in does not resume it without a new
            // right press.
            this.EndMove();
        }

        /// <summary>
        /// 移動終了処理
        /// </summary>
        private void EndMove()
        {
            this.isDownRight = false;

            if (isMoved)
            {
                isMoved = false;
                this.OnMoved(new EventArgs<Point>(this.ElementLocation));
            }

        }

        /// <summary>
        /// マウス移動時処理
        /// </summary>
        private void MovableCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isDownRight)
            {
                // Raised before the shift, so handlers see the location the element had at the
                // previous step.
                this.OnMoving(new EventArgs<Point>(this.ElementLocation));

                // Example: last point (100,50) and pointer now at (110,45) give diffX 10 and diffY
                // -5, so Left 20 and Top 40 become 30 and 35.
                var diffX = e.GetPosition(null).X - this.mousePoint.X;
                var diffY = e.GetPosition(null).Y - this.mousePoint.Y;

                this.TargetElement.SetValue(Canvas.TopProperty, diffY + (double)this.TargetElement.GetValue(Canvas.TopProperty));
                this.TargetElement.SetValue(Canvas.LeftProperty, diffX + (double)this.TargetElement.GetValue(Canvas.LeftProperty));

                // Rebasing on the new pointer keeps each delta incremental, so the same movement
                // is not added twice.
                this.mousePoint = e.GetPosition(null);

                this.isMoved = true;
            }
        }

        private void DraggaleCanvas_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.EndMove();
        }

        private void DraggaleCanvas_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (IsEnableMoving)
            {
                // コントロール以外での移動を不可にする
                if (this.IsEnableOnlyOnControl)
                {
                    var element = e.OriginalSource as FrameworkElement;

                    // A press whose original source fails IsParentControl for TargetElement stays
                    // unhandled and starts no drag.
                    if (!element.IsParentControl(this.TargetElement))
                    {
                        return;
                    }
                }

                // Marking the press handled stops the routed event from reaching elements further
                // up the tree.
                e.Handled = true;
                this.isDownRight = true;
                this.mousePoint = e.GetPosition(null);
            }

        }

        #region events

        /// <summary>
        /// 移動中
        /// </summary>
        public event EventHandler Moving;

        /// <summary>
        /// 移動中イベント発火
        /// </summary>
        protected virtual void OnMoving(EventArgs<Point> e)
        {
            // Both events are declared as EventHandler, so subscribers receive the
            // EventArgs<Point> as plain EventArgs and must cast it to read the location.
            if (this.Moving != null)
            {
                this.Moving(this, e);
            }
        }

        /// <summary>
        /// 移動完了
        /// </summary>
        public event EventHandler Moved;

        /// <summary>
        /// 移動完了イベント発火
        /// </summary>
        protected virtual void OnMoved(EventArgs<Point> e)
        {
            if (this.Moved != null)
            {
                this.Moved(this, e);
            }
        }

        #endregion
    }
}
