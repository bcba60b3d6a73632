// Stand-in for Silverlight 5: buttons, items controls, selectors and the SDK's AutoCompleteBox.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;

namespace System.Windows.Controls.Primitives
{
    public abstract class ButtonBase : ContentControl
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ButtonBase), null);
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ButtonBase), null);
        /// <summary>
        /// ClickMode is stored but never read in this stub: a click comes only from a left button
        /// release, or from PerformClick, whatever the mode. In Silverlight, the mode chooses
        /// whether press, release or hover raises Click, and a release clicks only after a press on
        /// the button.
        /// </summary>
        public static readonly DependencyProperty ClickModeProperty = DependencyProperty.Register("ClickMode", typeof(ClickMode), typeof(ButtonBase), null);
        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }
        public ClickMode ClickMode { get { return (ClickMode)GetValue(ClickModeProperty); } set { SetValue(ClickModeProperty, value); } }
        public bool IsPressed { get; protected set; }
        public bool IsMouseOver { get; protected set; }
        public event RoutedEventHandler Click;

        /// <summary>A press: raises Click and runs the command.</summary>
        protected virtual void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
            if (Command != null && Command.CanExecute(CommandParameter)) Command.Execute(CommandParameter);
        }

        internal void PerformClick() { if (IsEnabled) OnClick(); }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) { base.OnMouseLeftButtonUp(e); if (!e.Handled) { e.Handled = true; PerformClick(); } }
    }

    public class ToggleButton : ButtonBase
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ToggleButton), new PropertyMetadata(false, (d, e) => ((ToggleButton)d).CheckedChanged((bool?)e.NewValue)));
        public bool? IsChecked { get { return (bool?)GetValue(IsCheckedProperty); } set { SetValue(IsCheckedProperty, value); } }
        public bool IsThreeState { get; set; }
        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;
        public event RoutedEventHandler Indeterminate;

        void CheckedChanged(bool? value)
        {
            var args = new RoutedEventArgs { OriginalSource = this };
            if (value == true) { OnChecked(args); Checked?.Invoke(this, args); }
            else if (value == false) { OnUnchecked(args); Unchecked?.Invoke(this, args); }
            else Indeterminate?.Invoke(this, args);
        }

        protected virtual void OnChecked(RoutedEventArgs e) { }
        protected virtual void OnUnchecked(RoutedEventArgs e) { }
        protected virtual void OnToggle() { IsChecked = IsChecked == true ? (IsThreeState ? (bool?)null : false) : IsChecked == null ? false : true; }
        protected override void OnClick() { OnToggle(); base.OnClick(); }
    }

    public abstract class Selector : ItemsControl
    {
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(Selector), new PropertyMetadata(null, (d, e) => ((Selector)d).SelectedItemChanged(e.OldValue, e.NewValue)));
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(Selector), new PropertyMetadata(-1, (d, e) => ((Selector)d).SelectedIndexChanged((int)e.NewValue)));
        /// <summary>
        /// SelectedValue is only written from SelectedItem, through SelectedValuePath. Setting it
        /// yourself selects nothing and is overwritten at the next selection change. In
        /// Silverlight, setting SelectedValue selects the item whose value matches.
        /// </summary>
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register("SelectedValue", typeof(object), typeof(Selector), null);
        public static readonly DependencyProperty SelectedValuePathProperty = DependencyProperty.Register("SelectedValuePath", typeof(string), typeof(Selector), new PropertyMetadata(""));
        bool syncing;

        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        public object SelectedValue { get { return GetValue(SelectedValueProperty); } set { SetValue(SelectedValueProperty, value); } }
        public string SelectedValuePath { get { return (string)GetValue(SelectedValuePathProperty); } set { SetValue(SelectedValuePathProperty, value); } }
        public event SelectionChangedEventHandler SelectionChanged;

        void SelectedItemChanged(object oldItem, object newItem)
        {
            if (syncing) return;
            syncing = true;
            try
            {
                var index = newItem == null ? -1 : Items.IndexOf(newItem);
                SelectedIndex = index;
                SelectedValue = newItem == null || string.IsNullOrEmpty(SelectedValuePath) ? newItem : newItem.GetType().GetProperty(SelectedValuePath)?.GetValue(newItem);
                foreach (var p in containers) if (p.Value is ListBoxItem c) c.IsSelected = ReferenceEquals(p.Key, newItem) || (newItem != null && Equals(p.Key, newItem));
            }
            finally { syncing = false; }
            var args = new SelectionChangedEventArgs(oldItem == null ? new List<object>() : new List<object> { oldItem }, newItem == null ? new List<object>() : new List<object> { newItem }) { OriginalSource = this };
            OnSelectionChanged(args);
            SelectionChanged?.Invoke(this, args);
        }

        void SelectedIndexChanged(int index)
        {
            if (syncing) return;
            SelectedItem = index >= 0 && index < Items.Count ? Items[index] : null;
        }

        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e) { }

        internal override void OnItemsChanged()
        {
            if (SelectedItem != null && !Items.Contains(SelectedItem)) SelectedItem = null;
            else if (SelectedItem != null) { syncing = true; SelectedIndex = Items.IndexOf(SelectedItem); syncing = false; }
        }
    }
}

