// Stand-in for Silverlight 5: CollectionViewSource and its view (the source's items that pass Filter, kept current).
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace System.ComponentModel
{
    /// <summary>
    /// Only filtering is kept; the currency, sorting and grouping members of Silverlight's
    /// ICollectionView are absent here, and CanFilter is fixed at true.
    /// </summary>
    public interface ICollectionView : IEnumerable, INotifyCollectionChanged
    {
        Predicate<object> Filter { get; set; }
        bool CanFilter { get; }
        IEnumerable SourceCollection { get; }
        void Refresh();
    }
}

namespace System.Windows.Data
{
    public class CollectionViewSource : DependencyObject
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(object), typeof(CollectionViewSource), new PropertyMetadata(null, (d, e) => ((CollectionViewSource)d).view.SetSource(e.NewValue as IEnumerable)));
        readonly FilteredView view = new FilteredView();
        public object Source { get { return GetValue(SourceProperty); } set { SetValue(SourceProperty, value); } }

        /// <summary>One view for the life of the source holder; it follows Source.</summary>
        public ICollectionView View { get { return view; } }

        sealed class FilteredView : ICollectionView
        {
            IEnumerable source;
            Predicate<object> filter;
            public event NotifyCollectionChangedEventHandler CollectionChanged;
            public bool CanFilter { get { return true; } }
            public IEnumerable SourceCollection { get { return source; } }
            public Predicate<object> Filter { get { return filter; } set { filter = value; Refresh(); } }

            internal void SetSource(IEnumerable s)
            {
                if (source is INotifyCollectionChanged o) o.CollectionChanged -= SourceChanged;
                source = s;
                if (source is INotifyCollectionChanged n) n.CollectionChanged += SourceChanged;
                Refresh();
            }

            void SourceChanged(object sender, NotifyCollectionChangedEventArgs e) { Refresh(); }
            public void Refresh() { CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)); }

            public IEnumerator GetEnumerator()
            {
                var items = source?.Cast<object>() ?? Enumerable.Empty<object>();
                return (filter == null ? items : items.Where(i => filter(i))).ToList().GetEnumerator();
            }
        }
    }
}
