// Stand-in for Silverlight 5: storyboards and animations. Nothing is drawn over time: Begin sets
// each animation's final value on its target and raises Completed through the dispatcher.
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Markup;

namespace System.Windows.Media.Animation
{
    public enum EasingMode { EaseOut, EaseIn, EaseInOut }
    public enum FillBehavior { HoldEnd, Stop }

    public interface IEasingFunction { double Ease(double normalizedTime); }

    public abstract class EasingFunctionBase : DependencyObject, IEasingFunction
    {
        public EasingMode EasingMode { get; set; }
        public double Ease(double normalizedTime)
        {
            switch (EasingMode)
            {
                case EasingMode.EaseIn: return EaseInCore(normalizedTime);
                case EasingMode.EaseOut: return 1 - EaseInCore(1 - normalizedTime);
                default: return normalizedTime < 0.5 ? EaseInCore(normalizedTime * 2) / 2 : (1 - EaseInCore((1 - normalizedTime) * 2)) / 2 + 0.5;
            }
        }
        protected abstract double EaseInCore(double normalizedTime);
    }

    public sealed class BackEase : EasingFunctionBase
    {
        public double Amplitude { get; set; } = 1;
        protected override double EaseInCore(double t) { return Math.Pow(t, 3) - t * Amplitude * Math.Sin(Math.PI * t); }
    }

    public sealed class BounceEase : EasingFunctionBase
    {
        public int Bounces { get; set; } = 3;
        public double Bounciness { get; set; } = 2;
        /// <summary>
        /// This curve ignores Bounciness, unlike Silverlight, where it sets how much each bounce
        /// shrinks.
        /// </summary>
        protected override double EaseInCore(double t) { return t * t * Math.Abs(Math.Cos(Math.PI * Bounces * t)); }
    }

    public sealed class CircleEase : EasingFunctionBase
    {
        protected override double EaseInCore(double t) { return 1 - Math.Sqrt(1 - t * t); }
    }

    public sealed class PowerEase : EasingFunctionBase
    {
        public double Power { get; set; } = 2;
        protected override double EaseInCore(double t) { return Math.Pow(t, Power); }
    }

    public sealed class SineEase : EasingFunctionBase
    {
        protected override double EaseInCore(double t) { return 1 - Math.Sin(Math.PI * 0.5 * (1 - t)); }
    }

    public struct RepeatBehavior
    {
        public RepeatBehavior(double count) { Count = count; }
        public double Count { get; private set; }
        public static RepeatBehavior Forever { get { return new RepeatBehavior(double.PositiveInfinity); } }
        /// <summary>
        /// Only "Forever" or a count such as "2x" parses here; Silverlight also accepts a time
        /// span.
        /// </summary>
        public static RepeatBehavior Parse(string s) { return s == "Forever" ? Forever : new RepeatBehavior(double.Parse(s.TrimEnd('x'), Globalization.CultureInfo.InvariantCulture)); }
    }

    public abstract class Timeline : DependencyObject
    {
        internal DependencyObject target;
        internal string targetName;
        internal PropertyPath targetProperty;

        public Duration Duration { get; set; }
        public TimeSpan? BeginTime { get; set; } = TimeSpan.Zero;
        public bool AutoReverse { get; set; }
        public RepeatBehavior RepeatBehavior { get; set; } = new RepeatBehavior(1);
        public FillBehavior FillBehavior { get; set; }
        public double SpeedRatio { get; set; } = 1;
        public event EventHandler Completed;

        internal void RaiseCompleted() { Completed?.Invoke(this, EventArgs.Empty); }

        /// <summary>The value the animation holds at its end, or UnsetValue.</summary>
        internal virtual object FinalValue(object current) { return DependencyProperty.UnsetValue; }
    }

