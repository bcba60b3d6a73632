// Stand-in for Silverlight 5: text elements (runs, line breaks, paragraphs, hyperlinks) and RichTextBox; no layout.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows.Markup;

namespace System.Windows.Documents
{
    public abstract class TextElement : DependencyObject
    {
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(TextElement), null);
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register("FontSize", typeof(double), typeof(TextElement), new PropertyMetadata(11.0));
        public static readonly DependencyProperty FontWeightProperty = DependencyProperty.Register("FontWeight", typeof(FontWeight), typeof(TextElement), null);
        public Brush Foreground { get { return (Brush)GetValue(ForegroundProperty); } set { SetValue(ForegroundProperty, value); } }
        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
        public FontWeight FontWeight { get { return (FontWeight)GetValue(FontWeightProperty); } set { SetValue(FontWeightProperty, value); } }
        /// <summary>
        /// FontFamily and FontStyle are plain properties here, unlike Silverlight, where they are
        /// dependency properties, so styles and bindings cannot target them.
        /// </summary>
        public FontFamily FontFamily { get; set; }
        public FontStyle FontStyle { get; set; }
        public string Name { get; set; }

        /// <summary>The plain text of the element (used for TextBlock.Text and RichTextBox content).</summary>
        internal abstract string PlainText { get; }
    }

    public abstract class Inline : TextElement
    {
        public TextDecorationCollection TextDecorations { get; set; }
    }

    public sealed class TextDecorationCollection { }

    public static class TextDecorations
    {
        public static TextDecorationCollection Underline { get; } = new TextDecorationCollection();
    }

    [ContentProperty("Text")]
    public sealed class Run : Inline
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(Run), new PropertyMetadata(""));
        public Run() { }
        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value ?? ""); } }
        internal override string PlainText { get { return Text; } }
    }

    public sealed class LineBreak : Inline
    {
        internal override string PlainText { get { return "\n"; } }
    }

    public sealed class InlineCollection : PresentationFrameworkCollection<Inline>
    {
        public void Add(string text) { Add(new Run { Text = text }); }
        internal string PlainText { get { return string.Concat(this.Select(i => i.PlainText)); } }
    }

    [ContentProperty("Inlines")]
    public class Span : Inline
    {
        public InlineCollection Inlines { get; } = new InlineCollection();
        internal override string PlainText { get { return Inlines.PlainText; } }
    }

    public sealed class Bold : Span { }
    public sealed class Italic : Span { }
    public sealed class Underline : Span { }

    public sealed class Hyperlink : Span
    {
        public Uri NavigateUri { get; set; }
        public string TargetName { get; set; }
        public object CommandParameter { get; set; }
        public Input.ICommand Command { get; set; }
        /// <summary>
        /// Click is raised only through RaiseClick; unlike Silverlight's Hyperlink, a click here
        /// neither executes Command nor follows NavigateUri.
        /// </summary>
        public event RoutedEventHandler Click;

        /// <summary>A press on the link: raises Click.</summary>
        internal void RaiseClick() { Click?.Invoke(this, new RoutedEventArgs { OriginalSource = this }); }
    }

    [ContentProperty("Child")]
    public sealed class InlineUIContainer : Inline
    {
        public UIElement Child { get; set; }
        internal override string PlainText { get { return ""; } }
    }

    public abstract class Block : TextElement
    {
        public TextAlignment TextAlignment { get; set; }
    }

    [ContentProperty("Inlines")]
    public sealed class Paragraph : Block
    {
        public InlineCollection Inlines { get; } = new InlineCollection();
        internal override string PlainText { get { return Inlines.PlainText; } }
    }

    public sealed class BlockCollection : PresentationFrameworkCollection<Block> { }

    public enum LogicalDirection { Backward, Forward }

    /// <summary>A position in a RichTextBox: its start or its end.</summary>
    public class TextPointer
    {
        internal TextPointer(Controls.RichTextBox owner, bool atEnd) { Owner = owner; AtEnd = atEnd; }
        internal Controls.RichTextBox Owner { get; private set; }
        internal bool AtEnd { get; private set; }
        public LogicalDirection LogicalDirection { get { return AtEnd ? LogicalDirection.Forward : LogicalDirection.Backward; } }
        public int CompareTo(TextPointer position) { return AtEnd.CompareTo(position.AtEnd); }
    }

    public sealed class TextSelection
    {
        readonly Controls.RichTextBox owner;
        internal TextSelection(Controls.RichTextBox owner) { this.owner = owner; }
        internal bool all;
        public TextPointer Start { get { return owner.ContentStart; } }
        public TextPointer End { get { return all ? owner.ContentEnd : owner.ContentStart; } }
        public string Text
        {
            get { return all ? owner.PlainText : ""; }
            set
            {
                // Unlike Silverlight, which replaces the selection or inserts at the caret, text
                // given with nothing selected is appended to the last paragraph, and the selection
                // then collapses to nothing.
                if (all) owner.Blocks.Clear();
                var p = owner.Blocks.OfType<Paragraph>().LastOrDefault();
                if (p == null) owner.Blocks.Add(p = new Paragraph());
                p.Inlines.Add(value ?? "");
                all = false;
            }
        }
        /// <summary>
        /// Only the all-or-nothing state is stored: any pair made of one start and one end pointer
        /// selects everything. This method does not raise the owner's SelectionChanged, though
        /// Silverlight raises it on every selection change.
        /// </summary>
        public void Select(TextPointer anchorPosition, TextPointer movingPosition) { all = anchorPosition.AtEnd != movingPosition.AtEnd; }
        public void Insert(TextElement element)
        {
            var p = owner.Blocks.OfType<Paragraph>().LastOrDefault();
            if (p == null) owner.Blocks.Add(p = new Paragraph());
            if (element is Inline i) p.Inlines.Add(i);
        }
    }
}

