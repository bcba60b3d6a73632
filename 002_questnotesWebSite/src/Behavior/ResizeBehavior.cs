/*
 * Draws a red frame over an element that sits in a Panel and lets the user drag that frame to
 * change the element's width and height. OnAttached puts the frame into the element's parent panel
 * beside the element, and SetRectangle copies the element's Canvas position, z-order and size onto
 * it. The three mouse handlers form one drag. A press records the start point and size and
 * captures the mouse, each move resizes from the distance dragged and raises SizeChanged, and
 * release ends the capture. OnDetaching unhooks the handlers and takes the frame out of the panel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Behavior
{
    /// <summary>
    /// キャンバス上の要素に枠を表示し、枠をドラッグして要素のサイズを変更するビヘイビア
    /// </summary>
    public class ResizeBehavior : System.Windows.Interactivity.Behavior<FrameworkElement>
    {
        #region Field
        /// <summary>
        /// Frame drawn over the element; null when the element had no Panel parent, and again after
        /// detaching.
        /// </summary>
        private Rectangle rectangle;
        /// <summary>
        /// True only between a press and a release on the frame; mouse moves outside that span are
        /// ignored.
        /// </summary>
        private bool isResizing = false;
        /// <summary>
        /// Pointer position and element size at the press; every move measures from these rather
        /// than from the previous move.
        /// </summary>
        private Point startPoint;
        private Size startSize;
        #endregion

        /// <summary>
        /// サイズが変更されたときに発生します。
        /// </summary>
        public event EventHandler<EventArgs<Size>> SizeChanged;

        protected override void OnAttached()
        {
            // The frame goes into the same panel as the element, so an element with no Panel
            // parent gets no frame and the behavior stays inert.
            var panel = this.AssociatedObject != null ? this.AssociatedObject.Parent as Panel : null;
            if (panel != null)
            {
                this.rectangle = new Rectangle();
                this.rectangle.Stroke = new SolidColorBrush(Colors.Red);
                this.rectangle.StrokeThickness = 4;
                // A transparent fill, unlike no fill, makes the inside of the frame hit-testable,
                // so a press anywhere inside it starts a drag.
                this.rectangle.Fill = new SolidColorBrush(Colors.Transparent);
                this.rectangle.MouseLeftButtonDown += new MouseButtonEventHandler(rectangle_MouseLeftButtonDown);
                this.rectangle.MouseMove += new MouseEventHandler(rectangle_MouseMove);
                this.rectangle.MouseLeftButtonUp += new MouseButtonEventHandler(rectangle_MouseLeftButtonUp);
                panel.Children.Add(this.rectangle);
                this.SetRectangle();
            }
            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            if (this.rectangle != null)
            {
                this.rectangle.MouseLeftButtonDown -= new MouseButtonEventHandler(rectangle_MouseLeftButtonDown);
                this.rectangle.MouseMove -= new MouseEventHandler(rectangle_MouseMove);
                this.rectangle.MouseLeftButtonUp -= new MouseButtonEventHandler(rectangle_MouseLeftButtonUp);
                var panel = this.rectangle.Parent as Panel;
                if (panel != null)
                {
                    panel.Children.Remove(this.rectangle);
                }
                this.rectangle = null;
            }
            base.OnDetaching();
        }

        /// <summary>
        /// 枠を要素の位置とサイズに合わせます。
        /// </summary>
        public void SetRectangle()
        {
            if (this.rectangle == null || this.AssociatedObject == null)
            {
                return;
            }
            // The Canvas attached values only place the frame when the panel is a Canvas; a
            // z-index one above the element keeps the frame on top so it gets the mouse first.
            Canvas.SetLeft(this.rectangle, Canvas.GetLeft(this.AssociatedObject));
            Canvas.SetTop(this.rectangle, Canvas.GetTop(this.AssociatedObject));
            Canvas.SetZIndex(this.rectangle, Canvas.GetZIndex(this.AssociatedObject) + 1);
            this.rectangle.Width = this.AssociatedObject.Width;
            this.rectangle.Height = this.AssociatedObject.Height;
        }

        void rectangle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.isResizing = true;
            // Both the start point and later points come from GetPosition(null), one coordinate
            // space, so only their difference matters.
            this.startPoint = e.GetPosition(null);
            this.startSize = new Size(this.AssociatedObject.Width, this.AssociatedObject.Height);
            // Capture keeps MouseMove and the button-up arriving even when the pointer leaves the
            // frame mid-drag.
            this.rectangle.CaptureMouse();
            // Marked handled so the press does not bubble on to the panel.
            e.Handled = true;
        }

        void rectangle_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isResizing)
            {
                // Example: start width 100 at X 50; a pointer at X 80 gives 100 + 80 - 50 = 130,
                // while a pointer at X -100 gives -50, which Math.Max clamps to 0.
                var point = e.GetPosition(null);
                // ドラッグした分だけ幅と高さを変える。
                var size = new Size(Math.Max(0, this.startSize.Width + point.X - this.startPoint.X),
                                    Math.Max(0, this.startSize.Height + point.Y - this.startPoint.Y));
                this.AssociatedObject.Width = size.Width;
                this.AssociatedObject.Height = size.Height;
                // The frame is re-fitted after each change so it keeps matching the element during
                // the drag.
                this.SetRectangle();
                // Raised on every move with the clamped size, not once at release.
                if (this.SizeChanged != null)
                {
                    this.SizeChanged(this, new EventArgs<Size>(size));
                }
            }
        }

        void rectangle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.isResizing = false;
            this.rectangle.ReleaseMouseCapture();
        }
    }
}