    public sealed class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }
        public double? By { get; set; }
        public IEasingFunction EasingFunction { get; set; }

        internal override object FinalValue(object current)
        {
            if (To.HasValue) return To.Value;
            if (By.HasValue) return (From ?? (current is double d ? d : 0)) + By.Value;
            return From.HasValue ? (object)From.Value : DependencyProperty.UnsetValue;
        }
    }

    public sealed class TimelineCollection : PresentationFrameworkCollection<Timeline> { }

    [ContentProperty("Children")]
    public sealed class Storyboard : Timeline
    {
        public TimelineCollection Children { get; } = new TimelineCollection();
        public static readonly DependencyProperty TargetNameProperty = DependencyProperty.RegisterAttached("TargetName", typeof(string), typeof(Storyboard), null);
        public static readonly DependencyProperty TargetPropertyProperty = DependencyProperty.RegisterAttached("TargetProperty", typeof(PropertyPath), typeof(Storyboard), null);

        public static void SetTarget(Timeline timeline, DependencyObject target) { timeline.target = target; }
        public static void SetTargetName(Timeline element, string name) { element.targetName = name; }
        public static string GetTargetName(Timeline element) { return element.targetName; }
        public static void SetTargetProperty(Timeline element, PropertyPath path) { element.targetProperty = path; }
        public static PropertyPath GetTargetProperty(Timeline element) { return element.targetProperty; }

        /// <summary>Owner of the storyboard's names (the element whose resources hold it).</summary>
        internal FrameworkElement owner;

        /// <summary>
        /// Begin applies only each animation's end value, so Duration, BeginTime, SpeedRatio,
        /// AutoReverse and easing have no effect; with FillBehavior Stop the value stays, whereas
        /// Silverlight reverts it.
        /// </summary>
        public void Begin()
        {
            foreach (var child in Children)
            {
                var target = child.target ?? (child.targetName != null ? FindNamed(child.targetName) : null);
                // A child whose target or property cannot be found is skipped here, whereas
                // Silverlight throws when Begin cannot resolve a target.
                if (target == null || child.targetProperty == null) continue;
                if (child.targetProperty.Property != null && target is DependencyObject d)
                {
                    // A property given as such, attached ones included: "(Canvas.Left)".
                    var value = child.FinalValue(d.GetValue(child.targetProperty.Property));
                    if (value != DependencyProperty.UnsetValue) d.SetValue(child.targetProperty.Property, XamlValueConverter.Convert(value, child.targetProperty.Property.PropertyType));
                }
                else Apply(target, child.targetProperty.Path, child);
            }
            Threading.Dispatcher.Current.BeginInvoke(() =>
            {
                foreach (var child in Children) child.RaiseCompleted();
                if (!double.IsPositiveInfinity(RepeatBehavior.Count)) RaiseCompleted();
            });
        }

        object FindNamed(string name)
        {
            var root = owner ?? (Application.Current?.RootVisual as FrameworkElement);
            return root?.FindName(name) as DependencyObject;
        }

        static void Apply(object target, string path, Timeline animation)
        {
            // "(UIElement.Opacity)", "Opacity" or "(UIElement.RenderTransform).(ScaleTransform.ScaleX)"
            var parts = path.Split(new[] { ").(" }, StringSplitOptions.None);
            for (int i = 0; i < parts.Length && target != null; i++)
            {
                var name = parts[i].Trim('(', ')');
                name = name.Substring(name.LastIndexOf('.') + 1);
                var p = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (p == null) return;
                if (i < parts.Length - 1) { target = p.GetValue(target); continue; }
                var value = animation.FinalValue(p.GetValue(target));
                if (value != DependencyProperty.UnsetValue && p.CanWrite) p.SetValue(target, XamlValueConverter.Convert(value, p.PropertyType));
            }
        }

        /// <summary>
        /// These bodies are empty, so a storyboard cannot be stopped, paused or sought, and
        /// GetCurrentState always reports Stopped, whereas Silverlight reports Active while it
        /// runs.
        /// </summary>
        public void Stop() { }
        public void Pause() { }
        public void Resume() { }
        public void Seek(TimeSpan offset) { }
        public void SkipToFill() { }
        public ClockState GetCurrentState() { return ClockState.Stopped; }
    }

    public enum ClockState { Active, Filling, Stopped }
}
