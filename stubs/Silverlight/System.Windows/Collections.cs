// Stand-in for Silverlight 5: the collection base of the element model.
using System.Collections.ObjectModel;

namespace System.Windows
{
    public class PresentationFrameworkCollection<T> : Collection<T>
    {
        /// <summary>Called for each item added or removed (panels make them their children).</summary>
        internal Action<T> added, removed;

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); added?.Invoke(item); }
        protected override void SetItem(int index, T item) { removed?.Invoke(this[index]); base.SetItem(index, item); added?.Invoke(item); }
        protected override void RemoveItem(int index) { var item = this[index]; base.RemoveItem(index); removed?.Invoke(item); }
        protected override void ClearItems() { var old = new T[Count]; CopyTo(old, 0); base.ClearItems(); foreach (var i in old) removed?.Invoke(i); }
    }
}
