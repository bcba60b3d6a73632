// Stand-in for Silverlight 5: resources, styles and templates.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Markup;
using System.Xml.Linq;

namespace System.Windows
{
    public class ResourceDictionary : DependencyObject, IDictionary<object, object>, IDictionary
    {
        readonly Dictionary<object, object> items = new Dictionary<object, object>();
        /// <summary>
        /// Setting Source loads nothing in this stub. Silverlight fills the dictionary from the
        /// XAML found at that Uri.
        /// </summary>
        public Uri Source { get; set; }
        public PresentationFrameworkCollection<ResourceDictionary> MergedDictionaries { get; } = new PresentationFrameworkCollection<ResourceDictionary>();

        public object this[object key]
        {
            get
            {
                if (items.TryGetValue(key, out var v)) return v;
                foreach (var m in MergedDictionaries.Reverse())
                    if (m.Contains(key)) return m[key];
                return null;
            }
            set { items[key] = value; }
        }

        public bool Contains(object key) { return items.ContainsKey(key) || MergedDictionaries.Any(m => m.Contains(key)); }
        public void Add(object key, object value) { items.Add(key, value); }
        public bool Remove(object key) { return items.Remove(key); }
        public void Clear() { items.Clear(); }
        public int Count { get { return items.Count; } }
        public ICollection<object> Keys { get { return items.Keys; } }
        public ICollection<object> Values { get { return items.Values; } }
        public bool ContainsKey(object key) { return Contains(key); }
        public bool TryGetValue(object key, out object value) { value = this[key]; return Contains(key); }
        bool ICollection<KeyValuePair<object, object>>.IsReadOnly { get { return false; } }
        void ICollection<KeyValuePair<object, object>>.Add(KeyValuePair<object, object> item) { items.Add(item.Key, item.Value); }
        bool ICollection<KeyValuePair<object, object>>.Contains(KeyValuePair<object, object> item) { return items.Contains(item); }
        void ICollection<KeyValuePair<object, object>>.CopyTo(KeyValuePair<object, object>[] array, int index) { ((ICollection<KeyValuePair<object, object>>)items).CopyTo(array, index); }
        bool ICollection<KeyValuePair<object, object>>.Remove(KeyValuePair<object, object> item) { return items.Remove(item.Key); }
        public IEnumerator<KeyValuePair<object, object>> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
        bool IDictionary.IsFixedSize { get { return false; } }
        bool IDictionary.IsReadOnly { get { return false; } }
        ICollection IDictionary.Keys { get { return items.Keys; } }
        ICollection IDictionary.Values { get { return items.Values; } }
        IDictionaryEnumerator IDictionary.GetEnumerator() { return items.GetEnumerator(); }
        void IDictionary.Remove(object key) { items.Remove(key); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return items; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
    }

    public abstract class SetterBase : DependencyObject
    {
        public bool IsSealed { get; internal set; }
    }

    public sealed class Setter : SetterBase
    {
        public Setter() { }
        public Setter(DependencyProperty property, object value) { Property = property; Value = value; }
        public DependencyProperty Property { get; set; }
        public object Value { get; set; }
    }

    public sealed class SetterBaseCollection : PresentationFrameworkCollection<SetterBase> { }

    [ContentProperty("Setters")]
    public sealed class Style : DependencyObject
    {
        public Style() { }
        public Style(Type targetType) { TargetType = targetType; }
        public Type TargetType { get; set; }
        public Style BasedOn { get; set; }
        public SetterBaseCollection Setters { get; } = new SetterBaseCollection();
        public bool IsSealed { get; private set; }
        /// <summary>
        /// Only the flag is set, and Setters and TargetType can still be changed afterwards. In
        /// Silverlight, changing a sealed style throws.
        /// </summary>
        public void Seal() { IsSealed = true; }

        internal IEnumerable<Setter> AllSetters()
        {
            if (BasedOn != null) foreach (var s in BasedOn.AllSetters()) yield return s;
            foreach (var s in Setters.OfType<Setter>()) yield return s;
        }
    }

    /// <summary>A template keeps its XAML and builds a new tree each time it is loaded.</summary>
    public abstract class FrameworkTemplate : DependencyObject
    {
        internal XElement xaml;
        internal object component;

        internal DependencyObject Build()
        {
            if (xaml == null) return null;
            var first = xaml.Elements().FirstOrDefault(e => !e.Name.LocalName.Contains("."));
            return first == null ? null : XamlLoader.CreateTree(first, component) as DependencyObject;
        }
    }

    public class DataTemplate : FrameworkTemplate
    {
        public Type DataType { get; set; }
        public DependencyObject LoadContent() { return Build(); }
    }

    /// <summary>The SDK's template of a tree's item: its children come from ItemsSource, bound on the item.</summary>
    public class HierarchicalDataTemplate : DataTemplate
    {
        public Data.Binding ItemsSource { get; set; }
    }

    public sealed class ControlTemplate : FrameworkTemplate
    {
        public Type TargetType { get; set; }
    }

    public sealed class ItemsPanelTemplate : FrameworkTemplate { }
}
