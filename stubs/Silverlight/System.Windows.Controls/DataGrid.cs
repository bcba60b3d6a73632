// Stand-in for Silverlight 5's SDK DataGrid: one row per item (LoadingRow raised as each row is made),
// cells made by the columns, selection and edit events; nothing is laid out or drawn.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;

namespace System.Windows.Controls
{
    /// <summary>
    /// Mimics the SDK DataGrid without virtualization: every item gets its own row and cells as
    /// soon as the source or the columns change. LoadingRow therefore fires for every item, not
    /// only for rows brought into view as in Silverlight. Rows are never recycled for other items.
    /// </summary>
    public enum DataGridEditAction { Cancel, Commit }
    public enum DataGridSelectionMode { Extended, Single }
    public enum DataGridHeadersVisibility { None = 0, Column = 1, Row = 2, All = 3 }

    public class DataGridRowEventArgs : EventArgs
    {
        public DataGridRowEventArgs(DataGridRow dataGridRow) { Row = dataGridRow; }
        public DataGridRow Row { get; private set; }
    }

    public class DataGridCellEditEndedEventArgs : EventArgs
    {
        public DataGridCellEditEndedEventArgs(DataGridColumn column, DataGridRow row, DataGridEditAction editAction) { Column = column; Row = row; EditAction = editAction; }
        public DataGridColumn Column { get; private set; }
        public DataGridRow Row { get; private set; }
        public DataGridEditAction EditAction { get; private set; }
    }

    public abstract class DataGridColumn : DependencyObject
    {
        public object Header { get; set; }
        public bool IsReadOnly { get; set; }
        public DataGridLength Width { get; set; }
        public Visibility Visibility { get; set; }
        public bool CanUserSort { get; set; } = true;
        public string SortMemberPath { get; set; }
        public int DisplayIndex { get; set; }
        internal DataGrid OwningGrid { get; set; }

        /// <summary>The element the column shows in the row's cell.</summary>
        public FrameworkElement GetCellContent(DataGridRow dataGridRow)
        {
            int i = OwningGrid?.Columns.IndexOf(this) ?? -1;
            return i >= 0 && dataGridRow != null && i < dataGridRow.Cells.Count ? dataGridRow.Cells[i].Content as FrameworkElement : null;
        }

        protected abstract FrameworkElement GenerateElement(DataGridCell cell, object dataItem);
        internal FrameworkElement Generate(DataGridCell cell, object dataItem) { return GenerateElement(cell, dataItem); }
    }

    public abstract class DataGridBoundColumn : DataGridColumn
    {
        public Binding Binding { get; set; }
    }

