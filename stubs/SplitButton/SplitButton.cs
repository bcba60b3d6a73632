// Stand-in for Delay's SplitButton (SplitButton.dll): a button with a drop-down list of menu items, no drawing.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Delay
{
    public class SplitButton : Button
    {
        public SplitButton()
        {
            ButtonMenuItemsSource = new ObservableCollection<object>();
            ButtonMenuItemsSource.CollectionChanged += (s, e) =>
            {
                if (e.OldItems != null) foreach (var o in e.OldItems) RemoveChild(o);
                if (e.NewItems != null) foreach (var o in e.NewItems) AddChild(o);
            };
        }

        /// <summary>The items of the drop-down menu.</summary>
        public ObservableCollection<object> ButtonMenuItemsSource { get; private set; }

        internal override System.Collections.Generic.IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                foreach (var c in base.LogicalChildren) yield return c;
                foreach (var i in ButtonMenuItemsSource) if (i is DependencyObject d) yield return d;
            }
        }
    }
}
