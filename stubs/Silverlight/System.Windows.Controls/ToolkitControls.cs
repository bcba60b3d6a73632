// Stand-in for Silverlight 5: SDK and Toolkit controls (tabs, trees, headered controls, range controls,
// toolkit panels, menus, images, media, file dialogs); state and events, no drawing.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class HeaderedContentControl : ContentControl
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(HeaderedContentControl), new PropertyMetadata(null, (d, e) => { var h = (HeaderedContentControl)d; h.RemoveChild(e.OldValue); h.AddChild(e.NewValue); }));
        public static readonly DependencyProperty HeaderTemplateProperty = DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(HeaderedContentControl), null);
        public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public DataTemplate HeaderTemplate { get { return (DataTemplate)GetValue(HeaderTemplateProperty); } set { SetValue(HeaderTemplateProperty, value); } }
        internal override IEnumerable<DependencyObject> LogicalChildren { get { if (Header is UIElement h) yield return h; foreach (var c in base.LogicalChildren) yield return c; } }
    }

    public class HeaderedItemsControl : ItemsControl
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(HeaderedItemsControl), new PropertyMetadata(null, (d, e) => { var h = (HeaderedItemsControl)d; h.header.Show(e.NewValue, h.HeaderTemplate); }));
        public static readonly DependencyProperty HeaderTemplateProperty = DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(HeaderedItemsControl), new PropertyMetadata(null, (d, e) => { var h = (HeaderedItemsControl)d; h.header.Show(h.Header, (DataTemplate)e.NewValue); }));
        readonly TemplatedContent header;
        public HeaderedItemsControl() { header = new TemplatedContent(this); }
        public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public DataTemplate HeaderTemplate { get { return (DataTemplate)GetValue(HeaderTemplateProperty); } set { SetValue(HeaderTemplateProperty, value); } }
        internal override IEnumerable<DependencyObject> LogicalChildren { get { if (header.Child != null) yield return header.Child; foreach (var c in base.LogicalChildren) yield return c; } }

        /// <summary>A container of data shows it as its header through the parent's template; a HierarchicalDataTemplate binds the children.</summary>
        internal static void PrepareHeaderedItemsControlContainer(HeaderedItemsControl control, object item, ItemsControl parent)
        {
            control.HeaderTemplate = control.ItemTemplate = parent.ItemTemplate;
            control.Header = item;
            if (parent.ItemTemplate is HierarchicalDataTemplate h && h.ItemsSource != null) control.SetBinding(ItemsSourceProperty, h.ItemsSource);
        }
    }


    // ---- tabs ----

    public class TabItem : HeaderedContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(TabItem), new PropertyMetadata(false, (d, e) =>
        {
            var t = (TabItem)d;
            if ((bool)e.NewValue && t.Parent is TabControl c && c.SelectedItem != t) c.SelectedItem = t;
        }));
        public bool IsSelected { get { return (bool)GetValue(IsSelectedProperty); } set { SetValue(IsSelectedProperty, value); } }
        public TabControl TabControlParent { get { return Parent as TabControl; } }
    }


    public class TabControl : Selector
    {
        public static readonly DependencyProperty TabStripPlacementProperty = DependencyProperty.Register("TabStripPlacement", typeof(Dock), typeof(TabControl), new PropertyMetadata(Dock.Top));
        public Dock TabStripPlacement { get { return (Dock)GetValue(TabStripPlacementProperty); } set { SetValue(TabStripPlacementProperty, value); } }
        public object SelectedContent { get { return (SelectedItem as TabItem)?.Content; } }

        protected override bool IsItemItsOwnContainerOverride(object item) { return item is TabItem; }
        protected override DependencyObject GetContainerForItemOverride() { return new TabItem(); }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            foreach (var p in containers) if (p.Value is TabItem t) t.IsSelected = ReferenceEquals(p.Key, SelectedItem);
        }

        /// <summary>The first tab is selected when tabs arrive and none is.</summary>
        internal override void OnItemsChanged()
        {
            base.OnItemsChanged();
            if (SelectedItem == null && Items.Count > 0) SelectedIndex = 0;
        }
    }

    // ---- trees ----

    public class TreeView : ItemsControl
    {
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(TreeView), null);
        public static readonly DependencyProperty SelectedValuePathProperty = DependencyProperty.Register("SelectedValuePath", typeof(string), typeof(TreeView), new PropertyMetadata(""));
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } private set { SetValue(SelectedItemProperty, value); } }
        public object SelectedValue { get { var i = SelectedItem; return i == null || string.IsNullOrEmpty(SelectedValuePath) ? i : i.GetType().GetProperty(SelectedValuePath)?.GetValue(i); } }
        public string SelectedValuePath { get { return (string)GetValue(SelectedValuePathProperty); } set { SetValue(SelectedValuePathProperty, value); } }
        public event RoutedPropertyChangedEventHandler<object> SelectedItemChanged;

        protected override bool IsItemItsOwnContainerOverride(object item) { return item is TreeViewItem; }
        protected override DependencyObject GetContainerForItemOverride() { return new TreeViewItem(); }
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item) { base.PrepareContainerForItemOverride(element, item); HeaderedItemsControl.PrepareHeaderedItemsControlContainer((TreeViewItem)element, item, this); }

        internal TreeViewItem selectedContainer;

        /// <summary>A container became selected: the previous one is unselected and SelectedItemChanged is raised.</summary>
        internal void Select(TreeViewItem container, bool selected)
        {
            if (selected)
            {
                if (selectedContainer == container) return;
                var old = SelectedItem;
                var prev = selectedContainer;
                selectedContainer = container;
                if (prev != null) prev.IsSelected = false;
                var data = container.ParentItemsControl?.ItemFromContainer(container);
                SelectedItem = data == null || data == DependencyProperty.UnsetValue ? container : data;
                RaiseSelected(old, SelectedItem);
            }
            else if (selectedContainer == container)
            {
                var old = SelectedItem;
                selectedContainer = null;
                SelectedItem = null;
                RaiseSelected(old, null);
            }
        }

        /// <summary>A selected item that has left the tree is no longer selected, in the tree nor itself.</summary>
        internal override void OnItemsChanged()
        {
            base.OnItemsChanged();
            var left = selectedContainer;
            if (left != null && left.ParentTreeView != this) { Select(left, false); left.IsSelected = false; }
        }

        void RaiseSelected(object oldItem, object newItem)
        {
            var e = new RoutedPropertyChangedEventArgs<object>(oldItem, newItem) { OriginalSource = this };
            OnSelectedItemChanged(e);
            SelectedItemChanged?.Invoke(this, e);
        }

        protected virtual void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e) { }
    }

    public class TreeViewItem : HeaderedItemsControl
    {
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(TreeViewItem), new PropertyMetadata(false, (d, e) => ((TreeViewItem)d).ExpandedChanged((bool)e.NewValue)));
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(TreeViewItem), new PropertyMetadata(false, (d, e) => ((TreeViewItem)d).SelectedChanged((bool)e.NewValue)));
        public bool IsExpanded { get { return (bool)GetValue(IsExpandedProperty); } set { SetValue(IsExpandedProperty, value); } }
        public bool IsSelected { get { return (bool)GetValue(IsSelectedProperty); } set { SetValue(IsSelectedProperty, value); } }
        public bool HasItems { get { return Items.Count > 0; } }
        /// <summary>
        /// IsSelectionActive only mirrors IsSelected here. In Silverlight it tells whether keyboard
        /// focus is within the tree, so a selected item in an unfocused tree reports true in this
        /// stub but false in Silverlight.
        /// </summary>
        public bool IsSelectionActive { get { return IsSelected; } }

        public event RoutedEventHandler Expanded;
        public event RoutedEventHandler Collapsed;
        public event RoutedEventHandler Selected;
        public event RoutedEventHandler Unselected;

        protected override bool IsItemItsOwnContainerOverride(object item) { return item is TreeViewItem; }
        protected override DependencyObject GetContainerForItemOverride() { return new TreeViewItem(); }
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item) { base.PrepareContainerForItemOverride(element, item); HeaderedItemsControl.PrepareHeaderedItemsControlContainer((TreeViewItem)element, item, this); }

        internal ItemsControl ParentItemsControl { get { return Parent as ItemsControl; } }

        internal TreeView ParentTreeView
        {
            get
            {
                for (var p = Parent as FrameworkElement; p != null; p = p.Parent as FrameworkElement)
                    if (p is TreeView t) return t;
                return null;
            }
        }

        void ExpandedChanged(bool expanded)
        {
            var e = new RoutedEventArgs { OriginalSource = this };
            if (expanded) { OnExpanded(e); Expanded?.Invoke(this, e); }
            else { OnCollapsed(e); Collapsed?.Invoke(this, e); }
        }

        void SelectedChanged(bool selected)
        {
            var e = new RoutedEventArgs { OriginalSource = this };
            ParentTreeView?.Select(this, selected);
            if (selected) { OnSelected(e); Selected?.Invoke(this, e); }
            else { OnUnselected(e); Unselected?.Invoke(this, e); }
        }

        protected virtual void OnExpanded(RoutedEventArgs e) { }
        protected virtual void OnCollapsed(RoutedEventArgs e) { }
        protected virtual void OnSelected(RoutedEventArgs e) { }
        protected virtual void OnUnselected(RoutedEventArgs e) { }

        /// <summary>A click on the header selects the item.</summary>
        protected override void OnMouseLeftButtonDown(Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (!e.Handled && IsEnabled) { IsSelected = true; e.Handled = true; }
        }
    }

    /// <summary>The Toolkit's helpers over TreeView containers.</summary>
    public static class TreeViewExtensions
    {
        public static TreeView GetParentTreeView(this DependencyObject element)
        {
            for (var p = (element as FrameworkElement)?.Parent as FrameworkElement; p != null; p = p.Parent as FrameworkElement)
                if (p is TreeView t) return t;
            return null;
        }

        public static TreeViewItem GetParentTreeViewItem(this DependencyObject item)
        {
            return (item as FrameworkElement)?.Parent as TreeViewItem;
        }

        public static ItemsControl GetParentItemsControl(this DependencyObject element)
        {
            return (element as FrameworkElement)?.Parent as ItemsControl;
        }

        public static TreeViewItem GetSelectedContainer(this TreeView view) { return view.selectedContainer; }

        /// <summary>Selects the container of the item (the item itself when it is a TreeViewItem of the tree).</summary>
        public static void SelectItem(this TreeView view, object item)
        {
            var container = view.GetContainerFromItem(item);
            if (container != null) container.IsSelected = true;
        }

        public static TreeViewItem GetContainerFromItem(this TreeView view, object item)
        {
            return Containers(view).FirstOrDefault(c => Equals(c.ParentItemsControl?.ItemFromContainer(c), item));
        }

        public static IEnumerable<TreeViewItem> GetContainers(this ItemsControl control)
        {
            return control.LogicalChildren.OfType<TreeViewItem>();
        }

        static IEnumerable<TreeViewItem> Containers(ItemsControl control)
        {
            foreach (var c in control.LogicalChildren.OfType<TreeViewItem>())
            {
                yield return c;
                foreach (var d in Containers(c)) yield return d;
            }
        }

        public static void ExpandAll(this TreeView view) { foreach (var c in Containers(view).ToList()) c.IsExpanded = true; }
        public static void CollapseAll(this TreeView view) { foreach (var c in Containers(view).ToList()) c.IsExpanded = false; }
    }

    /// <summary>The Toolkit's helpers over ItemsControl.</summary>
    public static class ItemsControlExtensions
    {
        /// <summary>The ScrollViewer that hosts the control's items: the nearest one around it.</summary>
        public static ScrollViewer GetScrollHost(this ItemsControl control)
        {
            // This walks outward through the logical parents to the nearest enclosing
            // ScrollViewer. The Toolkit instead looks for the ScrollViewer inside the control's
            // own template, below it, so the two can return different viewers.
            for (var p = control?.Parent as FrameworkElement; p != null; p = p.Parent as FrameworkElement)
                if (p is ScrollViewer s) return s;
            return null;
        }
    }

    // ---- scrolling, images, media ----

    [ContentProperty("Content")]
    public sealed class ScrollViewer : ContentControl
    {
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.RegisterAttached("VerticalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(ScrollViewer), new PropertyMetadata(ScrollBarVisibility.Visible));
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = DependencyProperty.RegisterAttached("HorizontalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(ScrollViewer), new PropertyMetadata(ScrollBarVisibility.Disabled));
        public ScrollBarVisibility VerticalScrollBarVisibility { get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); } set { SetValue(VerticalScrollBarVisibilityProperty, value); } }
        public ScrollBarVisibility HorizontalScrollBarVisibility { get { return (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); } set { SetValue(HorizontalScrollBarVisibilityProperty, value); } }
        public static void SetVerticalScrollBarVisibility(DependencyObject element, ScrollBarVisibility value) { element.SetValue(VerticalScrollBarVisibilityProperty, value); }
        public static ScrollBarVisibility GetVerticalScrollBarVisibility(DependencyObject element) { return (ScrollBarVisibility)element.GetValue(VerticalScrollBarVisibilityProperty); }
        public static void SetHorizontalScrollBarVisibility(DependencyObject element, ScrollBarVisibility value) { element.SetValue(HorizontalScrollBarVisibilityProperty, value); }
        public static ScrollBarVisibility GetHorizontalScrollBarVisibility(DependencyObject element) { return (ScrollBarVisibility)element.GetValue(HorizontalScrollBarVisibilityProperty); }

        public double VerticalOffset { get; private set; }
        public double HorizontalOffset { get; private set; }
        public double ViewportHeight { get { return ActualHeight; } }
        public double ViewportWidth { get { return ActualWidth; } }
        public double ScrollableHeight { get { return Math.Max(0, ExtentHeight - ViewportHeight); } }
        public double ScrollableWidth { get { return Math.Max(0, ExtentWidth - ViewportWidth); } }
        public double ExtentHeight { get { return (Content as FrameworkElement)?.ActualHeight ?? 0; } }
        public double ExtentWidth { get { return (Content as FrameworkElement)?.ActualWidth ?? 0; } }

        /// <summary>
        /// The offset is clamped and applied at once, against an extent taken from the content's
        /// ActualHeight. In Silverlight the new offset only shows in VerticalOffset after the next
        /// layout pass.
        /// </summary>
        public void ScrollToVerticalOffset(double offset) { VerticalOffset = Math.Max(0, Math.Min(offset, ScrollableHeight)); }
        public void ScrollToHorizontalOffset(double offset) { HorizontalOffset = Math.Max(0, Math.Min(offset, ScrollableWidth)); }
    }

    public sealed class Image : FrameworkElement
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(ImageSource), typeof(Image), null);
        public static readonly DependencyProperty StretchProperty = DependencyProperty.Register("Stretch", typeof(Stretch), typeof(Image), new PropertyMetadata(Stretch.Uniform));
        public ImageSource Source { get { return (ImageSource)GetValue(SourceProperty); } set { SetValue(SourceProperty, value); } }
        public Stretch Stretch { get { return (Stretch)GetValue(StretchProperty); } set { SetValue(StretchProperty, value); } }
        /// <summary>
        /// ImageFailed and ImageOpened are never raised in this stub. Silverlight raises one of
        /// them once the source has loaded or failed.
        /// </summary>
        public event EventHandler<ExceptionRoutedEventArgs> ImageFailed;
        public event EventHandler<RoutedEventArgs> ImageOpened;
    }

    public enum MediaElementState { Closed, Opening, Buffering, Playing, Paused, Stopped, Individualizing, AcquiringLicense }

    /// <summary>Plays nothing: it keeps the source, the volume and the play state.</summary>
    public sealed class MediaElement : FrameworkElement
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(Uri), typeof(MediaElement), new PropertyMetadata(null, (d, e) => d.Dispatcher.BeginInvoke(((MediaElement)d).Opened)));
        public static readonly DependencyProperty VolumeProperty = DependencyProperty.Register("Volume", typeof(double), typeof(MediaElement), new PropertyMetadata(0.5));
        public static readonly DependencyProperty IsMutedProperty = DependencyProperty.Register("IsMuted", typeof(bool), typeof(MediaElement), null);
        public static readonly DependencyProperty AutoPlayProperty = DependencyProperty.Register("AutoPlay", typeof(bool), typeof(MediaElement), new PropertyMetadata(true));
        public Uri Source { get { return (Uri)GetValue(SourceProperty); } set { SetValue(SourceProperty, value); } }
        public double Volume { get { return (double)GetValue(VolumeProperty); } set { SetValue(VolumeProperty, value); } }
        public bool IsMuted { get { return (bool)GetValue(IsMutedProperty); } set { SetValue(IsMutedProperty, value); } }
        public bool AutoPlay { get { return (bool)GetValue(AutoPlayProperty); } set { SetValue(AutoPlayProperty, value); } }
        public MediaElementState CurrentState { get; private set; }
        public TimeSpan Position { get; set; }
        public event RoutedEventHandler MediaOpened;
        /// <summary>
        /// MediaEnded and MediaFailed are never raised here, and Position does not advance while
        /// the state is Playing, unlike Silverlight.
        /// </summary>
        public event RoutedEventHandler MediaEnded;
        public event EventHandler<ExceptionRoutedEventArgs> MediaFailed;
        public event RoutedEventHandler CurrentStateChanged;

        /// <summary>As in Silverlight, the media opens later, through the dispatcher.</summary>
        public void SetSource(Stream stream) { Dispatcher.BeginInvoke(Opened); }

        void Opened()
        {
            SetState(AutoPlay ? MediaElementState.Playing : MediaElementState.Stopped);
            MediaOpened?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
        }

        void SetState(MediaElementState state)
        {
            if (CurrentState == state) return;
            CurrentState = state;
            CurrentStateChanged?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
        }

        public void Play() { SetState(MediaElementState.Playing); }
        public void Pause() { SetState(MediaElementState.Paused); }
        public void Stop() { Position = TimeSpan.Zero; SetState(MediaElementState.Stopped); }
    }

    // ---- range controls ----

    public class Slider : RangeBase
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(Slider), new PropertyMetadata(Orientation.Horizontal));
        public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
        public bool IsDirectionReversed { get; set; }
    }

    public class ProgressBar : RangeBase
    {
        public static readonly DependencyProperty IsIndeterminateProperty = DependencyProperty.Register("IsIndeterminate", typeof(bool), typeof(ProgressBar), null);
        public bool IsIndeterminate { get { return (bool)GetValue(IsIndeterminateProperty); } set { SetValue(IsIndeterminateProperty, value); } }
    }

    /// <summary>The Toolkit's NumericUpDown: a value kept between Minimum and Maximum, stepped by Increment.</summary>
    public class NumericUpDown : RangeBase
    {
        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register("Increment", typeof(double), typeof(NumericUpDown), new PropertyMetadata(1.0));
        public static readonly DependencyProperty DecimalPlacesProperty = DependencyProperty.Register("DecimalPlaces", typeof(int), typeof(NumericUpDown), null);
        public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register("IsEditable", typeof(bool), typeof(NumericUpDown), new PropertyMetadata(true));
        public NumericUpDown() { Maximum = 100; }
        public double Increment { get { return (double)GetValue(IncrementProperty); } set { SetValue(IncrementProperty, value); } }
        public int DecimalPlaces { get { return (int)GetValue(DecimalPlacesProperty); } set { SetValue(DecimalPlacesProperty, value); } }
        public bool IsEditable { get { return (bool)GetValue(IsEditableProperty); } set { SetValue(IsEditableProperty, value); } }
        public void Increase() { Value += Increment; }
        public void Decrease() { Value -= Increment; }
    }

    /// <summary>The Toolkit's Rating: Value is the rated fraction (0..1) of ItemCount stars.</summary>
    public class Rating : ItemsControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double?), typeof(Rating), new PropertyMetadata(null, (d, e) => ((Rating)d).ValueChanged?.Invoke(d, new RoutedPropertyChangedEventArgs<double?>((double?)e.OldValue, (double?)e.NewValue) { OriginalSource = d })));
        public static readonly DependencyProperty ItemCountProperty = DependencyProperty.Register("ItemCount", typeof(int), typeof(Rating), null);
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(Rating), null);
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(RatingSelectionMode), typeof(Rating), null);
        public double? Value { get { return (double?)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public int ItemCount { get { return (int)GetValue(ItemCountProperty); } set { SetValue(ItemCountProperty, value); } }
        public bool IsReadOnly { get { return (bool)GetValue(IsReadOnlyProperty); } set { SetValue(IsReadOnlyProperty, value); } }
        public RatingSelectionMode SelectionMode { get { return (RatingSelectionMode)GetValue(SelectionModeProperty); } set { SetValue(SelectionModeProperty, value); } }
        public event RoutedPropertyChangedEventHandler<double?> ValueChanged;
    }

    public enum RatingSelectionMode { Continuous, Individual }

    public enum ExpandDirection { Down, Up, Left, Right }

    public class Expander : HeaderedContentControl
    {
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(Expander), new PropertyMetadata(false, (d, e) => ((Expander)d).ExpandedChanged((bool)e.NewValue)));
        public static readonly DependencyProperty ExpandDirectionProperty = DependencyProperty.Register("ExpandDirection", typeof(ExpandDirection), typeof(Expander), null);
        public bool IsExpanded { get { return (bool)GetValue(IsExpandedProperty); } set { SetValue(IsExpandedProperty, value); } }
        public ExpandDirection ExpandDirection { get { return (ExpandDirection)GetValue(ExpandDirectionProperty); } set { SetValue(ExpandDirectionProperty, value); } }
        public event RoutedEventHandler Expanded;
        public event RoutedEventHandler Collapsed;

        void ExpandedChanged(bool expanded)
        {
            var e = new RoutedEventArgs { OriginalSource = this };
            if (expanded) { OnExpanded(); Expanded?.Invoke(this, e); }
            else { OnCollapsed(); Collapsed?.Invoke(this, e); }
        }

        protected virtual void OnExpanded() { }
        protected virtual void OnCollapsed() { }
    }

    public class Label : ContentControl
    {
        public object Target { get; set; }
    }

    // ---- toolkit panels ----

    public class WrapPanel : Panel
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(WrapPanel), new PropertyMetadata(Orientation.Horizontal));
        public static readonly DependencyProperty ItemWidthProperty = DependencyProperty.Register("ItemWidth", typeof(double), typeof(WrapPanel), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty ItemHeightProperty = DependencyProperty.Register("ItemHeight", typeof(double), typeof(WrapPanel), new PropertyMetadata(double.NaN));
        public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
        public double ItemWidth { get { return (double)GetValue(ItemWidthProperty); } set { SetValue(ItemWidthProperty, value); } }
        public double ItemHeight { get { return (double)GetValue(ItemHeightProperty); } set { SetValue(ItemHeightProperty, value); } }
    }

    public class DockPanel : Panel
    {
        public static readonly DependencyProperty DockProperty = DependencyProperty.RegisterAttached("Dock", typeof(Dock), typeof(DockPanel), new PropertyMetadata(Dock.Left));
        public bool LastChildFill { get; set; } = true;
        public static Dock GetDock(UIElement element) { return (Dock)element.GetValue(DockProperty); }
        public static void SetDock(UIElement element, Dock dock) { element.SetValue(DockProperty, dock); }
    }

    [ContentProperty("Child")]
    public sealed class Viewbox : FrameworkElement
    {
        public static readonly DependencyProperty ChildProperty = DependencyProperty.Register("Child", typeof(UIElement), typeof(Viewbox), new PropertyMetadata(null, (d, e) => { var v = (Viewbox)d; v.RemoveChild(e.OldValue); v.AddChild(e.NewValue); }));
        public UIElement Child { get { return (UIElement)GetValue(ChildProperty); } set { SetValue(ChildProperty, value); } }
        public Stretch Stretch { get; set; } = Stretch.Uniform;
        internal override IEnumerable<DependencyObject> LogicalChildren { get { if (Child != null) yield return Child; } }
        internal override void RemoveLogicalChild(FrameworkElement child) { if (Child == child) Child = null; }
    }

    public class GridSplitter : Control
    {
        public bool ShowsPreview { get; set; }
    }

    // ---- tool tips and the toolkit's context menu ----

    public class ToolTip : ContentControl
    {
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(ToolTip), new PropertyMetadata(false, (d, e) => { var t = (ToolTip)d; if ((bool)e.NewValue) t.Opened?.Invoke(t, new RoutedEventArgs { OriginalSource = t }); else t.Closed?.Invoke(t, new RoutedEventArgs { OriginalSource = t }); }));
        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
        public double HorizontalOffset { get; set; }
        public double VerticalOffset { get; set; }
        public event RoutedEventHandler Opened;
        public event RoutedEventHandler Closed;
    }

    public static class ToolTipService
    {
        public static readonly DependencyProperty ToolTipProperty = DependencyProperty.RegisterAttached("ToolTip", typeof(object), typeof(ToolTipService), null);
        public static readonly DependencyProperty PlacementProperty = DependencyProperty.RegisterAttached("Placement", typeof(PlacementMode), typeof(ToolTipService), null);
        public static object GetToolTip(DependencyObject element) { return element.GetValue(ToolTipProperty); }
        public static void SetToolTip(DependencyObject element, object value) { element.SetValue(ToolTipProperty, value); }
        public static PlacementMode GetPlacement(DependencyObject element) { return (PlacementMode)element.GetValue(PlacementProperty); }
        public static void SetPlacement(DependencyObject element, PlacementMode value) { element.SetValue(PlacementProperty, value); }
    }

    /// <summary>The Toolkit's ContextMenu: a menu shown in a popup; its MenuItems raise Click.</summary>
    public class ContextMenu : ItemsControl
    {
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(ContextMenu), new PropertyMetadata(false, (d, e) => ((ContextMenu)d).OpenChanged((bool)e.NewValue)));
        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
        public double HorizontalOffset { get; set; }
        public double VerticalOffset { get; set; }
        public event RoutedEventHandler Opened;
        public event RoutedEventHandler Closed;

        protected override bool IsItemItsOwnContainerOverride(object item) { return item is MenuItem || item is Separator; }
        protected override DependencyObject GetContainerForItemOverride() { return new MenuItem(); }

        void OpenChanged(bool open)
        {
            var e = new RoutedEventArgs { OriginalSource = this };
            if (open) { OnOpened(e); Opened?.Invoke(this, e); }
            else { OnClosed(e); Closed?.Invoke(this, e); }
        }

        protected virtual void OnOpened(RoutedEventArgs e) { }
        protected virtual void OnClosed(RoutedEventArgs e) { }
    }

    public static class ContextMenuService
    {
        public static readonly DependencyProperty ContextMenuProperty = DependencyProperty.RegisterAttached("ContextMenu", typeof(ContextMenu), typeof(ContextMenuService), new PropertyMetadata(null, (d, e) =>
        {
            // The menu belongs to its element: it opens on the element's right button.
            if (e.OldValue is ContextMenu old) old.hostParent = null;
            if (e.NewValue is ContextMenu menu) menu.hostParent = d;
            if (d is UIElement u && e.OldValue == null && e.NewValue != null)
                u.MouseRightButtonUp += (s, a) => { var m = GetContextMenu((DependencyObject)s); if (m != null && !a.Handled) { a.Handled = true; m.IsOpen = true; } };
        }));
        public static ContextMenu GetContextMenu(DependencyObject element) { return (ContextMenu)element.GetValue(ContextMenuProperty); }
        public static void SetContextMenu(DependencyObject element, ContextMenu value) { element.SetValue(ContextMenuProperty, value); }
    }

    public class MenuItem : HeaderedItemsControl
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(Input.ICommand), typeof(MenuItem), null);
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(MenuItem), null);
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(object), typeof(MenuItem), null);
        public Input.ICommand Command { get { return (Input.ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }
        public object Icon { get { return GetValue(IconProperty); } set { SetValue(IconProperty, value); } }
        public event RoutedEventHandler Click;

        /// <summary>A press: raises Click, runs the command and closes the menu.</summary>
        protected virtual void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
            if (Command != null && Command.CanExecute(CommandParameter)) Command.Execute(CommandParameter);
            for (var p = Parent as FrameworkElement; p != null; p = p.Parent as FrameworkElement)
                if (p is ContextMenu m) { m.IsOpen = false; break; }
        }

        internal void PerformClick() { if (IsEnabled) OnClick(); }

        protected override void OnMouseLeftButtonUp(Input.MouseButtonEventArgs e) { base.OnMouseLeftButtonUp(e); if (!e.Handled) { e.Handled = true; PerformClick(); } }
    }

    public class Separator : Control { }

    // ---- file dialogs (the user's choice is the host's or a test's: NextChoice; none = cancelled) ----

    public sealed class OpenFileDialog
    {
        /// <summary>
        /// Filter and FilterIndex are only stored here and never restrict the choice. In
        /// Silverlight they limit which files the user can pick.
        /// </summary>
        public string Filter { get; set; }
        public int FilterIndex { get; set; }
        public bool Multiselect { get; set; }
        public FileInfo File { get; private set; }
        /// <summary>
        /// Multiselect is ignored, so Files holds at most the single chosen file. Silverlight's
        /// Files gives every file the user selected.
        /// </summary>
        public IEnumerable<FileInfo> Files { get { return File == null ? Enumerable.Empty<FileInfo>() : new[] { File }; } }

        /// <summary>The file the user picks in the next dialog (the host's or a test's choice).</summary>
        public static FileInfo NextChoice { get; set; }

        /// <summary>The dialog gives the file chosen for it; with none chosen it is cancelled.</summary>
        public bool? ShowDialog()
        {
            File = NextChoice;
            NextChoice = null;
            return File != null;
        }
    }

    public sealed class SaveFileDialog
    {
        public string Filter { get; set; }
        public int FilterIndex { get; set; }
        public string DefaultExt { get; set; }
        public string DefaultFileName { get; set; }
        public string SafeFileName { get; private set; }
        FileInfo file;

        /// <summary>The file the user picks in the next save dialog (the host's or a test's choice).</summary>
        public static FileInfo NextChoice { get; set; }

        /// <summary>The dialog gives the file chosen for it; with none chosen it is cancelled.</summary>
        public bool? ShowDialog()
        {
            file = NextChoice;
            NextChoice = null;
            SafeFileName = file?.Name;
            return file != null;
        }

        /// <summary>Creates the chosen file, or overwrites it.</summary>
        public Stream OpenFile()
        {
            if (file == null) throw new InvalidOperationException("no file was chosen");
            return file.Open(FileMode.Create, FileAccess.ReadWrite);
        }
    }
}