namespace System.Windows.Controls
{
    public class Button : ButtonBase { }
    public class CheckBox : ToggleButton { }

    public class RadioButton : ToggleButton
    {
        public string GroupName { get; set; }
        protected override void OnToggle() { IsChecked = true; }
        /// <summary>
        /// Only siblings in the same parent Panel are unchecked, with matching GroupName values,
        /// null included. A button whose parent is not a Panel unchecks nothing. In Silverlight, a
        /// named group spans every RadioButton under the same visual root, whatever its parent.
        /// </summary>
        protected override void OnChecked(RoutedEventArgs e)
        {
            // The other buttons of the group (or of the same parent without a group) are unchecked.
            var parent = Parent as Panel;
            if (parent == null) return;
            foreach (var r in parent.Children.OfType<RadioButton>())
                if (r != this && r.GroupName == GroupName) r.IsChecked = false;
        }
    }

    /// <summary>
    /// Clicking this stub raises Click and runs Command, but NavigateUri and TargetName are never
    /// read, so nothing is navigated. Silverlight navigates to NavigateUri on click.
    /// </summary>
    public class HyperlinkButton : ButtonBase
    {
        public Uri NavigateUri { get; set; }
        public string TargetName { get; set; }
    }

    public sealed class ItemCollection : ObservableCollection<object> { }