namespace System.Windows.Controls
{
    using System.Windows.Documents;

    /// <summary>Rich text kept as blocks of inlines; the selection is all or nothing.</summary>
    [ContentProperty("Blocks")]
    public class RichTextBox : Control
    {
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(RichTextBox), null);
        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(RichTextBox), new PropertyMetadata(TextWrapping.Wrap));
        public static readonly DependencyProperty AcceptsReturnProperty = DependencyProperty.Register("AcceptsReturn", typeof(bool), typeof(RichTextBox), new PropertyMetadata(true));
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.Register("VerticalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(RichTextBox), null);
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = DependencyProperty.Register("HorizontalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(RichTextBox), null);

        public RichTextBox()
        {
            Selection = new TextSelection(this);
            // ContentChanged fires only when a block is added or removed; adding inlines to an
            // existing paragraph or setting Run.Text raises nothing, unlike Silverlight, which
            // raises it on any content change.
            Blocks.added = b => ContentChanged?.Invoke(this, new ContentChangedEventArgs());
            Blocks.removed = b => ContentChanged?.Invoke(this, new ContentChangedEventArgs());
        }

        public BlockCollection Blocks { get; } = new BlockCollection();
        public TextSelection Selection { get; private set; }
        public TextPointer ContentStart { get { return new TextPointer(this, false); } }
        public TextPointer ContentEnd { get { return new TextPointer(this, true); } }
        public bool IsReadOnly { get { return (bool)GetValue(IsReadOnlyProperty); } set { SetValue(IsReadOnlyProperty, value); } }
        public TextWrapping TextWrapping { get { return (TextWrapping)GetValue(TextWrappingProperty); } set { SetValue(TextWrappingProperty, value); } }
        public bool AcceptsReturn { get { return (bool)GetValue(AcceptsReturnProperty); } set { SetValue(AcceptsReturnProperty, value); } }
        public ScrollBarVisibility VerticalScrollBarVisibility { get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); } set { SetValue(VerticalScrollBarVisibilityProperty, value); } }
        public ScrollBarVisibility HorizontalScrollBarVisibility { get { return (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); } set { SetValue(HorizontalScrollBarVisibilityProperty, value); } }
        /// <summary>
        /// Xaml is a plain stored string here: setting it does not rebuild Blocks and reading it
        /// does not serialize them, unlike Silverlight.
        /// </summary>
        public string Xaml { get; set; }

        public event ContentChangedEventHandler ContentChanged;
        public event RoutedEventHandler SelectionChanged;

        /// <summary>
        /// This is the only place SelectionChanged is raised.
        /// </summary>
        public void SelectAll() { Selection.all = true; SelectionChanged?.Invoke(this, new RoutedEventArgs { OriginalSource = this }); }

        internal string PlainText { get { return string.Join("\n", Blocks.Select(b => b.PlainText)); } }
    }

    public delegate void ContentChangedEventHandler(object sender, ContentChangedEventArgs e);
    public sealed class ContentChangedEventArgs : RoutedEventArgs { }
}
