// Stand-in for Silverlight 5: the dependency-property store.
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Threading;

namespace System.Windows
{
    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);
    public delegate void DependencyPropertyChangedEventHandler(object sender, DependencyPropertyChangedEventArgs e);

    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue) { DefaultValue = defaultValue; }
        public PropertyMetadata(PropertyChangedCallback propertyChangedCallback) { PropertyChangedCallback = propertyChangedCallback; }
        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback) { DefaultValue = defaultValue; PropertyChangedCallback = propertyChangedCallback; }
        public object DefaultValue { get; internal set; }
        public PropertyChangedCallback PropertyChangedCallback { get; private set; }
    }

    public sealed class DependencyPropertyChangedEventArgs : EventArgs
    {
        internal DependencyPropertyChangedEventArgs(DependencyProperty property, object oldValue, object newValue)
        {
            Property = property; OldValue = oldValue; NewValue = newValue;
        }
        public DependencyProperty Property { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public class DependencyProperty
    {
        public static readonly object UnsetValue = new object();
        static readonly Dictionary<(Type, string), DependencyProperty> registered = new Dictionary<(Type, string), DependencyProperty>();

        DependencyProperty(string name, Type propertyType, Type ownerType, PropertyMetadata metadata, bool attached)
        {
            Name = name; PropertyType = propertyType; OwnerType = ownerType; IsAttached = attached;
            Metadata = metadata ?? new PropertyMetadata(null);
            if (Metadata.DefaultValue == null && propertyType.IsValueType && Nullable.GetUnderlyingType(propertyType) == null)
                Metadata.DefaultValue = Activator.CreateInstance(propertyType);
        }

        public string Name { get; private set; }
        public Type PropertyType { get; private set; }
        public Type OwnerType { get; private set; }
        public bool IsAttached { get; private set; }
        internal PropertyMetadata Metadata { get; private set; }

        public PropertyMetadata GetMetadata(Type forType) { return Metadata; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return Add(new DependencyProperty(name, propertyType, ownerType, typeMetadata, false));
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return Add(new DependencyProperty(name, propertyType, ownerType, defaultMetadata, true));
        }

        static DependencyProperty Add(DependencyProperty p)
        {
            lock (registered) registered[(p.OwnerType, p.Name)] = p;
            return p;
        }

        /// <summary>Finds a property registered by the type or one of its bases (used by the XAML loader and bindings).</summary>
        internal static DependencyProperty Find(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
                lock (registered)
                    if (registered.TryGetValue((t, name), out var p)) return p;
            }
            return null;
        }
    }

    public abstract class DependencyObject
    {
        readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();
        internal readonly Dictionary<DependencyProperty, BindingExpression> bindings = new Dictionary<DependencyProperty, BindingExpression>();

        protected DependencyObject() { Dispatcher = Dispatcher.Current; }

        public Dispatcher Dispatcher { get; }

        public bool CheckAccess() { return Dispatcher.CheckAccess(); }

        public object GetValue(DependencyProperty dp)
        {
            if (values.TryGetValue(dp, out var v)) return v;
            var inherited = GetInheritedValue(dp);
            return inherited != DependencyProperty.UnsetValue ? inherited : dp.Metadata.DefaultValue;
        }

        /// <summary>Lets an element hand down a value (DataContext) from its parents.</summary>
        internal virtual object GetInheritedValue(DependencyProperty dp) { return DependencyProperty.UnsetValue; }

        internal bool HasLocalValue(DependencyProperty dp) { return values.ContainsKey(dp); }

        public object ReadLocalValue(DependencyProperty dp)
        {
            return values.TryGetValue(dp, out var v) ? v : DependencyProperty.UnsetValue;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            if (value is BindingExpression) return;
            if (value == DependencyProperty.UnsetValue) { ClearValue(dp); return; }
            var old = GetValue(dp);
            values[dp] = Coerce(dp, value);
            Changed(dp, old);
        }

        public void ClearValue(DependencyProperty dp)
        {
            var old = GetValue(dp);
            values.Remove(dp);
            bindings.Remove(dp);
            Changed(dp, old);
        }

        static object Coerce(DependencyProperty dp, object value)
        {
            // A value that is not of the property type goes through the XAML converter. If the
            // converter throws, the value is stored unchanged. Silverlight's SetValue throws an
            // ArgumentException for a value of the wrong type.
            if (value == null || dp.PropertyType.IsInstanceOfType(value)) return value;
            try { return Markup.XamlValueConverter.Convert(value, dp.PropertyType); }
            catch (Exception) { return value; }
        }

        internal void Changed(DependencyProperty dp, object old)
        {
            var now = GetValue(dp);
            if (Equals(old, now)) return;
            var args = new DependencyPropertyChangedEventArgs(dp, old, now);
            dp.Metadata.PropertyChangedCallback?.Invoke(this, args);
            OnPropertyChanged(args);
        }

        /// <summary>Raised for every change of a dependency property (bindings listen here).</summary>
        internal event EventHandler<DependencyPropertyChangedEventArgs> AnyPropertyChanged;

        internal virtual void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            AnyPropertyChanged?.Invoke(this, e);
        }
    }
}