namespace System.Windows.Controls.Primitives
{
    public enum PlacementMode { Bottom, Right, Mouse, Left, Top }

    public abstract class RangeBase : Control
    {
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(RangeBase), new PropertyMetadata(0.0, (d, e) => ((RangeBase)d).Clamp()));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(RangeBase), new PropertyMetadata(1.0, (d, e) => ((RangeBase)d).Clamp()));
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(RangeBase), new PropertyMetadata(0.0, (d, e) => ((RangeBase)d).ValueChangedCallback((double)e.OldValue, (double)e.NewValue)));
        public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register("SmallChange", typeof(double), typeof(RangeBase), new PropertyMetadata(0.1));
        public static readonly DependencyProperty LargeChangeProperty = DependencyProperty.Register("LargeChange", typeof(double), typeof(RangeBase), new PropertyMetadata(1.0));
        public double Minimum { get { return (double)GetValue(MinimumProperty); } set { SetValue(MinimumProperty, value); } }
        public double Maximum { get { return (double)GetValue(MaximumProperty); } set { SetValue(MaximumProperty, value); } }
        public double Value { get { return (double)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public double SmallChange { get { return (double)GetValue(SmallChangeProperty); } set { SetValue(SmallChangeProperty, value); } }
        public double LargeChange { get { return (double)GetValue(LargeChangeProperty); } set { SetValue(LargeChangeProperty, value); } }
        public event RoutedPropertyChangedEventHandler<double> ValueChanged;

        bool clamping;

        /// <summary>Value stays between Minimum and Maximum.</summary>
        void Clamp()
        {
            if (clamping) return;
            clamping = true;
            try
            {
                if (Maximum < Minimum) Maximum = Minimum;
                if (Value < Minimum) Value = Minimum;
                else if (Value > Maximum) Value = Maximum;
            }
            finally { clamping = false; }
        }

        void ValueChangedCallback(double oldValue, double newValue)
        {
            if (!clamping && (newValue < Minimum || newValue > Maximum)) { Clamp(); return; }
            OnValueChanged(oldValue, Value);
        }

        protected virtual void OnValueChanged(double oldValue, double newValue)
        {
            ValueChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<double>(oldValue, newValue) { OriginalSource = this });
        }
    }

    public enum ScrollEventType { SmallDecrement, SmallIncrement, LargeDecrement, LargeIncrement, ThumbPosition, ThumbTrack, First, Last, EndScroll }

    public delegate void ScrollEventHandler(object sender, ScrollEventArgs e);

    public sealed class ScrollEventArgs : RoutedEventArgs
    {
        public ScrollEventArgs(ScrollEventType scrollEventType, double newValue) { ScrollEventType = scrollEventType; NewValue = newValue; }
        public double NewValue { get; private set; }
        public ScrollEventType ScrollEventType { get; private set; }
    }

    public sealed class ScrollBar : RangeBase
    {
        public Orientation Orientation { get; set; }
        public double ViewportSize { get; set; }
        public event ScrollEventHandler Scroll;
    }

    /// <summary>A popup: while open, its child is part of the live tree (Loaded fires) beside the root visual.</summary>
    [ContentProperty("Child")]
    public sealed class Popup : FrameworkElement
    {
        internal static readonly List<Popup> open = new List<Popup>();

        public static readonly DependencyProperty ChildProperty = DependencyProperty.Register("Child", typeof(UIElement), typeof(Popup), new PropertyMetadata(null, (d, e) => { var p = (Popup)d; p.RemoveChild(e.OldValue); p.AddChild(e.NewValue); }));
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(Popup), new PropertyMetadata(false, (d, e) => ((Popup)d).OpenChanged((bool)e.NewValue)));
        public static readonly DependencyProperty HorizontalOffsetProperty = DependencyProperty.Register("HorizontalOffset", typeof(double), typeof(Popup), null);
        public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.Register("VerticalOffset", typeof(double), typeof(Popup), null);
        public UIElement Child { get { return (UIElement)GetValue(ChildProperty); } set { SetValue(ChildProperty, value); } }
        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
        public double HorizontalOffset { get { return (double)GetValue(HorizontalOffsetProperty); } set { SetValue(HorizontalOffsetProperty, value); } }
        public double VerticalOffset { get { return (double)GetValue(VerticalOffsetProperty); } set { SetValue(VerticalOffsetProperty, value); } }
        public event EventHandler Opened;
        public event EventHandler Closed;

        internal override IEnumerable<DependencyObject> LogicalChildren { get { if (Child != null) yield return Child; } }
        internal override void RemoveLogicalChild(FrameworkElement child) { if (Child == child) Child = null; }

        void OpenChanged(bool isOpen)
        {
            if (isOpen)
            {
                lock (open) if (!open.Contains(this)) open.Add(this);
                if (Parent == null && hostParent == null) hostParent = Application.Current?.RootVisual;
                RaiseLoaded();
                Opened?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                lock (open) open.Remove(this);
                if (Parent == null) { RaiseUnloaded(); if (hostParent == Application.Current?.RootVisual) hostParent = null; }
                Closed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}

namespace System.Windows
{
    public class ExceptionRoutedEventArgs : RoutedEventArgs
    {
        public ExceptionRoutedEventArgs(Exception errorException) { ErrorException = errorException; }
        public Exception ErrorException { get; private set; }
    }

    public static class SystemColors
    {
        /// <summary>
        /// These colors are fixed in this stub. Silverlight takes the system colors from the
        /// operating system's settings.
        /// </summary>
        public static Media.Color ControlColor { get { return Media.Color.FromArgb(255, 240, 240, 240); } }
        public static Media.Color ControlTextColor { get { return Media.Colors.Black; } }
        public static Media.Color WindowColor { get { return Media.Colors.White; } }
    }
}

namespace System.Windows.Controls
{
    /// <summary>The Toolkit's ScrollViewer helpers.</summary>
    public static class ScrollViewerExtensions
    {
        public static void ScrollToBottom(this ScrollViewer viewer) { viewer.ScrollToVerticalOffset(viewer.ScrollableHeight); }
        public static void ScrollToTop(this ScrollViewer viewer) { viewer.ScrollToVerticalOffset(0); }
        /// <summary>
        /// ScrollIntoView has an empty body and leaves both offsets unchanged. The Toolkit's
        /// version scrolls the viewer so that the element comes into view.
        /// </summary>
        public static void ScrollIntoView(this ScrollViewer viewer, FrameworkElement element) { }
    }
}