    [ContentProperty("Items")]
    public class ItemsControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ItemsControl), new PropertyMetadata(null, (d, e) => ((ItemsControl)d).SourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue)));
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ItemsControl), null);
        /// <summary>
        /// DisplayMemberPath and ItemsPanel are stored but never read in this stub. Containers
        /// always show the whole item, and no panel is built from the template. Silverlight
        /// displays the named property and lays items out in the ItemsPanel.
        /// </summary>
        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(ItemsControl), new PropertyMetadata(""));
        public static readonly DependencyProperty ItemsPanelProperty = DependencyProperty.Register("ItemsPanel", typeof(ItemsPanelTemplate), typeof(ItemsControl), null);
        bool fromSource;

        public ItemsControl()
        {
            Items = new ItemCollection();
            ItemContainerGenerator = new ItemContainerGenerator(this);
            Items.CollectionChanged += (s, e) =>
            {
                SyncContainers();
                OnItemsChanged();
                OnItemsChanged(e);
            };
        }

        /// <summary>Each item with its container (the item itself when it is its own container).</summary>
        internal List<KeyValuePair<object, DependencyObject>> containers = new List<KeyValuePair<object, DependencyObject>>();

        /// <summary>Keeps one container per item: new items get one, removed items lose theirs.</summary>
        void SyncContainers()
        {
            var old = containers;
            var now = new List<KeyValuePair<object, DependencyObject>>();
            var added = new List<KeyValuePair<object, DependencyObject>>();
            foreach (var item in Items)
            {
                int i = old.FindIndex(p => ReferenceEquals(p.Key, item) || (item != null && !(item is DependencyObject) && item.Equals(p.Key)));
                if (i >= 0) { now.Add(old[i]); old.RemoveAt(i); continue; }
                DependencyObject container;
                if (IsItemItsOwnContainerOverride(item)) container = item as DependencyObject;
                else container = GetContainerForItemOverride();
                var pair = new KeyValuePair<object, DependencyObject>(item, container);
                now.Add(pair);
                added.Add(pair);
            }
            containers = now;
            foreach (var p in old)
            {
                RemoveChild(p.Value);
                if (p.Value != null && !ReferenceEquals(p.Key, p.Value)) ClearContainerForItemOverride(p.Value, p.Key);
            }
            foreach (var p in added)
            {
                if (p.Value != null && !ReferenceEquals(p.Key, p.Value)) PrepareContainerForItemOverride(p.Value, p.Key);
                else if (p.Value != null) PrepareOwnContainer(p.Value);
                AddChild(p.Value);
            }
        }

        internal virtual void PrepareOwnContainer(DependencyObject element) { }

        public ItemContainerGenerator ItemContainerGenerator { get; private set; }

        protected virtual bool IsItemItsOwnContainerOverride(object item) { return item is UIElement; }
        protected virtual DependencyObject GetContainerForItemOverride() { return new ContentPresenter(); }

        /// <summary>The container shows the item: its content and data context are the item.</summary>
        protected virtual void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            if (element is FrameworkElement f && !(item is UIElement)) f.DataContext = item;
            if (element is ContentControl c)
            {
                if (c.ContentTemplate == null && ItemTemplate != null) c.ContentTemplate = ItemTemplate;
                c.Content = item;
            }
            else if (element is ContentPresenter cp)
            {
                if (cp.ContentTemplate == null && ItemTemplate != null) cp.ContentTemplate = ItemTemplate;
                cp.Content = item;
            }
            if (element is FrameworkElement fe && ItemContainerStyle != null && fe.Style == null) fe.Style = ItemContainerStyle;
        }

        protected virtual void ClearContainerForItemOverride(DependencyObject element, object item) { }

        /// <summary>
        /// Items can be changed even while ItemsSource is set; such changes are dropped at the next
        /// reload from the source. In Silverlight, changing Items while ItemsSource is in use
        /// throws InvalidOperationException.
        /// </summary>
        public ItemCollection Items { get; private set; }
        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public DataTemplate ItemTemplate { get { return (DataTemplate)GetValue(ItemTemplateProperty); } set { SetValue(ItemTemplateProperty, value); } }
        public string DisplayMemberPath { get { return (string)GetValue(DisplayMemberPathProperty); } set { SetValue(DisplayMemberPathProperty, value); } }
        public ItemsPanelTemplate ItemsPanel { get { return (ItemsPanelTemplate)GetValue(ItemsPanelProperty); } set { SetValue(ItemsPanelProperty, value); } }
        public Style ItemContainerStyle { get; set; }

        void SourceChanged(IEnumerable oldSource, IEnumerable newSource)
        {
            if (oldSource is INotifyCollectionChanged o) o.CollectionChanged -= SourceCollectionChanged;
            if (newSource is INotifyCollectionChanged n) n.CollectionChanged += SourceCollectionChanged;
            Reload();
        }

        /// <summary>Items follow each change of the source; a reset reloads them.</summary>
        void SourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            fromSource = true;
            try
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add when e.NewStartingIndex >= 0:
                        for (int i = 0; i < e.NewItems.Count; i++) Items.Insert(e.NewStartingIndex + i, e.NewItems[i]);
                        return;
                    case NotifyCollectionChangedAction.Remove when e.OldStartingIndex >= 0:
                        for (int i = 0; i < e.OldItems.Count; i++) Items.RemoveAt(e.OldStartingIndex);
                        return;
                }
            }
            finally { fromSource = false; }
            Reload();
        }

        /// <summary>Items mirror the source; they are the source's own objects.</summary>
        void Reload()
        {
            fromSource = true;
            try
            {
                Items.Clear();
                if (ItemsSource != null) foreach (var i in ItemsSource) Items.Add(i);
            }
            finally { fromSource = false; }
        }

        internal virtual void OnItemsChanged() { }
        protected virtual void OnItemsChanged(NotifyCollectionChangedEventArgs e) { }

        internal override IEnumerable<DependencyObject> LogicalChildren { get { return containers.Select(p => p.Value).Where(v => v != null).ToList(); } }
        internal override void RemoveLogicalChild(FrameworkElement child) { if (!fromSource && ItemsSource == null) Items.Remove(ItemFromContainer(child)); }

        public DependencyObject ContainerFromItem(object item)
        {
            foreach (var p in containers) if (ReferenceEquals(p.Key, item)) return p.Value;
            foreach (var p in containers) if (Equals(p.Key, item)) return p.Value;
            return null;
        }

        public object ItemFromContainer(DependencyObject container)
        {
            foreach (var p in containers) if (ReferenceEquals(p.Value, container)) return p.Key;
            return DependencyProperty.UnsetValue;
        }

        public static ItemsControl ItemsControlFromItemContainer(DependencyObject container) { return (container as FrameworkElement)?.Parent as ItemsControl; }
        public static ItemsControl GetItemsOwner(DependencyObject element) { return (element as FrameworkElement)?.Parent as ItemsControl; }
    }

    /// <summary>Maps items to their containers and back (the containers are made when items are added).</summary>
    public sealed class ItemContainerGenerator
    {
        readonly ItemsControl owner;
        internal ItemContainerGenerator(ItemsControl owner) { this.owner = owner; }
        public DependencyObject ContainerFromItem(object item) { return owner.ContainerFromItem(item); }
        public object ItemFromContainer(DependencyObject container) { return owner.ItemFromContainer(container); }
        public DependencyObject ContainerFromIndex(int index) { return index >= 0 && index < owner.containers.Count ? owner.containers[index].Value : null; }
        public int IndexFromContainer(DependencyObject container) { return owner.containers.FindIndex(p => ReferenceEquals(p.Value, container)); }
    }

    public class ListBoxItem : ContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(ListBoxItem), new PropertyMetadata(false, (d, e) =>
        {
            var item = (ListBoxItem)d;
            if ((bool)e.NewValue && item.Parent is Selector s) { var data = s.ItemFromContainer(item); if (data != DependencyProperty.UnsetValue && !Equals(s.SelectedItem, data)) s.SelectedItem = data; }
        }));
        public bool IsSelected { get { return (bool)GetValue(IsSelectedProperty); } set { SetValue(IsSelectedProperty, value); } }
    }

    public class ComboBoxItem : ListBoxItem { }

    public class ListBox : Selector
    {
        protected override bool IsItemItsOwnContainerOverride(object item) { return item is ListBoxItem; }
        protected override DependencyObject GetContainerForItemOverride() { return new ListBoxItem(); }

        /// <summary>
        /// SelectionMode is stored but ignored: only the single SelectedItem exists. SelectedItems
        /// is a fresh list of at most that one item on each read, so changing it selects nothing.
        /// In Silverlight, Multiple and Extended modes keep a live SelectedItems collection.
        /// </summary>
        public SelectionMode SelectionMode { get; set; }
        public IList SelectedItems
        {
            get { return SelectedItem == null ? new List<object>() : new List<object> { SelectedItem }; }
        }
        /// <summary>
        /// ScrollIntoView and SelectAll do nothing in this stub. Silverlight scrolls the item into
        /// view, and selects every item when the selection mode allows several.
        /// </summary>
        public void ScrollIntoView(object item) { }
        public void SelectAll() { }
    }

    public class ComboBox : Selector
    {
        protected override bool IsItemItsOwnContainerOverride(object item) { return item is ComboBoxItem; }
        protected override DependencyObject GetContainerForItemOverride() { return new ComboBoxItem(); }

        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(ComboBox), new PropertyMetadata(false, (d, e) =>
        {
            var c = (ComboBox)d;
            if ((bool)e.NewValue) c.DropDownOpened?.Invoke(c, EventArgs.Empty); else c.DropDownClosed?.Invoke(c, EventArgs.Empty);
        }));
        public bool IsDropDownOpen { get { return (bool)GetValue(IsDropDownOpenProperty); } set { SetValue(IsDropDownOpenProperty, value); } }
        public double MaxDropDownHeight { get; set; }
        public bool IsEditable { get { return false; } }
        public object SelectionBoxItem { get { return SelectedItem; } }
        public event EventHandler DropDownOpened;
        public event EventHandler DropDownClosed;
    }

    public delegate bool AutoCompleteFilterPredicate<T>(string search, T item);
    public enum AutoCompleteFilterMode { None, StartsWith, StartsWithCaseSensitive, StartsWithOrdinal, StartsWithOrdinalCaseSensitive, Contains, ContainsCaseSensitive, ContainsOrdinal, ContainsOrdinalCaseSensitive, Equals, EqualsCaseSensitive, EqualsOrdinal, EqualsOrdinalCaseSensitive, Custom }

    public delegate void PopulatingEventHandler(object sender, PopulatingEventArgs e);
    public delegate void PopulatedEventHandler(object sender, PopulatedEventArgs e);

    public class PopulatingEventArgs : RoutedEventArgs
    {
        public PopulatingEventArgs(string parameter) { Parameter = parameter; }
        public string Parameter { get; private set; }
        public bool Cancel { get; set; }
    }

    public class PopulatedEventArgs : RoutedEventArgs
    {
        public PopulatedEventArgs(IEnumerable data) { Data = data; }
        public IEnumerable Data { get; private set; }
    }

    /// <summary>The SDK's AutoCompleteBox: text, a filter over ItemsSource, the drop-down and selection.</summary>
    public class AutoCompleteBox : Control
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(AutoCompleteBox), new PropertyMetadata("", (d, e) => ((AutoCompleteBox)d).OnTextChanged(new RoutedEventArgs { OriginalSource = d })));
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(AutoCompleteBox), null);
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(AutoCompleteBox), new PropertyMetadata(null, (d, e) => ((AutoCompleteBox)d).SelectedItemChanged(e.OldValue, e.NewValue)));
        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(AutoCompleteBox), new PropertyMetadata(false, (d, e) => ((AutoCompleteBox)d).DropDownChanged((bool)e.NewValue)));
        public static readonly DependencyProperty MinimumPrefixLengthProperty = DependencyProperty.Register("MinimumPrefixLength", typeof(int), typeof(AutoCompleteBox), new PropertyMetadata(1));
        public static readonly DependencyProperty FilterModeProperty = DependencyProperty.Register("FilterMode", typeof(AutoCompleteFilterMode), typeof(AutoCompleteBox), new PropertyMetadata(AutoCompleteFilterMode.StartsWith));
        public static readonly DependencyProperty TextFilterProperty = DependencyProperty.Register("TextFilter", typeof(AutoCompleteFilterPredicate<string>), typeof(AutoCompleteBox), null);
        public static readonly DependencyProperty ItemFilterProperty = DependencyProperty.Register("ItemFilter", typeof(AutoCompleteFilterPredicate<object>), typeof(AutoCompleteBox), null);
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(AutoCompleteBox), null);
        public static readonly DependencyProperty ValueMemberPathProperty = DependencyProperty.Register("ValueMemberPath", typeof(string), typeof(AutoCompleteBox), null);
        /// <summary>
        /// IsTextCompletionEnabled and MinimumPopulateDelay are stored but never read in this stub:
        /// no text is completed inline, and populating runs at once on each text change. The SDK
        /// completes the typed text with the first match and waits the delay before populating.
        /// </summary>
        public static readonly DependencyProperty IsTextCompletionEnabledProperty = DependencyProperty.Register("IsTextCompletionEnabled", typeof(bool), typeof(AutoCompleteBox), null);
        public static readonly DependencyProperty MaxDropDownHeightProperty = DependencyProperty.Register("MaxDropDownHeight", typeof(double), typeof(AutoCompleteBox), new PropertyMetadata(double.PositiveInfinity));
        public static readonly DependencyProperty MinimumPopulateDelayProperty = DependencyProperty.Register("MinimumPopulateDelay", typeof(int), typeof(AutoCompleteBox), null);

        /// <summary>
        /// FilterMode is never read in this stub. Filtering uses ItemFilter when it is set,
        /// otherwise TextFilter, which starts as a case-insensitive StartsWith in the current
        /// culture. In the SDK, FilterMode chooses the built-in text filter, and the custom filters
        /// apply under Custom.
        /// </summary>
        public AutoCompleteBox() { TextFilter = (search, item) => item != null && item.StartsWith(search ?? "", StringComparison.CurrentCultureIgnoreCase); }

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value ?? ""); } }
        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public bool IsDropDownOpen { get { return (bool)GetValue(IsDropDownOpenProperty); } set { SetValue(IsDropDownOpenProperty, value); } }
        public int MinimumPrefixLength { get { return (int)GetValue(MinimumPrefixLengthProperty); } set { SetValue(MinimumPrefixLengthProperty, value); } }
        public AutoCompleteFilterMode FilterMode { get { return (AutoCompleteFilterMode)GetValue(FilterModeProperty); } set { SetValue(FilterModeProperty, value); } }
        public AutoCompleteFilterPredicate<string> TextFilter { get { return (AutoCompleteFilterPredicate<string>)GetValue(TextFilterProperty); } set { SetValue(TextFilterProperty, value); } }
        public AutoCompleteFilterPredicate<object> ItemFilter { get { return (AutoCompleteFilterPredicate<object>)GetValue(ItemFilterProperty); } set { SetValue(ItemFilterProperty, value); } }
        public DataTemplate ItemTemplate { get { return (DataTemplate)GetValue(ItemTemplateProperty); } set { SetValue(ItemTemplateProperty, value); } }
        public string ValueMemberPath { get { return (string)GetValue(ValueMemberPathProperty); } set { SetValue(ValueMemberPathProperty, value); } }
        public bool IsTextCompletionEnabled { get { return (bool)GetValue(IsTextCompletionEnabledProperty); } set { SetValue(IsTextCompletionEnabledProperty, value); } }
        public double MaxDropDownHeight { get { return (double)GetValue(MaxDropDownHeightProperty); } set { SetValue(MaxDropDownHeightProperty, value); } }
        public int MinimumPopulateDelay { get { return (int)GetValue(MinimumPopulateDelayProperty); } set { SetValue(MinimumPopulateDelayProperty, value); } }
        public string SearchText { get { return Text; } }

        public event RoutedEventHandler TextChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event PopulatingEventHandler Populating;
        public event PopulatedEventHandler Populated;
        public event RoutedPropertyChangingEventHandler<bool> DropDownOpening;
        public event RoutedPropertyChangedEventHandler<bool> DropDownOpened;
        public event RoutedPropertyChangedEventHandler<bool> DropDownClosed;

        /// <summary>The items the filter passes for the current text.</summary>
        public IEnumerable<object> View
        {
            get
            {
                if (ItemsSource == null) return Enumerable.Empty<object>();
                var text = Text ?? "";
                return ItemsSource.Cast<object>().Where(i => ItemFilter != null ? ItemFilter(text, i) : TextFilter == null || TextFilter(text, FormatValue(i))).ToList();
            }
        }

        string FormatValue(object item)
        {
            if (item == null) return null;
            if (!string.IsNullOrEmpty(ValueMemberPath)) return item.GetType().GetProperty(ValueMemberPath)?.GetValue(item)?.ToString();
            return item.ToString();
        }

        public void PopulateComplete() { Populated?.Invoke(this, new PopulatedEventArgs(View.ToList())); }

        protected virtual void OnTextChanged(RoutedEventArgs e)
        {
            TextChanged?.Invoke(this, e);
            // Populating here only raises Populating and Populated; typing never opens the
            // drop-down. In the SDK, a text change that yields matching items opens the drop-down.
            if ((Text ?? "").Length >= MinimumPrefixLength && MinimumPrefixLength >= 0)
            {
                var p = new PopulatingEventArgs(Text) { OriginalSource = this };
                Populating?.Invoke(this, p);
                if (!p.Cancel) PopulateComplete();
            }
        }

        void SelectedItemChanged(object oldItem, object newItem)
        {
            if (newItem != null) SetValue(TextProperty, FormatValue(newItem));
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(oldItem == null ? new List<object>() : new List<object> { oldItem }, newItem == null ? new List<object>() : new List<object> { newItem }) { OriginalSource = this });
        }

        void DropDownChanged(bool open)
        {
            if (open)
            {
                var e = new RoutedPropertyChangingEventArgs<bool>(false, true) { OriginalSource = this };
                DropDownOpening?.Invoke(this, e);
                if (e.Cancel) { SetValue(IsDropDownOpenProperty, false); return; }
                DropDownOpened?.Invoke(this, new RoutedPropertyChangedEventArgs<bool>(false, true) { OriginalSource = this });
            }
            else DropDownClosed?.Invoke(this, new RoutedPropertyChangedEventArgs<bool>(true, false) { OriginalSource = this });
        }
    }

    public delegate void RoutedPropertyChangingEventHandler<T>(object sender, RoutedPropertyChangingEventArgs<T> e);

    public class RoutedPropertyChangingEventArgs<T> : RoutedEventArgs
    {
        public RoutedPropertyChangingEventArgs(T oldValue, T newValue) { OldValue = oldValue; NewValue = newValue; }
        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
        public bool Cancel { get; set; }
    }
}

namespace System.Windows
{
    public delegate void RoutedPropertyChangedEventHandler<T>(object sender, RoutedPropertyChangedEventArgs<T> e);

    public class RoutedPropertyChangedEventArgs<T> : RoutedEventArgs
    {
        public RoutedPropertyChangedEventArgs(T oldValue, T newValue) { OldValue = oldValue; NewValue = newValue; }
        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
    }
}