    public class DataGridTextColumn : DataGridBoundColumn
    {
        public double FontSize { get; set; }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var text = new TextBlock();
            if (Binding != null) text.SetBinding(TextBlock.TextProperty, Binding);
            return text;
        }
    }

    public class DataGridCheckBoxColumn : DataGridBoundColumn
    {
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var box = new CheckBox { IsEnabled = false };
            if (Binding != null) box.SetBinding(Primitives.ToggleButton.IsCheckedProperty, Binding);
            return box;
        }
    }

    public class DataGridTemplateColumn : DataGridColumn
    {
        public DataTemplate CellTemplate { get; set; }
        public DataTemplate CellEditingTemplate { get; set; }
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem) { return CellTemplate?.LoadContent() as FrameworkElement; }
    }

    public struct DataGridLength
    {
        public DataGridLength(double value) { Value = value; }
        public double Value { get; private set; }
        public static DataGridLength Auto { get { return new DataGridLength(double.NaN); } }
    }

    public sealed class DataGridCell : ContentControl
    {
        public DataGridColumn Column { get; internal set; }
        public DataGridRow OwningRow { get; internal set; }
    }

    public class DataGridRow : Control
    {
        internal readonly List<DataGridCell> Cells = new List<DataGridCell>();
        internal int index;
        public object Header { get; set; }
        public bool IsSelected { get; internal set; }
        public int GetIndex() { return index; }
        public static DataGridRow GetRowContainingElement(FrameworkElement element)
        {
            for (var e = element; e != null; e = e.Parent as FrameworkElement) if (e is DataGridRow r) return r;
            return null;
        }
        internal override IEnumerable<DependencyObject> LogicalChildren { get { return Cells.ToList(); } }
    }

    public class DataGrid : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(DataGrid), new PropertyMetadata(null, (d, e) => ((DataGrid)d).SourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue)));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(DataGrid), new PropertyMetadata(null, (d, e) => ((DataGrid)d).SelectedItemChanged(e.OldValue, e.NewValue)));
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(DataGrid), new PropertyMetadata(-1, (d, e) => ((DataGrid)d).SelectedIndexChanged((int)e.NewValue)));
        /// <summary>
        /// The value is stored and nothing more: no columns are generated from item properties
        /// here, whatever it is set to. In Silverlight, true builds a column for each public
        /// property of the item type.
        /// </summary>
        public static readonly DependencyProperty AutoGenerateColumnsProperty = DependencyProperty.Register("AutoGenerateColumns", typeof(bool), typeof(DataGrid), new PropertyMetadata(true));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(DataGrid), null);

        readonly List<DataGridRow> rows = new List<DataGridRow>();
        readonly List<object> items = new List<object>();
        bool syncing;

        public DataGrid()
        {
            Columns = new ObservableCollection<DataGridColumn>();
            Columns.CollectionChanged += (s, e) => { foreach (var c in Columns) c.OwningGrid = this; Reload(); };
        }

        public ObservableCollection<DataGridColumn> Columns { get; private set; }
        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        /// <summary>
        /// Each read builds a new list holding at most the one SelectedItem. Adding to that list
        /// selects nothing, and Extended mode has no effect. Silverlight gives a live list of all
        /// selected items.
        /// </summary>
        public IList SelectedItems { get { return SelectedItem == null ? new List<object>() : new List<object> { SelectedItem }; } }
        public bool AutoGenerateColumns { get { return (bool)GetValue(AutoGenerateColumnsProperty); } set { SetValue(AutoGenerateColumnsProperty, value); } }
        public bool IsReadOnly { get { return (bool)GetValue(IsReadOnlyProperty); } set { SetValue(IsReadOnlyProperty, value); } }
        public DataGridSelectionMode SelectionMode { get; set; }
        public DataGridHeadersVisibility HeadersVisibility { get; set; }
        public bool CanUserSortColumns { get; set; } = true;
        public bool CanUserResizeColumns { get; set; } = true;
        public bool CanUserReorderColumns { get; set; } = true;
        public DataGridColumn CurrentColumn { get; set; }

        public event EventHandler<DataGridRowEventArgs> LoadingRow;
        public event EventHandler<DataGridRowEventArgs> UnloadingRow;
        public event EventHandler<DataGridCellEditEndedEventArgs> CellEditEnded;
        public event SelectionChangedEventHandler SelectionChanged;

        void SourceChanged(IEnumerable oldSource, IEnumerable newSource)
        {
            if (oldSource is INotifyCollectionChanged o) o.CollectionChanged -= SourceCollectionChanged;
            if (newSource is INotifyCollectionChanged n) n.CollectionChanged += SourceCollectionChanged;
            Reload();
        }

        void SourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) { Reload(); }

        /// <summary>Keeps one row per item: rows of removed items unload, new items get a row (LoadingRow).</summary>
        void Reload()
        {
            var now = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var old = rows.ToList();
            var kept = new List<DataGridRow>();
            var made = new List<DataGridRow>();
            foreach (var item in now)
            {
                var r = old.FirstOrDefault(x => ReferenceEquals(x.DataContext, item));
                if (r != null) { old.Remove(r); kept.Add(r); continue; }
                r = new DataGridRow { DataContext = item };
                foreach (var c in Columns)
                {
                    var cell = new DataGridCell { Column = c, OwningRow = r };
                    cell.Content = c.Generate(cell, item);
                    r.Cells.Add(cell);
                    r.AddChild(cell);
                }
                kept.Add(r);
                made.Add(r);
            }
            items.Clear(); items.AddRange(now);
            rows.Clear(); rows.AddRange(kept);
            for (int i = 0; i < rows.Count; i++) rows[i].index = i;
            foreach (var r in old) { RemoveChild(r); UnloadingRow?.Invoke(this, new DataGridRowEventArgs(r)); }
            foreach (var r in made) { AddChild(r); LoadingRow?.Invoke(this, new DataGridRowEventArgs(r)); }
            if (SelectedItem != null && !items.Contains(SelectedItem)) SelectedItem = null;
            else if (SelectedItem != null) { syncing = true; SelectedIndex = items.IndexOf(SelectedItem); syncing = false; }
        }

        internal override IEnumerable<DependencyObject> LogicalChildren { get { return rows.ToList(); } }

        void SelectedItemChanged(object oldItem, object newItem)
        {
            if (syncing) return;
            syncing = true;
            try
            {
                SelectedIndex = newItem == null ? -1 : items.IndexOf(newItem);
                foreach (var r in rows) r.IsSelected = ReferenceEquals(r.DataContext, newItem);
            }
            finally { syncing = false; }
            var args = new SelectionChangedEventArgs(oldItem == null ? new List<object>() : new List<object> { oldItem }, newItem == null ? new List<object>() : new List<object> { newItem }) { OriginalSource = this };
            SelectionChanged?.Invoke(this, args);
        }

        void SelectedIndexChanged(int index)
        {
            if (syncing) return;
            SelectedItem = index >= 0 && index < items.Count ? items[index] : null;
        }

        /// <summary>
        /// Does nothing here; Silverlight scrolls the item's row into view.
        /// </summary>
        public void ScrollIntoView(object item, DataGridColumn column) { }

        bool editing;
        public bool BeginEdit() { if (IsReadOnly || SelectedItem == null) return false; editing = true; return true; }
        public bool CommitEdit() { return EndEdit(DataGridEditAction.Commit); }
        public bool CancelEdit() { return EndEdit(DataGridEditAction.Cancel); }

        /// <summary>Ends the edit of the selected row's current cell and raises CellEditEnded.</summary>
        bool EndEdit(DataGridEditAction action)
        {
            if (!editing) return true;
            editing = false;
            var row = rows.FirstOrDefault(r => r.IsSelected);
            CellEditEnded?.Invoke(this, new DataGridCellEditEndedEventArgs(CurrentColumn ?? Columns.FirstOrDefault(), row, action));
            return true;
        }
    }
}
