// Stand-in for Silverlight 5: UIElement and FrameworkElement (element tree, names, resources,
// Loaded, bindings). Nothing is drawn; sizes are only what is set.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }
    public enum HorizontalAlignment { Left, Center, Right, Stretch }
    public enum VerticalAlignment { Top, Center, Bottom, Stretch }
    public enum FlowDirection { LeftToRight, RightToLeft }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; set; }
    }

    public abstract class UIElement : DependencyObject
    {
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), null);
        public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(UIElement), new PropertyMetadata(1.0));
        public static readonly DependencyProperty IsHitTestVisibleProperty = DependencyProperty.Register("IsHitTestVisible", typeof(bool), typeof(UIElement), new PropertyMetadata(true));
        public static readonly DependencyProperty RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(UIElement), null);
        public static readonly DependencyProperty RenderTransformOriginProperty = DependencyProperty.Register("RenderTransformOrigin", typeof(Point), typeof(UIElement), null);
        public static readonly DependencyProperty ClipProperty = DependencyProperty.Register("Clip", typeof(Geometry), typeof(UIElement), null);
        public static readonly DependencyProperty AllowDropProperty = DependencyProperty.Register("AllowDrop", typeof(bool), typeof(UIElement), null);
        public static readonly DependencyProperty ProjectionProperty = DependencyProperty.Register("Projection", typeof(Projection), typeof(UIElement), null);
        public static readonly DependencyProperty EffectProperty = DependencyProperty.Register("Effect", typeof(Media.Effects.Effect), typeof(UIElement), null);
        public static readonly DependencyProperty CacheModeProperty = DependencyProperty.Register("CacheMode", typeof(CacheMode), typeof(UIElement), null);
        public static readonly DependencyProperty UseLayoutRoundingProperty = DependencyProperty.Register("UseLayoutRounding", typeof(bool), typeof(UIElement), null);

        public Visibility Visibility { get { return (Visibility)GetValue(VisibilityProperty); } set { SetValue(VisibilityProperty, value); } }
        public double Opacity { get { return (double)GetValue(OpacityProperty); } set { SetValue(OpacityProperty, value); } }
        public bool IsHitTestVisible { get { return (bool)GetValue(IsHitTestVisibleProperty); } set { SetValue(IsHitTestVisibleProperty, value); } }
        public Transform RenderTransform { get { return (Transform)GetValue(RenderTransformProperty); } set { SetValue(RenderTransformProperty, value); } }
        public Point RenderTransformOrigin { get { return (Point)GetValue(RenderTransformOriginProperty); } set { SetValue(RenderTransformOriginProperty, value); } }
        public Geometry Clip { get { return (Geometry)GetValue(ClipProperty); } set { SetValue(ClipProperty, value); } }
        public bool AllowDrop { get { return (bool)GetValue(AllowDropProperty); } set { SetValue(AllowDropProperty, value); } }
        public Projection Projection { get { return (Projection)GetValue(ProjectionProperty); } set { SetValue(ProjectionProperty, value); } }
        public Media.Effects.Effect Effect { get { return (Media.Effects.Effect)GetValue(EffectProperty); } set { SetValue(EffectProperty, value); } }
        public CacheMode CacheMode { get { return (CacheMode)GetValue(CacheModeProperty); } set { SetValue(CacheModeProperty, value); } }
        public bool UseLayoutRounding { get { return (bool)GetValue(UseLayoutRoundingProperty); } set { SetValue(UseLayoutRoundingProperty, value); } }

        public Size DesiredSize { get; protected set; }
        public Size RenderSize { get { var f = this as FrameworkElement; return f == null ? new Size() : new Size(f.ActualWidth, f.ActualHeight); } }

        public event MouseButtonEventHandler MouseLeftButtonDown;
        public event MouseButtonEventHandler MouseLeftButtonUp;
        public event MouseButtonEventHandler MouseRightButtonDown;
        public event MouseButtonEventHandler MouseRightButtonUp;
        public event MouseEventHandler MouseEnter;
        public event MouseEventHandler MouseLeave;
        public event MouseEventHandler MouseMove;
        public event MouseWheelEventHandler MouseWheel;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event RoutedEventHandler GotFocus;
        public event RoutedEventHandler LostFocus;
        public event MouseEventHandler LostMouseCapture;
        public event TextCompositionEventHandler TextInput;
        public event DragEventHandler Drop;
        /// <summary>
        /// DragEnter, DragLeave and DragOver are raised nowhere in this class, so their handlers
        /// never run. Silverlight raises them while an item is dragged over the element.
        /// </summary>
        public event DragEventHandler DragEnter;
        public event DragEventHandler DragLeave;
        public event DragEventHandler DragOver;

        /// <summary>
        /// Each Raise method calls only this element's own override and handlers. In Silverlight
        /// the mouse button, move, key and focus events are routed and bubble up through the parent
        /// elements.
        /// </summary>
        internal void RaiseMouseLeftButtonDown(MouseButtonEventArgs e) { OnMouseLeftButtonDown(e); MouseLeftButtonDown?.Invoke(this, e); }
        internal void RaiseMouseLeftButtonUp(MouseButtonEventArgs e) { OnMouseLeftButtonUp(e); MouseLeftButtonUp?.Invoke(this, e); }
        internal void RaiseMouseRightButtonDown(MouseButtonEventArgs e) { OnMouseRightButtonDown(e); MouseRightButtonDown?.Invoke(this, e); }
        internal void RaiseMouseRightButtonUp(MouseButtonEventArgs e) { OnMouseRightButtonUp(e); MouseRightButtonUp?.Invoke(this, e); }
        internal void RaiseMouseEnter(MouseEventArgs e) { OnMouseEnter(e); MouseEnter?.Invoke(this, e); }
        internal void RaiseMouseLeave(MouseEventArgs e) { OnMouseLeave(e); MouseLeave?.Invoke(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { OnMouseMove(e); MouseMove?.Invoke(this, e); }
        internal void RaiseMouseWheel(MouseWheelEventArgs e) { MouseWheel?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { OnKeyDown(e); KeyDown?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { OnKeyUp(e); KeyUp?.Invoke(this, e); }
        internal void RaiseGotFocus(RoutedEventArgs e) { OnGotFocus(e); GotFocus?.Invoke(this, e); }
        internal void RaiseLostFocus(RoutedEventArgs e) { OnLostFocus(e); LostFocus?.Invoke(this, e); }
        internal void RaiseTextInput(TextCompositionEventArgs e) { OnTextInput(e); TextInput?.Invoke(this, e); }
        internal void RaiseDrop(DragEventArgs e) { Drop?.Invoke(this, e); }
        internal void RaiseLostMouseCapture(MouseEventArgs e) { LostMouseCapture?.Invoke(this, e); }

        protected virtual void OnMouseLeftButtonDown(MouseButtonEventArgs e) { }
        protected virtual void OnMouseLeftButtonUp(MouseButtonEventArgs e) { }
        protected virtual void OnMouseRightButtonDown(MouseButtonEventArgs e) { }
        protected virtual void OnMouseRightButtonUp(MouseButtonEventArgs e) { }
        protected virtual void OnMouseEnter(MouseEventArgs e) { }
        protected virtual void OnMouseLeave(MouseEventArgs e) { }
        protected virtual void OnMouseMove(MouseEventArgs e) { }
        protected virtual void OnKeyDown(KeyEventArgs e) { }
        protected virtual void OnKeyUp(KeyEventArgs e) { }
        protected virtual void OnGotFocus(RoutedEventArgs e) { }
        protected virtual void OnLostFocus(RoutedEventArgs e) { }
        protected virtual void OnTextInput(TextCompositionEventArgs e) { }

        /// <summary>
        /// This always reports success. Silverlight returns false when capture cannot be taken,
        /// such as while the left mouse button is not held.
        /// </summary>
        public bool CaptureMouse() { return true; }
        public void ReleaseMouseCapture() { }
        public void UpdateLayout() { }
        public void InvalidateMeasure() { }
        public void InvalidateArrange() { }
        /// <summary>
        /// DesiredSize becomes the available size as given, and MeasureOverride and ArrangeOverride
        /// are never called. Silverlight measures the element, takes its Margin into account and
        /// keeps the result within its Min and Max sizes.
        /// </summary>
        public void Measure(Size availableSize) { DesiredSize = availableSize; }
        public void Arrange(Rect finalRect) { }

        /// <summary>
        /// A new MatrixTransform is returned whatever the two elements are. Silverlight gives the
        /// transform between their coordinate spaces.
        /// </summary>
        public GeneralTransform TransformToVisual(UIElement visual) { return new MatrixTransform(); }
    }

    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

    public class SizeChangedEventArgs : RoutedEventArgs
    {
        public Size NewSize { get; internal set; }
        public Size PreviousSize { get; internal set; }
    }

    public abstract class FrameworkElement : UIElement
    {
        public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("DataContext", typeof(object), typeof(FrameworkElement), null);
        public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(FrameworkElement), new PropertyMetadata(""));
        public static readonly DependencyProperty TagProperty = DependencyProperty.Register("Tag", typeof(object), typeof(FrameworkElement), null);
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN, SizeChangedCallback));
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN, SizeChangedCallback));
        public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register("MinWidth", typeof(double), typeof(FrameworkElement), null);
        public static readonly DependencyProperty MinHeightProperty = DependencyProperty.Register("MinHeight", typeof(double), typeof(FrameworkElement), null);
        public static readonly DependencyProperty MaxWidthProperty = DependencyProperty.Register("MaxWidth", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.PositiveInfinity));
        public static readonly DependencyProperty MaxHeightProperty = DependencyProperty.Register("MaxHeight", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.PositiveInfinity));
        public static readonly DependencyProperty MarginProperty = DependencyProperty.Register("Margin", typeof(Thickness), typeof(FrameworkElement), null);
        public static readonly DependencyProperty HorizontalAlignmentProperty = DependencyProperty.Register("HorizontalAlignment", typeof(HorizontalAlignment), typeof(FrameworkElement), new PropertyMetadata(HorizontalAlignment.Stretch));
        public static readonly DependencyProperty VerticalAlignmentProperty = DependencyProperty.Register("VerticalAlignment", typeof(VerticalAlignment), typeof(FrameworkElement), new PropertyMetadata(VerticalAlignment.Stretch));
        public static readonly DependencyProperty StyleProperty = DependencyProperty.Register("Style", typeof(Style), typeof(FrameworkElement), new PropertyMetadata(null, (d, e) => ((FrameworkElement)d).ApplyStyle(e.NewValue as Style)));
        public static readonly DependencyProperty CursorProperty = DependencyProperty.Register("Cursor", typeof(Cursor), typeof(FrameworkElement), null);
        public static readonly DependencyProperty FlowDirectionProperty = DependencyProperty.Register("FlowDirection", typeof(FlowDirection), typeof(FrameworkElement), null);
        public static readonly DependencyProperty LanguageProperty = DependencyProperty.Register("Language", typeof(XmlLanguage), typeof(FrameworkElement), null);

        static void SizeChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var f = (FrameworkElement)d;
            var old = new Size(f.ActualWidth, f.ActualHeight);
            // ActualWidth and ActualHeight follow Width and Height at once, with NaN giving 0, and
            // SizeChanged fires inside the setter. Silverlight sets them during layout and raises
            // SizeChanged afterwards.
            if (e.Property == WidthProperty) f.ActualWidth = double.IsNaN((double)e.NewValue) ? 0 : (double)e.NewValue;
            else f.ActualHeight = double.IsNaN((double)e.NewValue) ? 0 : (double)e.NewValue;
            f.SizeChanged?.Invoke(f, new SizeChangedEventArgs { OriginalSource = f, PreviousSize = old, NewSize = new Size(f.ActualWidth, f.ActualHeight) });
        }

        ResourceDictionary resources;
        internal Dictionary<string, object> nameScope;
        internal bool isLoaded;

        public object DataContext { get { return GetValue(DataContextProperty); } set { SetValue(DataContextProperty, value); } }
        public string Name { get { return (string)GetValue(NameProperty); } set { SetValue(NameProperty, value); } }
        public object Tag { get { return GetValue(TagProperty); } set { SetValue(TagProperty, value); } }
        public double Width { get { return (double)GetValue(WidthProperty); } set { SetValue(WidthProperty, value); } }
        public double Height { get { return (double)GetValue(HeightProperty); } set { SetValue(HeightProperty, value); } }
        public double MinWidth { get { return (double)GetValue(MinWidthProperty); } set { SetValue(MinWidthProperty, value); } }
        public double MinHeight { get { return (double)GetValue(MinHeightProperty); } set { SetValue(MinHeightProperty, value); } }
        public double MaxWidth { get { return (double)GetValue(MaxWidthProperty); } set { SetValue(MaxWidthProperty, value); } }
        public double MaxHeight { get { return (double)GetValue(MaxHeightProperty); } set { SetValue(MaxHeightProperty, value); } }
        public Thickness Margin { get { return (Thickness)GetValue(MarginProperty); } set { SetValue(MarginProperty, value); } }
        public HorizontalAlignment HorizontalAlignment { get { return (HorizontalAlignment)GetValue(HorizontalAlignmentProperty); } set { SetValue(HorizontalAlignmentProperty, value); } }
        public VerticalAlignment VerticalAlignment { get { return (VerticalAlignment)GetValue(VerticalAlignmentProperty); } set { SetValue(VerticalAlignmentProperty, value); } }
        public Style Style { get { return (Style)GetValue(StyleProperty); } set { SetValue(StyleProperty, value); } }
        public Cursor Cursor { get { return (Cursor)GetValue(CursorProperty); } set { SetValue(CursorProperty, value); } }
        public FlowDirection FlowDirection { get { return (FlowDirection)GetValue(FlowDirectionProperty); } set { SetValue(FlowDirectionProperty, value); } }
        public XmlLanguage Language { get { return (XmlLanguage)GetValue(LanguageProperty); } set { SetValue(LanguageProperty, value); } }
        public double ActualWidth { get; private set; }
        public double ActualHeight { get; private set; }
        public TriggerCollection Triggers { get; } = new TriggerCollection();

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
            set { resources = value; }
        }

        public DependencyObject Parent { get; internal set; }

        public event RoutedEventHandler Loaded;
        public event RoutedEventHandler Unloaded;
        public event SizeChangedEventHandler SizeChanged;
        public event EventHandler LayoutUpdated;
        /// <summary>
        /// BindingValidationError is raised nowhere in this class. Silverlight raises it for
        /// validation errors of bindings that ask to be notified.
        /// </summary>
        public event EventHandler<ValidationErrorEventArgs> BindingValidationError;

        internal override object GetInheritedValue(DependencyProperty dp)
        {
            // Only DataContext is inherited here. In Silverlight, FlowDirection, Language and the
            // font and Foreground properties of controls are inherited as well.
            if (dp != DataContextProperty) return DependencyProperty.UnsetValue;
            for (var p = VisualParent; p != null; p = p.VisualParent)
                if (p.HasLocalValue(dp)) return p.GetValue(dp);
            return DependencyProperty.UnsetValue;
        }

        /// <summary>The logical parent, or the element that hosts this one (a popup, a template owner).</summary>
        internal FrameworkElement VisualParent { get { return (Parent ?? hostParent) as FrameworkElement; } }
        internal DependencyObject hostParent;

        internal override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == DataContextProperty)
                foreach (var c in LogicalChildren.OfType<FrameworkElement>())
                    if (!c.HasLocalValue(DataContextProperty)) c.Changed(DataContextProperty, e.OldValue);
        }

        /// <summary>The children of this element in the tree (panels, content, items).</summary>
        internal virtual IEnumerable<DependencyObject> LogicalChildren { get { yield break; } }

        /// <summary>Makes the element a child of this one; raises Loaded when this one is loaded.</summary>
        internal void AddChild(object child)
        {
            if (child is FrameworkElement f)
            {
                // An element that already has another parent is moved over silently. Silverlight
                // throws when an element that already has a parent is added.
                if (f.Parent is FrameworkElement old && old != this) old.RemoveLogicalChild(f);
                var dcOld = f.HasLocalValue(DataContextProperty) ? null : f.DataContext;
                f.Parent = this;
                if (!f.HasLocalValue(DataContextProperty)) f.Changed(DataContextProperty, dcOld);
                if (isLoaded) f.RaiseLoaded();
            }
        }

        internal virtual void RemoveLogicalChild(FrameworkElement child) { }

        internal void RemoveChild(object child)
        {
            if (child is FrameworkElement f && f.Parent == this)
            {
                var dcOld = f.HasLocalValue(DataContextProperty) ? null : f.DataContext;
                f.Parent = null;
                if (!f.HasLocalValue(DataContextProperty)) f.Changed(DataContextProperty, dcOld);
                f.RaiseUnloaded();
            }
        }

        internal void RaiseLoaded()
        {
            if (isLoaded) return;
            isLoaded = true;
            // Children load first, but a ContentControl shows its content through its template, so that loads after it.
            var children = LogicalChildren.OfType<FrameworkElement>().ToList();
            var templated = this is Controls.ContentControl;
            if (!templated) foreach (var c in children) c.RaiseLoaded();
            OnLoaded();
            Loaded?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
            // LayoutUpdated is raised once here, when the element loads, with the element as
            // sender. Silverlight raises it after every layout pass with a null sender.
            LayoutUpdated?.Invoke(this, EventArgs.Empty);
            if (templated) foreach (var c in children) c.RaiseLoaded();
        }

        internal virtual void OnLoaded() { }

        internal void RaiseUnloaded()
        {
            if (!isLoaded) return;
            isLoaded = false;
            foreach (var c in LogicalChildren.OfType<FrameworkElement>().ToList()) c.RaiseUnloaded();
            Unloaded?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
        }

        /// <summary>
        /// If the name is not found in the name scopes up the parent chain, the whole subtree is
        /// searched by Name. Silverlight looks only in the name scope and returns null otherwise.
        /// </summary>
        public object FindName(string name)
        {
            for (FrameworkElement e = this; e != null; e = e.VisualParent)
                if (e.nameScope != null && e.nameScope.TryGetValue(name, out var found)) return found;
            return FindInTree(this, name);
        }

        static object FindInTree(FrameworkElement e, string name)
        {
            if (e.Name == name) return e;
            foreach (var c in e.LogicalChildren.OfType<FrameworkElement>())
            {
                var r = FindInTree(c, name);
                if (r != null) return r;
            }
            return null;
        }

        /// <summary>Registers a name in this element's name scope (the XAML loader's root).</summary>
        internal void RegisterName(string name, object element)
        {
            (nameScope ?? (nameScope = new Dictionary<string, object>()))[name] = element;
        }

        public BindingExpression SetBinding(DependencyProperty dp, Binding binding)
        {
            var expr = new BindingExpression(this, dp, binding);
            bindings[dp] = expr;
            expr.Activate();
            return expr;
        }

        public BindingExpression GetBindingExpression(DependencyProperty dp)
        {
            return bindings.TryGetValue(dp, out var b) ? b : null;
        }

        void ApplyStyle(Style style)
        {
            if (style == null) return;
            // Setters are written as local values. ReadLocalValue therefore reports them,
            // ClearValue removes them, and a later Style or a null Style leaves them in place.
            // Silverlight keeps style values below local values, and it throws when TargetType
            // does not match, which is not checked here.
            foreach (var setter in style.AllSetters())
                if (setter.Property != null && !HasLocalValue(setter.Property)) SetValue(setter.Property, setter.Value);
        }

        public virtual void OnApplyTemplate() { }

        protected virtual Size MeasureOverride(Size availableSize) { return availableSize; }
        protected virtual Size ArrangeOverride(Size finalSize) { return finalSize; }
    }

    public sealed class ValidationErrorEventArgs : RoutedEventArgs
    {
        public bool Handled { get; set; }
    }

    public sealed class XmlLanguage
    {
        XmlLanguage(string tag) { IetfLanguageTag = tag; }
        public string IetfLanguageTag { get; private set; }
        public static XmlLanguage GetLanguage(string ietfLanguageTag) { return new XmlLanguage(ietfLanguageTag); }
    }

    public class TriggerCollection : List<object> { }
}
