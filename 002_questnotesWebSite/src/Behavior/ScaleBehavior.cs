/*
 * Zooms a FrameworkElement's ScaleTransform with the mouse wheel: each wheel event moves ScaleX
 * and ScaleY together by SpanValue, up on a positive delta and down on a negative one, inside the
 * MinValue to MaxValue range. The four settings are dependency properties so they can be bound in
 * XAML, and the constructor gives the numeric ones defaults of 1, 2 and 0.1. TargetTransform has
 * no default and must be set before the first wheel event arrives.
 */
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Media;
using System.Windows.Input;

namespace questnotesWebSite.Behavior
{
    public class ScaleBehavior : System.Windows.Interactivity.Behavior<FrameworkElement>
    {
        /// <summary>
        /// Registered with no metadata, so the default is null and changes raise no callback.
        /// </summary>
        public static readonly DependencyProperty TargetTransformProperty =
            DependencyProperty.Register("TargetTransform", typeof(ScaleTransform), typeof(ScaleBehavior), null);

        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register("MinValue", typeof(double), typeof(ScaleBehavior), null);

        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register("MaxValue", typeof(double), typeof(ScaleBehavior), null);

        public static readonly DependencyProperty SpanValueProperty =
            DependencyProperty.Register("SpanValue", typeof(double), typeof(ScaleBehavior), null);
    

        public ScaleTransform TargetTransform
        {
            get
            {
                return (ScaleTransform)GetValue(TargetTransformProperty);
            }
            set
            {
                SetValue(TargetTransformProperty, value);
            }
        }

        public double MinValue 
        {
            get
            {
                return (double)GetValue(MinValueProperty);
            }
            set
            {
                SetValue(MinValueProperty, value);
            }
        }

        public double MaxValue
        {
            get
            {
                return (double)GetValue(MaxValueProperty);
            }
            set
            {
                SetValue(MaxValueProperty, value);
            }
        }

        public double SpanValue
        {
            get
            {
                return (double)GetValue(SpanValueProperty);
            }
            set
            {
                SetValue(SpanValueProperty, value);
            }
        }



        /// <summary>
        /// With these defaults the scale moves in steps of 0.1 between 1 and 2.
        /// </summary>
        public ScaleBehavior()
        {
            MinValue = 1;
            MaxValue = 2;
            SpanValue = 0.1;
        }

        protected override void OnAttached()
        {
            if (this.AssociatedObject != null)
            {
                this.AssociatedObject.MouseWheel += new MouseWheelEventHandler(AssociatedObject_MouseWheel);
            }
            base.OnAttached();
        }

        private void AssociatedObject_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A zero delta matches neither branch and changes nothing.
            if (e.Delta > 0)
            {
                // ズームイン
                if (TargetTransform.ScaleX < MaxValue)
                {
                    // The bound is tested before stepping and only on ScaleX, so the scale can
                    // pass the bound by up to one step: with MaxValue 2 and SpanValue 0.1, a
                    // ScaleX of 1.95 becomes 2.05. ScaleY moves in lockstep without its own check.
                    TargetTransform.ScaleX += SpanValue;
                    TargetTransform.ScaleY += SpanValue;

                }
            }
            else if (e.Delta < 0)
            {
                // ズームアウト
                if (TargetTransform.ScaleX > MinValue)
                {
                    TargetTransform.ScaleX -= SpanValue;
                    TargetTransform.ScaleY -= SpanValue;
                }
            }
        }

        protected override void OnDetaching()
        {
            if (this.AssociatedObject != null)
            {
                this.AssociatedObject.MouseWheel -= AssociatedObject_MouseWheel;
            }
            base.OnDetaching();
        }
    }
}
