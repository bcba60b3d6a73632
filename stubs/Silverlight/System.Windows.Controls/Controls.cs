// Stand-in for Silverlight 5: the base controls and panels (state and events, no drawing).
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Controls
{
    /// <summary>
    /// Mimics Silverlight's base controls as dependency-property state and events only. Content and
    /// panel children are tracked as logical children, but nothing is measured, templated or drawn.
    /// Values that Silverlight derives from layout, such as actual sizes and character bounds, are
    /// therefore not computed here.
    /// </summary>
    public enum Orientation { Vertical, Horizontal }
    public enum ScrollBarVisibility { Disabled, Auto, Hidden, Visible }
    public enum SelectionMode { Single, Multiple, Extended }
    public enum ClickMode { Release, Press, Hover }
    public enum Dock { Left, Top, Right, Bottom }

    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class TextChangedEventArgs : RoutedEventArgs { }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems) { RemovedItems = removedItems; AddedItems = addedItems; }
        public IList AddedItems { get; private set; }
        public IList RemovedItems { get; private set; }
    }

    public class Control : FrameworkElement
    {
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register("IsEnabled", typeof(bool), typeof(Control), new PropertyMetadata(true, (d, e) => ((Control)d).IsEnabledChanged?.Invoke(d, e)));
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(Control), null);
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Control), null);
        public static readonly DependencyProperty BorderBrushProperty = DependencyProperty.Register("BorderBrush", typeof(Brush), typeof(Control), null);
        public static readonly DependencyProperty BorderThicknessProperty = DependencyProperty.Register("BorderThickness", typeof(Thickness), typeof(Control), null);
        public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register("Padding", typeof(Thickness), typeof(Control), null);
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register("FontSize", typeof(double), typeof(Control), new PropertyMetadata(11.0));
        public static readonly DependencyProperty FontFamilyProperty = DependencyProperty.Register("FontFamily", typeof(FontFamily), typeof(Control), null);
        public static readonly DependencyProperty FontWeightProperty = DependencyProperty.Register("FontWeight", typeof(FontWeight), typeof(Control), null);
        public static readonly DependencyProperty FontStyleProperty = DependencyProperty.Register("FontStyle", typeof(FontStyle), typeof(Control), null);
        public static readonly DependencyProperty TemplateProperty = DependencyProperty.Register("Template", typeof(ControlTemplate), typeof(Control), null);
        public static readonly DependencyProperty IsTabStopProperty = DependencyProperty.Register("IsTabStop", typeof(bool), typeof(Control), new PropertyMetadata(true));
        public static readonly DependencyProperty TabIndexProperty = DependencyProperty.Register("TabIndex", typeof(int), typeof(Control), new PropertyMetadata(int.MaxValue));
        public static readonly DependencyProperty HorizontalContentAlignmentProperty = DependencyProperty.Register("HorizontalContentAlignment", typeof(HorizontalAlignment), typeof(Control), null);
        public static readonly DependencyProperty VerticalContentAlignmentProperty = DependencyProperty.Register("VerticalContentAlignment", typeof(VerticalAlignment), typeof(Control), null);

        public bool IsEnabled { get { return (bool)GetValue(IsEnabledProperty); } set { SetValue(IsEnabledProperty, value); } }
        public Brush Foreground { get { return (Brush)GetValue(ForegroundProperty); } set { SetValue(ForegroundProperty, value); } }
        public Brush Background { get { return (Brush)GetValue(BackgroundProperty); } set { SetValue(BackgroundProperty, value); } }
        public Brush BorderBrush { get { return (Brush)GetValue(BorderBrushProperty); } set { SetValue(BorderBrushProperty, value); } }
        public Thickness BorderThickness { get { return (Thickness)GetValue(BorderThicknessProperty); } set { SetValue(BorderThicknessProperty, value); } }
        public Thickness Padding { get { return (Thickness)GetValue(PaddingProperty); } set { SetValue(PaddingProperty, value); } }
        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
        public FontFamily FontFamily { get { return (FontFamily)GetValue(FontFamilyProperty); } set { SetValue(FontFamilyProperty, value); } }
        public FontWeight FontWeight { get { return (FontWeight)GetValue(FontWeightProperty); } set { SetValue(FontWeightProperty, value); } }
        public FontStyle FontStyle { get { return (FontStyle)GetValue(FontStyleProperty); } set { SetValue(FontStyleProperty, value); } }
        public ControlTemplate Template { get { return (ControlTemplate)GetValue(TemplateProperty); } set { SetValue(TemplateProperty, value); } }
        public bool IsTabStop { get { return (bool)GetValue(IsTabStopProperty); } set { SetValue(IsTabStopProperty, value); } }
        public int TabIndex { get { return (int)GetValue(TabIndexProperty); } set { SetValue(TabIndexProperty, value); } }
        public HorizontalAlignment HorizontalContentAlignment { get { return (HorizontalAlignment)GetValue(HorizontalContentAlignmentProperty); } set { SetValue(HorizontalContentAlignmentProperty, value); } }
        public VerticalAlignment VerticalContentAlignment { get { return (VerticalAlignment)GetValue(VerticalContentAlignmentProperty); } set { SetValue(VerticalContentAlignmentProperty, value); } }

        protected object DefaultStyleKey { get; set; }

        public event DependencyPropertyChangedEventHandler IsEnabledChanged;

        /// <summary>Gives the element focus: the previous one loses it.</summary>
        public bool Focus()
        {
            // Only IsEnabled is checked. Silverlight also returns false for a control that is not
            // a tab stop, not visible or not in the live visual tree.
            if (!IsEnabled) return false;
            FocusManager.SetFocus(this);
            return true;
        }

        /// <summary>
        /// Always calls OnApplyTemplate and returns true. Silverlight returns false without calling
        /// it when there is no template or the template was already applied.
        /// </summary>
        public bool ApplyTemplate() { OnApplyTemplate(); return true; }

        /// <summary>No templates are expanded here, so no template part is found.</summary>
        protected DependencyObject GetTemplateChild(string childName) { return null; }

        internal override void OnLoaded() { base.OnLoaded(); OnApplyTemplate(); }
    }

    [ContentProperty("Content")]
    public class ContentControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentControl), new PropertyMetadata(null, (d, e) => ((ContentControl)d).ContentChanged(e.OldValue, e.NewValue)));
        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(ContentControl), new PropertyMetadata(null, (d, e) => ((ContentControl)d).presenter.Show(((ContentControl)d).Content, (DataTemplate)e.NewValue)));

        readonly TemplatedContent presenter;
        public ContentControl() { presenter = new TemplatedContent(this); }

        public object Content { get { return GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        public DataTemplate ContentTemplate { get { return (DataTemplate)GetValue(ContentTemplateProperty); } set { SetValue(ContentTemplateProperty, value); } }

        void ContentChanged(object oldContent, object newContent)
        {
            RemoveChild(oldContent);
            presenter.Show(newContent, ContentTemplate);
            OnContentChanged(oldContent, newContent);
        }

        protected virtual void OnContentChanged(object oldContent, object newContent) { }

        internal override IEnumerable<DependencyObject> LogicalChildren { get { var c = presenter.Child; if (c != null) yield return c; } }
        internal override void RemoveLogicalChild(FrameworkElement child) { if (Content == child) Content = null; }
    }

    /// <summary>Shows content: an element itself, or data through its template (the template's tree gets the data as DataContext).</summary>
    internal sealed class TemplatedContent
    {
        readonly FrameworkElement owner;
        internal DependencyObject Child { get; private set; }
        internal TemplatedContent(FrameworkElement owner) { this.owner = owner; }

        internal void Show(object content, DataTemplate template)
        {
            if (Child != null && Child != content) owner.RemoveChild(Child);
            Child = null;
            if (content is UIElement u) Child = u;
            else if (content != null && template != null)
            {
                var tree = template.LoadContent() as FrameworkElement;
                if (tree != null) { tree.DataContext = content; Child = tree; }
            }
            if (Child != null) owner.AddChild(Child);
        }
    }

    [ContentProperty("Content")]
    public class ContentPresenter : FrameworkElement
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentPresenter), new PropertyMetadata(null, (d, e) => ((ContentPresenter)d).presenter.Show(e.NewValue, ((ContentPresenter)d).ContentTemplate)));
        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(ContentPresenter), new PropertyMetadata(null, (d, e) => ((ContentPresenter)d).presenter.Show(((ContentPresenter)d).Content, (DataTemplate)e.NewValue)));
        readonly TemplatedContent presenter;
        public ContentPresenter() { presenter = new TemplatedContent(this); }
        public object Content { get { return GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        public DataTemplate ContentTemplate { get { return (DataTemplate)GetValue(ContentTemplateProperty); } set { SetValue(ContentTemplateProperty, value); } }
        internal override IEnumerable<DependencyObject> LogicalChildren { get { var c = presenter.Child; if (c != null) yield return c; } }
    }

    [ContentProperty("Content")]
    public class UserControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(UIElement), typeof(UserControl), new PropertyMetadata(null, (d, e) => { var u = (UserControl)d; u.RemoveChild(e.OldValue); u.AddChild(e.NewValue); }));
        public UIElement Content { get { return (UIElement)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        internal override IEnumerable<DependencyObject> LogicalChildren { get { if (Content != null) yield return Content; } }
        internal override void RemoveLogicalChild(FrameworkElement child) { if (Content == child) Content = null; }
    }

    public sealed class UIElementCollection : PresentationFrameworkCollection<UIElement> { }

    [ContentProperty("Children")]
    public abstract class Panel : FrameworkElement
    {
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Panel), null);
        public Brush Background { get { return (Brush)GetValue(BackgroundProperty); } set { SetValue(BackgroundProperty, value); } }

        protected Panel()
        {
            Children = new UIElementCollection();
            Children.added = AddChild;
            Children.removed = RemoveChild;
        }

        public UIElementCollection Children { get; private set; }
        internal override IEnumerable<DependencyObject> LogicalChildren { get { return Children.ToList(); } }
        internal override void RemoveLogicalChild(FrameworkElement child) { Children.Remove(child); }
    }

    public class StackPanel : Panel
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(StackPanel), null);
        public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
    }

    public class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = DependencyProperty.RegisterAttached("Left", typeof(double), typeof(Canvas), null);
        public static readonly DependencyProperty TopProperty = DependencyProperty.RegisterAttached("Top", typeof(double), typeof(Canvas), null);
        public static readonly DependencyProperty ZIndexProperty = DependencyProperty.RegisterAttached("ZIndex", typeof(int), typeof(Canvas), null);
        public static double GetLeft(UIElement element) { return (double)element.GetValue(LeftProperty); }
        public static void SetLeft(UIElement element, double length) { element.SetValue(LeftProperty, length); }
        public static double GetTop(UIElement element) { return (double)element.GetValue(TopProperty); }
        public static void SetTop(UIElement element, double length) { element.SetValue(TopProperty, length); }
        public static int GetZIndex(UIElement element) { return (int)element.GetValue(ZIndexProperty); }
        public static void SetZIndex(UIElement element, int value) { element.SetValue(ZIndexProperty, value); }
    }

    public sealed class RowDefinition : DependencyObject
    {
        public GridLength Height { get; set; } = new GridLength(1, GridUnitType.Star);
        public double MinHeight { get; set; }
        public double MaxHeight { get; set; } = double.PositiveInfinity;
        /// <summary>
        /// ActualHeight is not measured here: an absolute Height gives its own value, and a Star or
        /// Auto height gives 0. Silverlight reports the height found by layout.
        /// </summary>
        public double ActualHeight { get { return Height.IsAbsolute ? Height.Value : 0; } }
    }

    public sealed class ColumnDefinition : DependencyObject
    {
        public GridLength Width { get; set; } = new GridLength(1, GridUnitType.Star);
        public double MinWidth { get; set; }
        public double MaxWidth { get; set; } = double.PositiveInfinity;
        /// <summary>
        /// As with ActualHeight, only an absolute Width gives a nonzero value; Silverlight reports
        /// the width found by layout.
        /// </summary>
        public double ActualWidth { get { return Width.IsAbsolute ? Width.Value : 0; } }
    }

    public sealed class RowDefinitionCollection : PresentationFrameworkCollection<RowDefinition> { }
    public sealed class ColumnDefinitionCollection : PresentationFrameworkCollection<ColumnDefinition> { }

    public class Grid : Panel
    {
        public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached("Row", typeof(int), typeof(Grid), null);
        public static readonly DependencyProperty ColumnProperty = DependencyProperty.RegisterAttached("Column", typeof(int), typeof(Grid), null);
        public static readonly DependencyProperty RowSpanProperty = DependencyProperty.RegisterAttached("RowSpan", typeof(int), typeof(Grid), new PropertyMetadata(1));
        public static readonly DependencyProperty ColumnSpanProperty = DependencyProperty.RegisterAttached("ColumnSpan", typeof(int), typeof(Grid), new PropertyMetadata(1));
        public RowDefinitionCollection RowDefinitions { get; } = new RowDefinitionCollection();
        public ColumnDefinitionCollection ColumnDefinitions { get; } = new ColumnDefinitionCollection();
        public bool ShowGridLines { get; set; }
        public static int GetRow(FrameworkElement element) { return (int)element.GetValue(RowProperty); }
        public static void SetRow(FrameworkElement element, int value) { element.SetValue(RowProperty, value); }
        public static int GetColumn(FrameworkElement element) { return (int)element.GetValue(ColumnProperty); }
        public static void SetColumn(FrameworkElement element, int value) { element.SetValue(ColumnProperty, value); }
        public static int GetRowSpan(FrameworkElement element) { return (int)element.GetValue(RowSpanProperty); }
        public static void SetRowSpan(FrameworkElement element, int value) { element.SetValue(RowSpanProperty, value); }
        public static int GetColumnSpan(FrameworkElement element) { return (int)element.GetValue(ColumnSpanProperty); }
        public static void SetColumnSpan(FrameworkElement element, int value) { element.SetValue(ColumnSpanProperty, value); }
    }

    [ContentProperty("Child")]
    public class Border : FrameworkElement
    {
        public static readonly DependencyProperty ChildProperty = DependencyProperty.Register("Child", typeof(UIElement), typeof(Border), new PropertyMetadata(null, (d, e) => { var b = (Border)d; b.RemoveChild(e.OldValue); b.AddChild(e.NewValue); }));
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Border), null);
        public static readonly DependencyProperty BorderBrushProperty = DependencyProperty.Register("BorderBrush", typeof(Brush), typeof(Border), null);
        public static readonly DependencyProperty BorderThicknessProperty = DependencyProperty.Register("BorderThickness", typeof(Thickness), typeof(Border), null);
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(Border), null);
        public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register("Padding", typeof(Thickness), typeof(Border), null);
        public UIElement Child { get { return (UIElement)GetValue(ChildProperty); } set { SetValue(ChildProperty, value); } }
        public Brush Background { get { return (Brush)GetValue(BackgroundProperty); } set { SetValue(BackgroundProperty, value); } }
        public Brush BorderBrush { get { return (Brush)GetValue(BorderBrushProperty); } set { SetValue(BorderBrushProperty, value); } }
        public Thickness BorderThickness { get { return (Thickness)GetValue(BorderThicknessProperty); } set { SetValue(BorderThicknessProperty, value); } }
        public CornerRadius CornerRadius { get { return (CornerRadius)GetValue(CornerRadiusProperty); } set { SetValue(CornerRadiusProperty, value); } }
        public Thickness Padding { get { return (Thickness)GetValue(PaddingProperty); } set { SetValue(PaddingProperty, value); } }
        internal override IEnumerable<DependencyObject> LogicalChildren { get { if (Child != null) yield return Child; } }
        internal override void RemoveLogicalChild(FrameworkElement child) { if (Child == child) Child = null; }
    }

    [ContentProperty("Text")]
    public sealed class TextBlock : FrameworkElement
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBlock), new PropertyMetadata(""));
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(TextBlock), null);
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register("FontSize", typeof(double), typeof(TextBlock), new PropertyMetadata(11.0));
        public static readonly DependencyProperty FontWeightProperty = DependencyProperty.Register("FontWeight", typeof(FontWeight), typeof(TextBlock), null);
        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(TextBlock), new PropertyMetadata(TextWrapping.NoWrap));
        public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(TextBlock), new PropertyMetadata(TextAlignment.Left));
        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value ?? ""); } }
        public Brush Foreground { get { return (Brush)GetValue(ForegroundProperty); } set { SetValue(ForegroundProperty, value); } }
        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
        public FontWeight FontWeight { get { return (FontWeight)GetValue(FontWeightProperty); } set { SetValue(FontWeightProperty, value); } }
        /// <summary>
        /// FontFamily, FontStyle, Padding and LineHeight are plain properties here, not dependency
        /// properties as in Silverlight's TextBlock, so they cannot be the target of a binding or a
        /// style setter.
        /// </summary>
        public FontFamily FontFamily { get; set; }
        public FontStyle FontStyle { get; set; }
        public TextWrapping TextWrapping { get { return (TextWrapping)GetValue(TextWrappingProperty); } set { SetValue(TextWrappingProperty, value); } }
        public TextAlignment TextAlignment { get { return (TextAlignment)GetValue(TextAlignmentProperty); } set { SetValue(TextAlignmentProperty, value); } }
        public Thickness Padding { get; set; }
        public double LineHeight { get; set; }

        /// <summary>Runs and line breaks; changing them sets Text to their plain text.</summary>
        public Documents.InlineCollection Inlines
        {
            get
            {
                if (inlines == null)
                {
                    inlines = new Documents.InlineCollection();
                    inlines.added = inlines.removed = i => Text = inlines.PlainText;
                }
                return inlines;
            }
        }
        Documents.InlineCollection inlines;
    }

    public class TextBox : Control
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBox), new PropertyMetadata("", (d, e) => ((TextBox)d).OnTextChanged()));
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(TextBox), null);
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(TextBox), null);
        public static readonly DependencyProperty AcceptsReturnProperty = DependencyProperty.Register("AcceptsReturn", typeof(bool), typeof(TextBox), null);
        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(TextBox), new PropertyMetadata(TextWrapping.NoWrap));
        public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(TextBox), new PropertyMetadata(TextAlignment.Left));
        public static readonly DependencyProperty SelectionForegroundProperty = DependencyProperty.Register("SelectionForeground", typeof(Brush), typeof(TextBox), null);
        public static readonly DependencyProperty SelectionBackgroundProperty = DependencyProperty.Register("SelectionBackground", typeof(Brush), typeof(TextBox), null);
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = DependencyProperty.Register("HorizontalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(TextBox), null);
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.Register("VerticalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(TextBox), null);

        int selectionStart, selectionLength;

        // A binding to a null source value shows empty text, as in Silverlight.
        public string Text { get { return (string)GetValue(TextProperty) ?? ""; } set { SetValue(TextProperty, value ?? ""); } }
        public int MaxLength { get { return (int)GetValue(MaxLengthProperty); } set { SetValue(MaxLengthProperty, value); } }
        public bool IsReadOnly { get { return (bool)GetValue(IsReadOnlyProperty); } set { SetValue(IsReadOnlyProperty, value); } }
        public bool AcceptsReturn { get { return (bool)GetValue(AcceptsReturnProperty); } set { SetValue(AcceptsReturnProperty, value); } }
        public TextWrapping TextWrapping { get { return (TextWrapping)GetValue(TextWrappingProperty); } set { SetValue(TextWrappingProperty, value); } }
        public TextAlignment TextAlignment { get { return (TextAlignment)GetValue(TextAlignmentProperty); } set { SetValue(TextAlignmentProperty, value); } }
        public Brush SelectionForeground { get { return (Brush)GetValue(SelectionForegroundProperty); } set { SetValue(SelectionForegroundProperty, value); } }
        public Brush SelectionBackground { get { return (Brush)GetValue(SelectionBackgroundProperty); } set { SetValue(SelectionBackgroundProperty, value); } }
        public ScrollBarVisibility HorizontalScrollBarVisibility { get { return (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); } set { SetValue(HorizontalScrollBarVisibilityProperty, value); } }
        public ScrollBarVisibility VerticalScrollBarVisibility { get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); } set { SetValue(VerticalScrollBarVisibilityProperty, value); } }

        public int SelectionStart { get { return selectionStart; } set { Select(value, selectionLength); } }
        public int SelectionLength { get { return selectionLength; } set { Select(selectionStart, value); } }

        public string SelectedText
        {
            get { return Text.Substring(selectionStart, selectionLength); }
            set
            {
                var v = value ?? "";
                Text = Text.Substring(0, selectionStart) + v + Text.Substring(selectionStart + selectionLength);
                Select(selectionStart + v.Length, 0);
            }
        }

        public event TextChangedEventHandler TextChanged;
        public event RoutedEventHandler SelectionChanged;

        public void Select(int start, int length)
        {
            var len = Text.Length;
            // Out-of-range arguments are clamped, negative ones included, whereas Silverlight
            // throws ArgumentException for a negative start or length. Example: with Text "abc",
            // Select(2, 5) stores start 2 and length 1, and Select(-1, 2) stores start 0 and
            // length 2.
            start = Math.Max(0, Math.Min(start, len));
            length = Math.Max(0, Math.Min(length, len - start));
            if (start == selectionStart && length == selectionLength) return;
            selectionStart = start; selectionLength = length;
            SelectionChanged?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
        }

        public void SelectAll() { Select(0, Text.Length); }

        /// <summary>
        /// Always an empty Rect because nothing is laid out; Silverlight returns the bounds of the
        /// character at that index.
        /// </summary>
        public Rect GetRectFromCharacterIndex(int charIndex) { return new Rect(); }

        void OnTextChanged()
        {
            if (selectionStart + selectionLength > Text.Length) Select(Math.Min(selectionStart, Text.Length), 0);
            // Silverlight raises TextChanged asynchronously; raised here at once, which the
            // handlers of this code treat the same.
            TextChanged?.Invoke(this, new TextChangedEventArgs { OriginalSource = this });
        }
    }

    public sealed class PasswordBox : Control
    {
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register("Password", typeof(string), typeof(PasswordBox), new PropertyMetadata("", (d, e) => ((PasswordBox)d).PasswordChanged?.Invoke(d, new RoutedEventArgs { OriginalSource = d })));
        public string Password { get { return (string)GetValue(PasswordProperty); } set { SetValue(PasswordProperty, value ?? ""); } }
        public int MaxLength { get; set; }
        public char PasswordChar { get; set; } = '●';
        public event RoutedEventHandler PasswordChanged;
        /// <summary>
        /// Does nothing here; Silverlight selects all characters of the password.
        /// </summary>
        public void SelectAll() { }
    }

    public static class FocusManager
    {
        static Control focused;
        internal static void SetFocus(Control c)
        {
            if (focused == c) return;
            var old = focused;
            focused = c;
            old?.RaiseLostFocus(new RoutedEventArgs { OriginalSource = old });
            c.RaiseGotFocus(new RoutedEventArgs { OriginalSource = c });
        }
        public static object GetFocusedElement() { return focused; }
    }
}

