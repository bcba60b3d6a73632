// Stand-in for Silverlight 5: brushes, colours, transforms and geometry (values only, no drawing).
using System.Globalization;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }
        public override string ToString() { return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B); }
        public static bool operator ==(Color x, Color y) { return x.A == y.A && x.R == y.R && x.G == y.G && x.B == y.B; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object o) { return o is Color c && c == this; }
        public override int GetHashCode() { return (A << 24) | (R << 16) | (G << 8) | B; }

        /// <summary>Reads "#AARRGGBB", "#RRGGBB", "#RGB" or a name of Colors (the XAML forms).</summary>
        internal static Color Parse(string s)
        {
            s = s.Trim();
            if (s.StartsWith("#"))
            {
                var hex = s.Substring(1);
                if (hex.Length == 3 || hex.Length == 4)
                {
                    var e = "";
                    foreach (var ch in hex) e += new string(ch, 2);
                    hex = e;
                }
                uint v = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                if (hex.Length == 6) v |= 0xFF000000;
                return FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            }
            var p = typeof(Colors).GetProperty(s, Reflection.BindingFlags.Public | Reflection.BindingFlags.Static | Reflection.BindingFlags.IgnoreCase);
            if (p == null) throw new FormatException("unknown colour " + s);
            return (Color)p.GetValue(null);
        }
    }

    public sealed class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color White { get { return Color.FromArgb(255, 255, 255, 255); } }
        public static Color Transparent { get { return Color.FromArgb(0, 255, 255, 255); } }
        public static Color Red { get { return Color.FromArgb(255, 255, 0, 0); } }
        public static Color Green { get { return Color.FromArgb(255, 0, 128, 0); } }
        public static Color Blue { get { return Color.FromArgb(255, 0, 0, 255); } }
        public static Color Yellow { get { return Color.FromArgb(255, 255, 255, 0); } }
        public static Color Orange { get { return Color.FromArgb(255, 255, 165, 0); } }
        public static Color Purple { get { return Color.FromArgb(255, 128, 0, 128); } }
        public static Color Gray { get { return Color.FromArgb(255, 128, 128, 128); } }
        public static Color DarkGray { get { return Color.FromArgb(255, 169, 169, 169); } }
        public static Color LightGray { get { return Color.FromArgb(255, 211, 211, 211); } }
        public static Color Brown { get { return Color.FromArgb(255, 165, 42, 42); } }
        public static Color Cyan { get { return Color.FromArgb(255, 0, 255, 255); } }
        public static Color Magenta { get { return Color.FromArgb(255, 255, 0, 255); } }
    }

    public class FontFamily
    {
        public FontFamily(string familyName) { Source = familyName; }
        public string Source { get; private set; }
    }

    public abstract class Brush : DependencyObject
    {
        /// <summary>
        /// Opacity, Transform and RelativeTransform are plain properties in this stub, while
        /// Silverlight backs all three with dependency properties, so GetValue, SetValue and
        /// bindings on them have nothing to work with here.
        /// </summary>
        public double Opacity { get; set; } = 1.0;
        public Transform Transform { get; set; }
        public Transform RelativeTransform { get; set; }
    }

    public sealed class SolidColorBrush : Brush
    {
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(SolidColorBrush), null);
        public SolidColorBrush() { }
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get { return (Color)GetValue(ColorProperty); } set { SetValue(ColorProperty, value); } }
    }

    public abstract class GeneralTransform : DependencyObject
    {
        public Point Transform(Point point) { return Apply(point); }
        internal virtual Point Apply(Point point) { return point; }
        public virtual GeneralTransform Inverse { get { return this; } }
        /// <summary>
        /// Only the top-left and bottom-right corners are mapped, so under a rotation or skew the
        /// box can be smaller than Silverlight's, which returns the axis-aligned box around all
        /// four transformed corners.
        /// </summary>
        public virtual Rect TransformBounds(Rect rect) { return new Rect(Transform(new Point(rect.Left, rect.Top)), Transform(new Point(rect.Right, rect.Bottom))); }
        public bool TryTransform(Point inPoint, out Point outPoint) { outPoint = Transform(inPoint); return true; }
    }

    /// <summary>A transform is its matrix.</summary>
    public abstract class Transform : GeneralTransform
    {
        internal virtual Matrix Value { get { return Matrix.Identity; } }
        internal override Point Apply(Point point) { return Value.Transform(point); }
        public override GeneralTransform Inverse { get { return new MatrixTransform { Matrix = Value.Inverted() }; } }
    }

    public sealed class MatrixTransform : Transform
    {
        public Matrix Matrix { get; set; } = Matrix.Identity;
        internal override Matrix Value { get { return Matrix; } }
    }

    /// <summary>
    /// Empty in this stub: Silverlight's Geometry also carries Bounds and Transform, which are left
    /// out here.
    /// </summary>
    public abstract class Geometry : DependencyObject { }

    public abstract class Projection : DependencyObject { }

    public abstract class ImageSource : DependencyObject { }

    public class CacheMode : DependencyObject { }
}

namespace System.Windows.Media.Effects
{
    public abstract class Effect : DependencyObject { }
}
