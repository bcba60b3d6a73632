// Stand-in for Silverlight 5: data binding along a property path, with change notification from
// dependency properties and INotifyPropertyChanged, converters and two-way updates.
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace System.Windows.Data
{
    public enum BindingMode { OneWay = 1, OneTime = 2, TwoWay = 3 }
    public enum UpdateSourceTrigger { Default, Explicit, PropertyChanged }
    public enum RelativeSourceMode { TemplatedParent = 1, Self = 2, FindAncestor = 3 }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public sealed class RelativeSource
    {
        public RelativeSource() { }
        public RelativeSource(RelativeSourceMode mode) { Mode = mode; }
        public RelativeSourceMode Mode { get; set; }
    }

    public abstract class BindingBase
    {
        public object FallbackValue { get; set; }
        public string StringFormat { get; set; }
        public object TargetNullValue { get; set; }
    }

    public class Binding : BindingBase
    {
        public Binding() { }
        public Binding(string path) { Path = new PropertyPath(path); }
        public PropertyPath Path { get; set; }
        public object Source { get; set; }
        public string ElementName { get; set; }
        public RelativeSource RelativeSource { get; set; }
        public BindingMode Mode { get; set; } = BindingMode.OneWay;
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public CultureInfo ConverterCulture { get; set; }
        public UpdateSourceTrigger UpdateSourceTrigger { get; set; }
        /// <summary>
        /// The validation settings are never read in this stub. In Silverlight,
        /// ValidatesOnExceptions turns an exception from the source setter into a validation error.
        /// </summary>
        public bool NotifyOnValidationError { get; set; }
        public bool ValidatesOnExceptions { get; set; }
        public bool ValidatesOnDataErrors { get; set; }
        public bool ValidatesOnNotifyDataErrors { get; set; }
    }

    public sealed class BindingExpression
    {
        readonly FrameworkElement target;
        readonly DependencyProperty property;
        readonly Binding binding;
        object source, leaf;
        string leafName;
        INotifyPropertyChanged notifier;
        bool updating;

        internal BindingExpression(FrameworkElement target, DependencyProperty property, Binding binding)
        {
            this.target = target; this.property = property; this.binding = binding;
        }

        public Binding ParentBinding { get { return binding; } }
        public object DataItem { get { return source; } }

        internal void Activate()
        {
            // In TwoWay mode every change of the bound property is pushed back to the source here,
            // whatever UpdateSourceTrigger says. In Silverlight, Explicit waits for UpdateSource,
            // and a TextBox's Text by default waits for lost focus.
            target.AnyPropertyChanged += (s, e) =>
            {
                if (target.GetBindingExpression(property) != this) return;
                if (e.Property == FrameworkElement.DataContextProperty && binding.Source == null && binding.ElementName == null) Refresh();
                else if (e.Property == property && !updating && binding.Mode == BindingMode.TwoWay) UpdateSource();
            };
            target.Loaded += (s, e) => { if (binding.ElementName != null && source == null) Refresh(); };
            Refresh();
        }

        object FindSource()
        {
            if (binding.Source is CollectionViewSource cvs) return cvs.View;
            if (binding.Source != null) return binding.Source;
            if (binding.ElementName != null) return target.FindName(binding.ElementName);
            // Any relative source gives the target itself, as Self does. In Silverlight,
            // TemplatedParent gives the templated parent and FindAncestor searches the ancestors.
            if (binding.RelativeSource != null) return target;
            return target.DataContext;
        }

        void Refresh()
        {
            source = FindSource();
            var value = Walk(source);
            updating = true;
            try
            {
                if (value == DependencyProperty.UnsetValue) value = binding.FallbackValue ?? DependencyProperty.UnsetValue;
                else if (binding.Converter != null) value = binding.Converter.Convert(value, property.PropertyType, binding.ConverterParameter, binding.ConverterCulture ?? CultureInfo.CurrentCulture);
                else if (binding.StringFormat != null && value != null) value = string.Format(binding.StringFormat.Contains("{") ? binding.StringFormat : "{0:" + binding.StringFormat + "}", value);
                if (value == null && binding.TargetNullValue != null) value = binding.TargetNullValue;
                // A null that the target's value type cannot hold gives the property's default, as a failed conversion does.
                if (value == null && property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null) value = DependencyProperty.UnsetValue;
                if (value == DependencyProperty.UnsetValue) target.SetValue(property, property.GetMetadata(null).DefaultValue);
                else target.SetValue(property, value);
            }
            finally { updating = false; }
        }

        /// <summary>Follows the path to its last part, listening to that part's owner for changes.</summary>
        object Walk(object from)
        {
            var path = binding.Path?.Path;
            if (notifier != null) notifier.PropertyChanged -= OnSourceChanged;
            if (leaf is DependencyObject old) old.AnyPropertyChanged -= OnDependencyChanged;
            leaf = null; notifier = null; leafName = null;
            if (from == null) return DependencyProperty.UnsetValue;
            if (string.IsNullOrEmpty(path) || path == ".") return from;
            var parts = path.Split('.');
            object current = from;
            for (int i = 0; i < parts.Length; i++)
            {
                if (current == null) return DependencyProperty.UnsetValue;
                var name = parts[i].Trim('(', ')');
                if (i == parts.Length - 1)
                {
                    leaf = current; leafName = name;
                    // Listeners are added whatever the mode, so a OneTime binding keeps updating
                    // here, unlike in Silverlight.
                    if (current is INotifyPropertyChanged n) { notifier = n; n.PropertyChanged += OnSourceChanged; }
                    if (current is DependencyObject d) d.AnyPropertyChanged += OnDependencyChanged;
                }
                var p = current.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (p == null) return DependencyProperty.UnsetValue;
                // As in Silverlight, a getter that throws gives no value instead of failing the binding.
                try { current = p.GetValue(current); }
                catch (Reflection.TargetInvocationException) { return DependencyProperty.UnsetValue; }
            }
            return current;
        }

        void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == leafName) Refresh();
        }

        void OnDependencyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property.Name == leafName) Refresh();
        }

        public void UpdateSource()
        {
            if (leaf == null || leafName == null) return;
            var p = leaf.GetType().GetProperty(leafName, BindingFlags.Public | BindingFlags.Instance);
            if (p == null || !p.CanWrite) return;
            var value = target.GetValue(property);
            if (binding.Converter != null) value = binding.Converter.ConvertBack(value, p.PropertyType, binding.ConverterParameter, binding.ConverterCulture ?? CultureInfo.CurrentCulture);
            updating = true;
            try { p.SetValue(leaf, Markup.XamlValueConverter.Convert(value, p.PropertyType)); }
            finally { updating = false; }
        }
    }
}

namespace System.Windows
{
    public sealed class PropertyPath
    {
        /// <summary>
        /// The path parameters are ignored here, so a numbered part such as (0) does not resolve to
        /// its parameter as it does in Silverlight.
        /// </summary>
        public PropertyPath(string path, params object[] pathParameters) { Path = path; }
        public PropertyPath(object parameter) { Property = parameter as DependencyProperty; Path = Property != null ? Property.Name : parameter?.ToString(); }
        public string Path { get; private set; }
        /// <summary>The property the path was made from, attached ones (Canvas.Left) included.</summary>
        internal DependencyProperty Property { get; private set; }
    }
}