namespace System.Windows
{
    public enum TextWrapping { Wrap = 1, NoWrap = 2 }
    public enum TextAlignment { Center, Left, Right, Justify }

    public struct FontWeight
    {
        internal int weight;
        public override string ToString() { return weight.ToString(); }
        public static bool operator ==(FontWeight a, FontWeight b) { return a.weight == b.weight; }
        public static bool operator !=(FontWeight a, FontWeight b) { return a.weight != b.weight; }
        public override bool Equals(object o) { return o is FontWeight f && f == this; }
        public override int GetHashCode() { return weight; }
        public static FontWeight Parse(string s) { return (FontWeight)typeof(FontWeights).GetProperty(s).GetValue(null); }
    }

    public static class FontWeights
    {
        public static FontWeight Normal { get { return new FontWeight { weight = 400 }; } }
        public static FontWeight Bold { get { return new FontWeight { weight = 700 }; } }
        public static FontWeight SemiBold { get { return new FontWeight { weight = 600 }; } }
        public static FontWeight Light { get { return new FontWeight { weight = 300 }; } }
        public static FontWeight Thin { get { return new FontWeight { weight = 100 }; } }
        public static FontWeight Black { get { return new FontWeight { weight = 900 }; } }
        public static FontWeight ExtraBold { get { return new FontWeight { weight = 800 }; } }
        public static FontWeight Medium { get { return new FontWeight { weight = 500 }; } }
    }

    public struct FontStyle
    {
        internal int style;
        public static FontStyle Parse(string s) { return (FontStyle)typeof(FontStyles).GetProperty(s).GetValue(null); }
    }

    public static class FontStyles
    {
        public static FontStyle Normal { get { return new FontStyle(); } }
        public static FontStyle Italic { get { return new FontStyle { style = 1 }; } }
    }
}
