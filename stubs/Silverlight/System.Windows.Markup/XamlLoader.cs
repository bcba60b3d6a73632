// Stand-in for Silverlight 5's XAML parser: builds the element tree of a .xaml at run time.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Media;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class XmlnsDefinitionAttribute : Attribute
    {
        public XmlnsDefinitionAttribute(string xmlNamespace, string clrNamespace) { XmlNamespace = xmlNamespace; ClrNamespace = clrNamespace; }
        public string XmlNamespace { get; private set; }
        public string ClrNamespace { get; private set; }
        public string AssemblyName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public class XamlParseException : Exception
    {
        public XamlParseException(string message) : base(message) { }
        public XamlParseException(string message, Exception inner) : base(message, inner) { }
    }

    public static class XamlReader
    {
        public static object Load(string xaml)
        {
            var root = XDocument.Parse(xaml).Root;
            // The loader has no component and no name scope here, so x:Name values are neither
            // registered nor findable on the result, and event attributes look for handlers on the
            // element itself; Silverlight's XamlReader.Load gives the root a name scope and
            // rejects event attributes.
            return new XamlLoader(null).Create(root);
        }
    }

    /// <summary>
    /// Creates elements (default, sdk, toolkit and clr-namespace xmlns), sets content, children and
    /// the simple property values it can convert, resolves StaticResource, registers names and
    /// hooks event attributes to the component's methods. An unknown element type is an error.
    /// </summary>
    internal sealed class XamlLoader
    {
        internal const string X = "http://schemas.microsoft.com/winfx/2006/xaml";
        static readonly string[] Ignored = { "http://schemas.microsoft.com/expression/blend/2008", "http://schemas.openxmlformats.org/markup-compatibility/2006" };
        static Dictionary<string, List<(Assembly, string)>> xmlns;

        readonly object component;
        FrameworkElement scope;
        readonly List<object> ancestors = new List<object>();

        internal XamlLoader(object component)
        {
            this.component = component;
            scope = component as FrameworkElement;
        }

        internal static void LoadInto(object component, Stream stream)
        {
            var root = XDocument.Load(stream).Root;
            var loader = new XamlLoader(component);
            loader.Populate(component, root);
        }

        internal static object CreateTree(XElement e, object component)
        {
            var loader = new XamlLoader(component);
            loader.scope = null;
            var o = loader.Create(e);
            if (o is FrameworkElement f && loader.pendingNames != null)
                foreach (var n in loader.pendingNames) f.RegisterName(n.Key, n.Value);
            return o;
        }

        Dictionary<string, object> pendingNames;

        // ---- types ----

        static Dictionary<string, List<(Assembly, string)>> Xmlns()
        {
            if (xmlns != null) return xmlns;
            var map = new Dictionary<string, List<(Assembly, string)>>();
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                foreach (var d in a.GetCustomAttributes<XmlnsDefinitionAttribute>())
                {
                    if (!map.TryGetValue(d.XmlNamespace, out var list)) map[d.XmlNamespace] = list = new List<(Assembly, string)>();
                    list.Add((a, d.ClrNamespace));
                }
            return xmlns = map;
        }

        internal static Type ResolveType(string uri, string name)
        {
            if (uri.StartsWith("clr-namespace:"))
            {
                var ns = uri.Substring("clr-namespace:".Length);
                int semi = ns.IndexOf(';');
                if (semi >= 0) ns = ns.Substring(0, semi);
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    var t = a.GetType(ns + "." + name);
                    if (t != null) return t;
                }
                return null;
            }
            if (Xmlns().TryGetValue(uri, out var list))
                foreach (var (a, ns) in list)
                {
                    var t = a.GetType(ns + "." + name);
                    if (t != null) return t;
                }
            return null;
        }

        static Type ResolveTypeName(XElement context, string qualified)
        {
            var parts = qualified.Split(':');
            var ns = parts.Length == 2 ? context.GetNamespaceOfPrefix(parts[0]) : context.GetDefaultNamespace();
            var t = ResolveType(ns?.NamespaceName ?? "", parts[parts.Length - 1]);
            if (t == null) throw new XamlParseException("type " + qualified + " not found");
            return t;
        }

        // ---- elements ----

        internal object Create(XElement e)
        {
            if (e.Name.NamespaceName == X)
            {
                switch (e.Name.LocalName)
                {
                    case "String": return e.Value;
                    case "Double": return double.Parse(e.Value, CultureInfo.InvariantCulture);
                    case "Int32": return int.Parse(e.Value, CultureInfo.InvariantCulture);
                    case "Boolean": return bool.Parse(e.Value);
                }
            }
            var type = ResolveType(e.Name.NamespaceName, e.Name.LocalName);
            if (type == null) throw new XamlParseException("XAML element type '" + e.Name.LocalName + "' of xmlns '" + e.Name.NamespaceName + "' not found");
            object o;
            // Non-public parameterless constructors are accepted as well, whereas Silverlight's
            // parser needs a public one.
            try { o = Activator.CreateInstance(type, true); }
            catch (TargetInvocationException ex) { throw new XamlParseException("creating " + type.Name + " failed: " + ex.InnerException?.Message, ex.InnerException); }
            // Template content is kept as XML and built later. Of its attributes only TargetType,
            // DataType and ItemsSource are applied; the rest are skipped.
            if (o is FrameworkTemplate template)
            {
                template.xaml = e;
                template.component = component;
                SetAttributes(o, e);
                return o;
            }
            Populate(o, e);
            return o;
        }

        void Populate(object o, XElement e)
        {
            ancestors.Add(o);
            try
            {
                SetAttributes(o, e);
                var content = ContentProperty(o.GetType());
                var loose = new List<object>();
                foreach (var node in e.Nodes())
                {
                    if (node is XElement c)
                    {
                        // Elements from the Blend and markup-compatibility namespaces are always
                        // skipped, whether or not mc:Ignorable lists them.
                        if (Ignored.Contains(c.Name.NamespaceName)) continue;
                        if (c.Name.LocalName.Contains("."))
                            SetPropertyElement(o, c);
                        else
                            loose.Add(Create(c));
                    }
                    else if (node is XText t && !string.IsNullOrWhiteSpace(t.Value))
                        loose.Add(t.Value.Trim());
                }
                if (loose.Count > 0) AddContent(o, content, loose, e);
            }
            finally { ancestors.RemoveAt(ancestors.Count - 1); }
        }

        static string ContentProperty(Type t)
        {
            return t.GetCustomAttribute<ContentPropertyAttribute>(true)?.Name;
        }

        void AddContent(object o, string content, List<object> items, XElement e)
        {
            if (o is ResourceDictionary rd) { foreach (var i in items) AddResource(rd, i); return; }
            if (content == null)
            {
                if (o is IList list) { foreach (var i in items) list.Add(i); return; }
                throw new XamlParseException(o.GetType().Name + " takes no content");
            }
            var p = FindProperty(o.GetType(), content);
            if (p == null) throw new XamlParseException(o.GetType().Name + " has no content property " + content);
            AssignToProperty(o, p, items);
        }

        void AssignToProperty(object o, PropertyInfo p, List<object> items)
        {
            var current = p.CanRead ? p.GetValue(o) : null;
            if (current is ResourceDictionary rd && !(items.Count == 1 && items[0] is ResourceDictionary))
            {
                foreach (var i in items) AddResource(rd, i);
            }
            else if (current is IList list && !(items.Count == 1 && p.PropertyType.IsInstanceOfType(items[0]) && p.CanWrite))
            {
                foreach (var i in items) list.Add(i);
            }
            else if (items.Count == 1 && p.CanWrite)
            {
                p.SetValue(o, XamlValueConverter.Convert(items[0], p.PropertyType));
            }
            else if (current is IDictionary dict)
            {
                foreach (var i in items) dict.Add(KeyOf(i), i);
            }
            else throw new XamlParseException("cannot set " + p.Name + " of " + o.GetType().Name);
        }

        readonly Dictionary<object, object> keys = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);

        object KeyOf(object item)
        {
            if (keys.TryGetValue(item, out var k)) return k;
            if (names.TryGetValue(item, out var n)) return n; // Silverlight keys a resource by its x:Name when it has no x:Key
            if (item is Style s && s.TargetType != null) return s.TargetType;
            if (item is DataTemplate d && d.DataType != null) return d.DataType;
            throw new XamlParseException("resource " + item.GetType().Name + " has no x:Key");
        }

        void AddResource(ResourceDictionary rd, object item)
        {
            // A ResourceDictionary without x:Key placed directly in a dictionary is merged here,
            // rather than requiring the ResourceDictionary.MergedDictionaries property element as
            // Silverlight does.
            if (item is ResourceDictionary merged && !keys.ContainsKey(item)) { rd.MergedDictionaries.Add(merged); return; }
            rd[KeyOf(item)] = item;
        }

        void SetPropertyElement(object o, XElement c)
        {
            var dot = c.Name.LocalName.IndexOf('.');
            var ownerName = c.Name.LocalName.Substring(0, dot);
            var propName = c.Name.LocalName.Substring(dot + 1);
            var children = c.Elements().Where(x => !Ignored.Contains(x.Name.NamespaceName)).Select(Create).ToList();
            if (children.Count == 0 && !string.IsNullOrWhiteSpace(c.Value)) children.Add(c.Value.Trim());
            var p = FindProperty(o.GetType(), propName);
            if (p != null)
            {
                // The first child becomes Setter.Value as is, with no conversion to the target
                // property's type.
                if (o is Setter setter && propName == "Value") { setter.Value = children.FirstOrDefault(); return; }
                AssignToProperty(o, p, children);
                return;
            }
            var owner = ResolveType(c.Name.NamespaceName, ownerName);
            if (owner != null && children.Count == 1 && SetAttached(o, owner, propName, children[0])) return;
            // A read-only attached collection (Interaction.Behaviors): its Get method hands out the list.
            if (owner?.GetMethod("Get" + propName, BindingFlags.Public | BindingFlags.Static)?.Invoke(null, new[] { o }) is IList attachedList) { foreach (var i in children) attachedList.Add(i); return; }
            throw new XamlParseException("property " + c.Name.LocalName + " not found on " + o.GetType().Name);
        }

        static PropertyInfo FindProperty(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null) return p;
            }
            return null;
        }

        // ---- attributes ----

        void SetAttributes(object o, XElement e)
        {
            foreach (var a in e.Attributes())
            {
                if (a.IsNamespaceDeclaration || Ignored.Contains(a.Name.NamespaceName)) continue;
                // Only x:Name and x:Key take effect; other x: attributes, such as x:Class or
                // x:Uid, are skipped without error.
                if (a.Name.NamespaceName == X)
                {
                    switch (a.Name.LocalName)
                    {
                        case "Name": Name(o, a.Value); break;
                        case "Key": keys[o] = a.Value; break;
                    }
                    continue;
                }
                var local = a.Name.LocalName;
                if (o is FrameworkTemplate)
                {
                    if (local == "TargetType" || local == "DataType" || local == "ItemsSource") SetProperty(o, e, local, a.Value);
                    continue;
                }
                if (local == "Name" && o is FrameworkElement) { Name(o, a.Value); continue; }
                int dot = local.IndexOf('.');
                if (dot > 0)
                {
                    var ns = a.Name.NamespaceName == "" ? e.GetDefaultNamespace().NamespaceName : a.Name.NamespaceName;
                    var owner = ResolveType(ns, local.Substring(0, dot));
                    var prop = local.Substring(dot + 1);
                    if (owner != null && owner.IsInstanceOfType(o) && FindProperty(o.GetType(), prop) != null) { SetProperty(o, e, prop, a.Value); continue; }
                    if (owner == null) throw new XamlParseException("attached property owner " + local + " not found");
                    SetAttached(o, owner, prop, Value(e, a.Value, null));
                    continue;
                }
                // An attribute naming an event is wired to a method of that name, looked up on the
                // component or its base classes and public or not; a missing method throws.
                var ev = o.GetType().GetEvent(local);
                if (ev != null) { Hook(o, ev, a.Value); continue; }
                SetProperty(o, e, local, a.Value);
            }
        }

        readonly Dictionary<object, string> names = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);

        void Name(object o, string name)
        {
            names[o] = name;
            if (o is FrameworkElement f) f.Name = name;
            if (scope != null) scope.RegisterName(name, o);
            else (pendingNames ?? (pendingNames = new Dictionary<string, object>()))[name] = o;
        }

        void Hook(object o, EventInfo ev, string method)
        {
            var target = component ?? o;
            MethodInfo m = null;
            for (var t = target.GetType(); t != null && m == null; t = t.BaseType)
                m = t.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (m == null) throw new XamlParseException("handler " + method + " for " + ev.Name + " not found on " + target.GetType().Name);
            ev.AddEventHandler(o, Delegate.CreateDelegate(ev.EventHandlerType, target, m));
        }

        bool SetAttached(object o, Type owner, string prop, object value)
        {
            var setter = owner.GetMethod("Set" + prop, BindingFlags.Public | BindingFlags.Static);
            if (setter != null && setter.GetParameters().Length == 2)
            {
                if (value is Binding b && o is FrameworkElement fe)
                {
                    var bdp = DependencyProperty.Find(owner, prop);
                    if (bdp != null) { fe.SetBinding(bdp, b); return true; }
                }
                var converted = XamlValueConverter.TryConvert(value, setter.GetParameters()[1].ParameterType, out var ok);
                // A value that cannot be converted leaves the property unset and is still reported
                // as handled, where Silverlight's parser would throw.
                if (ok) setter.Invoke(null, new[] { o, converted });
                return true;
            }
            var dp = DependencyProperty.Find(owner, prop);
            if (dp != null && o is DependencyObject d)
            {
                var converted = XamlValueConverter.TryConvert(value, dp.PropertyType, out var ok);
                if (ok) d.SetValue(dp, converted);
                return true;
            }
            return false;
        }

        void SetProperty(object o, XElement e, string name, string text)
        {
            if (o is Setter setter)
            {
                var style = ancestors.OfType<Style>().LastOrDefault();
                if (name == "Property")
                {
                    var pname = text.Contains(".") ? text.Substring(text.IndexOf('.') + 1) : text;
                    var owner = text.Contains(".") ? ResolveTypeName(e, text.Substring(0, text.IndexOf('.'))) : style?.TargetType;
                    setter.Property = owner == null ? null : DependencyProperty.Find(owner, pname);
                    return;
                }
                if (name == "Value")
                {
                    var v = Value(e, text, null);
                    setter.Value = setter.Property != null ? XamlValueConverter.TryConvert(v, setter.Property.PropertyType, out _) : v;
                    return;
                }
            }
            var p = FindProperty(o.GetType(), name);
            // Silverlight's parser throws on an unknown attribute; here it is dropped.
            if (p == null) return; // a visual property the stand-in does not keep
            if (p.PropertyType == typeof(Type)) { p.SetValue(o, ResolveTypeName(e, text)); return; }
            var value = Value(e, text, p.PropertyType);
            if (value is Binding b)
            {
                var dp = DependencyProperty.Find(o.GetType(), name);
                if (dp != null && o is FrameworkElement fe) fe.SetBinding(dp, b);
                else if (p.PropertyType.IsInstanceOfType(b) && p.CanWrite) p.SetValue(o, b);
                return;
            }
            if (!p.CanWrite) return;
            // As with attached properties, a failed conversion silently leaves the property at its
            // old value.
            var converted = XamlValueConverter.TryConvert(value, p.PropertyType, out var ok);
            if (ok) p.SetValue(o, converted);
        }

        // ---- values and markup extensions ----

        object Value(XElement e, string text, Type type)
        {
            if (text.StartsWith("{}")) return text.Substring(2);
            if (!text.StartsWith("{") || !text.EndsWith("}")) return text;
            var inner = text.Substring(1, text.Length - 2).Trim();
            int sp = inner.IndexOfAny(new[] { ' ', ',' });
            var ext = sp < 0 ? inner : inner.Substring(0, sp);
            var args = sp < 0 ? "" : inner.Substring(sp + 1).Trim();
            switch (ext)
            {
                case "StaticResource": return FindResource(args);
                case "x:Null": return null;
                case "Binding": return MakeBinding(e, args);
                // TemplateBinding yields null here, so the property gets no link to the templated
                // parent as it would in Silverlight.
                case "TemplateBinding": return null;
                case "RelativeSource": return new RelativeSource((RelativeSourceMode)Enum.Parse(typeof(RelativeSourceMode), args));
                case "x:Type": return ResolveTypeName(e, args);
                // x:Static is accepted here although Silverlight's parser does not support it: a
                // public static property is tried first, then a field, and a missing member gives
                // null.
                case "x:Static":
                    {
                        int d = args.LastIndexOf('.');
                        var t = ResolveTypeName(e, args.Substring(0, d));
                        var m = args.Substring(d + 1);
                        return (object)t.GetProperty(m, BindingFlags.Public | BindingFlags.Static)?.GetValue(null) ?? t.GetField(m, BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
                    }
            }
            // Custom markup extensions are not supported; any extension not listed above throws.
            throw new XamlParseException("markup extension " + ext + " not known");
        }

        object FindResource(string key)
        {
            for (int i = ancestors.Count - 1; i >= 0; i--)
            {
                ResourceDictionary rd = ancestors[i] is FrameworkElement f ? f.Resources : ancestors[i] as ResourceDictionary ?? (ancestors[i] as Application)?.Resources;
                if (rd != null && rd.Contains(key)) return rd[key];
            }
            for (var f = scope; f != null; f = f.VisualParent)
                if (f.Resources.Contains(key)) return f.Resources[key];
            var app = Application.Current?.Resources;
            if (app != null && app.Contains(key)) return app[key];
            throw new XamlParseException("StaticResource '" + key + "' not found");
        }

        Binding MakeBinding(XElement e, string args)
        {
            var b = new Binding();
            foreach (var part in SplitArgs(args))
            {
                int eq = part.IndexOf('=');
                if (eq < 0) { b.Path = new PropertyPath(part.Trim()); continue; }
                var key = part.Substring(0, eq).Trim();
                var val = part.Substring(eq + 1).Trim();
                // Binding keys not listed here, such as ValidatesOnExceptions,
                // NotifyOnValidationError or UpdateSourceTrigger, are ignored without error.
                // FallbackValue and TargetNullValue stay raw strings, and StringFormat has only
                // its surrounding quotes trimmed.
                switch (key)
                {
                    case "Path": b.Path = new PropertyPath(val); break;
                    case "Mode": b.Mode = (BindingMode)Enum.Parse(typeof(BindingMode), val); break;
                    case "ElementName": b.ElementName = val; break;
                    case "Converter": b.Converter = Value(e, val, null) as IValueConverter; break;
                    case "ConverterParameter": b.ConverterParameter = Value(e, val, null); break;
                    case "Source": b.Source = Value(e, val, null); break;
                    case "RelativeSource": b.RelativeSource = Value(e, val, null) as RelativeSource; break;
                    case "StringFormat": b.StringFormat = val.Trim('\''); break;
                    case "FallbackValue": b.FallbackValue = val; break;
                    case "TargetNullValue": b.TargetNullValue = val; break;
                }
            }
            return b;
        }

        static IEnumerable<string> SplitArgs(string args)
        {
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i < args.Length; i++)
            {
                var ch = args[i];
                if (ch == '\'') quoted = !quoted;
                else if (!quoted && ch == '{') depth++;
                else if (!quoted && ch == '}') depth--;
                else if (!quoted && ch == ',' && depth == 0) { yield return args.Substring(start, i - start); start = i + 1; }
            }
            if (start < args.Length) yield return args.Substring(start);
        }
    }

    /// <summary>Converts XAML's text values to property types.</summary>
    public static class XamlValueConverter
    {
        public static object Convert(object value, Type type)
        {
            var r = TryConvert(value, type, out var ok);
            if (!ok) throw new FormatException("cannot convert '" + value + "' to " + type.Name);
            return r;
        }

        public static object TryConvert(object value, Type type, out bool ok)
        {
            ok = true;
            if (value == null || type == null || type.IsInstanceOfType(value)) return value;
            var under = Nullable.GetUnderlyingType(type);
            if (under != null) type = under;
            var inv = CultureInfo.InvariantCulture;
            try
            {
                if (value is string s)
                {
                    s = s.Trim();
                    if (type.IsEnum) return Enum.Parse(type, s, true);
                    // "Auto" and "NaN" both give NaN, and "Infinity" gives positive infinity;
                    // other text is parsed with the invariant culture, so "1,5" fails.
                    if (type == typeof(double)) return s == "Auto" || s == "NaN" ? double.NaN : s == "Infinity" ? double.PositiveInfinity : double.Parse(s, inv);
                    if (type == typeof(object)) return s;
                    if (type == typeof(Uri)) return new Uri(s, UriKind.RelativeOrAbsolute);
                    if (type == typeof(Thickness)) { var n = Numbers(s); return n.Length == 1 ? new Thickness(n[0]) : n.Length == 2 ? new Thickness(n[0], n[1], n[0], n[1]) : new Thickness(n[0], n[1], n[2], n[3]); }
                    if (type == typeof(CornerRadius)) { var n = Numbers(s); return n.Length == 1 ? new CornerRadius(n[0]) : new CornerRadius(n[0], n[1], n[2], n[3]); }
                    if (type == typeof(Point)) { var n = Numbers(s); return new Point(n[0], n[1]); }
                    if (type == typeof(Size)) { var n = Numbers(s); return new Size(n[0], n[1]); }
                    if (type == typeof(Rect)) { var n = Numbers(s); return new Rect(n[0], n[1], n[2], n[3]); }
                    if (type == typeof(GridLength))
                    {
                        if (s == "Auto") return GridLength.Auto;
                        if (s.EndsWith("*")) return new GridLength(s == "*" ? 1 : double.Parse(s.TrimEnd('*'), inv), GridUnitType.Star);
                        return new GridLength(double.Parse(s, inv));
                    }
                    if (type == typeof(Color)) return Color.Parse(s);
                    if (type == typeof(Brush) || type == typeof(SolidColorBrush)) return new SolidColorBrush(Color.Parse(s));
                    if (type == typeof(TimeSpan)) return TimeSpan.Parse(s, inv);
                    if (type == typeof(Duration)) return s == "Automatic" || s == "Forever" ? Duration.Automatic : new Duration(TimeSpan.Parse(s, inv));
                    if (type == typeof(Input.Cursor)) return typeof(Input.Cursors).GetProperty(s).GetValue(null);
                    if (type == typeof(PropertyPath)) return new PropertyPath(s);
                    var conv = type.GetCustomAttribute<TypeConverterAttribute>(true);
                    if (conv != null)
                    {
                        var c = (TypeConverter)Activator.CreateInstance(Type.GetType(conv.ConverterTypeName, true));
                        return c.ConvertFrom(null, inv, s);
                    }
                    var parse = type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
                    if (parse != null && parse.ReturnType == type) return parse.Invoke(null, new object[] { s });
                    if (typeof(IConvertible).IsAssignableFrom(type)) return System.Convert.ChangeType(s, type, inv);
                    var ctor = type.GetConstructor(new[] { typeof(string) });
                    if (ctor != null) return ctor.Invoke(new object[] { s });
                    if (type == typeof(ImageSource)) return Activator.CreateInstance(Type.GetType("System.Windows.Media.Imaging.BitmapImage"), new Uri(s, UriKind.RelativeOrAbsolute));
                }
                else if (type == typeof(string)) return value.ToString();
                else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type) && !type.IsEnum) return System.Convert.ChangeType(value, type, inv);
                else if (type.IsEnum && value.GetType().IsPrimitive) return Enum.ToObject(type, value);
            }
            catch (Exception) { }
            ok = false;
            return null;
        }

        static double[] Numbers(string s)
        {
            return s.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
