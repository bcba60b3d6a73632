// Stand-in for Silverlight 5: the brushes, transforms, projections, geometries and VisualTreeHelper the code uses (values only, no drawing).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Markup;

namespace System.Windows.Media
{
    public enum Stretch { None, Fill, Uniform, UniformToFill }
    public enum AlignmentX { Left, Center, Right }
    public enum AlignmentY { Top, Center, Bottom }

    public sealed class GradientStop : DependencyObject
    {
        public Color Color { get; set; }
        public double Offset { get; set; }
    }

    public sealed class GradientStopCollection : PresentationFrameworkCollection<GradientStop> { }

    [ContentProperty("GradientStops")]
    public abstract class GradientBrush : Brush
    {
        public GradientStopCollection GradientStops { get; set; } = new GradientStopCollection();
    }

    public sealed class LinearGradientBrush : GradientBrush
    {
        public LinearGradientBrush() { EndPoint = new Point(1, 1); }
        /// <summary>
        /// The angle is ignored here, so EndPoint stays at (1,1), whereas Silverlight's constructor
        /// sets EndPoint from the angle.
        /// </summary>
        public LinearGradientBrush(GradientStopCollection gradientStopCollection, double angle) : this() { GradientStops = gradientStopCollection; }
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
    }

    public sealed class RadialGradientBrush : GradientBrush
    {
        public Point Center { get; set; } = new Point(0.5, 0.5);
        public Point GradientOrigin { get; set; } = new Point(0.5, 0.5);
        public double RadiusX { get; set; } = 0.5;
        public double RadiusY { get; set; } = 0.5;
    }

    public abstract class TileBrush : Brush
    {
        public Stretch Stretch { get; set; } = Stretch.Fill;
        public AlignmentX AlignmentX { get; set; } = AlignmentX.Center;
        public AlignmentY AlignmentY { get; set; } = AlignmentY.Center;
    }

    public sealed class ImageBrush : TileBrush
    {
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(ImageBrush), null);
        public ImageSource ImageSource { get { return (ImageSource)GetValue(ImageSourceProperty); } set { SetValue(ImageSourceProperty, value); } }
        /// <summary>
        /// Nothing in this stub raises ImageFailed or ImageOpened, whereas Silverlight raises one
        /// of them once the image source loads or fails.
        /// </summary>
        public event EventHandler<ExceptionRoutedEventArgs> ImageFailed;
        public event EventHandler<RoutedEventArgs> ImageOpened;
    }

    public struct Matrix
    {
        public Matrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY) { M11 = m11; M12 = m12; M21 = m21; M22 = m22; OffsetX = offsetX; OffsetY = offsetY; }
        public double M11 { get; set; }
        public double M12 { get; set; }
        public double M21 { get; set; }
        public double M22 { get; set; }
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }
        public static Matrix Identity { get { return new Matrix(1, 0, 0, 1, 0, 0); } }
        public Point Transform(Point p) { return new Point(p.X * M11 + p.Y * M21 + OffsetX, p.X * M12 + p.Y * M22 + OffsetY); }
        internal static Matrix Multiply(Matrix a, Matrix b)
        {
            return new Matrix(a.M11 * b.M11 + a.M12 * b.M21, a.M11 * b.M12 + a.M12 * b.M22,
                              a.M21 * b.M11 + a.M22 * b.M21, a.M21 * b.M12 + a.M22 * b.M22,
                              a.OffsetX * b.M11 + a.OffsetY * b.M21 + b.OffsetX, a.OffsetX * b.M12 + a.OffsetY * b.M22 + b.OffsetY);
        }
        internal Matrix Inverted()
        {
            var det = M11 * M22 - M12 * M21;
            // A singular matrix gives the identity here, so Transform.Inverse yields an identity
            // MatrixTransform, whereas Silverlight gives null for a transform it cannot invert.
            if (det == 0) return Identity;
            return new Matrix(M22 / det, -M12 / det, -M21 / det, M11 / det, (M21 * OffsetY - M22 * OffsetX) / det, (M12 * OffsetX - M11 * OffsetY) / det);
        }
    }

    public sealed class ScaleTransform : Transform
    {
        public static readonly DependencyProperty ScaleXProperty = DependencyProperty.Register("ScaleX", typeof(double), typeof(ScaleTransform), new PropertyMetadata(1.0));
        public static readonly DependencyProperty ScaleYProperty = DependencyProperty.Register("ScaleY", typeof(double), typeof(ScaleTransform), new PropertyMetadata(1.0));
        public static readonly DependencyProperty CenterXProperty = DependencyProperty.Register("CenterX", typeof(double), typeof(ScaleTransform), null);
        public static readonly DependencyProperty CenterYProperty = DependencyProperty.Register("CenterY", typeof(double), typeof(ScaleTransform), null);
        public double ScaleX { get { return (double)GetValue(ScaleXProperty); } set { SetValue(ScaleXProperty, value); } }
        public double ScaleY { get { return (double)GetValue(ScaleYProperty); } set { SetValue(ScaleYProperty, value); } }
        public double CenterX { get { return (double)GetValue(CenterXProperty); } set { SetValue(CenterXProperty, value); } }
        public double CenterY { get { return (double)GetValue(CenterYProperty); } set { SetValue(CenterYProperty, value); } }
        internal override Matrix Value { get { return new Matrix(ScaleX, 0, 0, ScaleY, CenterX - ScaleX * CenterX, CenterY - ScaleY * CenterY); } }
    }

    public sealed class RotateTransform : Transform
    {
        public static readonly DependencyProperty AngleProperty = DependencyProperty.Register("Angle", typeof(double), typeof(RotateTransform), null);
        public static readonly DependencyProperty CenterXProperty = DependencyProperty.Register("CenterX", typeof(double), typeof(RotateTransform), null);
        public static readonly DependencyProperty CenterYProperty = DependencyProperty.Register("CenterY", typeof(double), typeof(RotateTransform), null);
        public double Angle { get { return (double)GetValue(AngleProperty); } set { SetValue(AngleProperty, value); } }
        public double CenterX { get { return (double)GetValue(CenterXProperty); } set { SetValue(CenterXProperty, value); } }
        public double CenterY { get { return (double)GetValue(CenterYProperty); } set { SetValue(CenterYProperty, value); } }
        internal override Matrix Value
        {
            get
            {
                double r = Angle * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
                return new Matrix(c, s, -s, c, CenterX - c * CenterX + s * CenterY, CenterY - s * CenterX - c * CenterY);
            }
        }
    }

    public sealed class TranslateTransform : Transform
    {
        public static readonly DependencyProperty XProperty = DependencyProperty.Register("X", typeof(double), typeof(TranslateTransform), null);
        public static readonly DependencyProperty YProperty = DependencyProperty.Register("Y", typeof(double), typeof(TranslateTransform), null);
        public double X { get { return (double)GetValue(XProperty); } set { SetValue(XProperty, value); } }
        public double Y { get { return (double)GetValue(YProperty); } set { SetValue(YProperty, value); } }
        internal override Matrix Value { get { return new Matrix(1, 0, 0, 1, X, Y); } }
    }

    public sealed class SkewTransform : Transform
    {
        public double AngleX { get; set; }
        public double AngleY { get; set; }
        public double CenterX { get; set; }
        public double CenterY { get; set; }
        /// <summary>
        /// CenterX and CenterY are ignored here, so the skew is always about (0,0), unlike
        /// Silverlight, which skews about the given center point.
        /// </summary>
        internal override Matrix Value { get { return new Matrix(1, Math.Tan(AngleY * Math.PI / 180), Math.Tan(AngleX * Math.PI / 180), 1, 0, 0); } }
    }

    public sealed class CompositeTransform : Transform
    {
        public double ScaleX { get; set; } = 1;
        public double ScaleY { get; set; } = 1;
        public double Rotation { get; set; }
        public double TranslateX { get; set; }
        public double TranslateY { get; set; }
        public double SkewX { get; set; }
        public double SkewY { get; set; }
        public double CenterX { get; set; }
        public double CenterY { get; set; }
        internal override Matrix Value
        {
            get
            {
                var m = new ScaleTransform { ScaleX = ScaleX, ScaleY = ScaleY, CenterX = CenterX, CenterY = CenterY }.Value;
                // The skew comes from SkewTransform, which ignores the center, so here it bends
                // about (0,0), while Silverlight's CompositeTransform skews about (CenterX,
                // CenterY) like its scale and rotation.
                m = Matrix.Multiply(m, new SkewTransform { AngleX = SkewX, AngleY = SkewY }.Value);
                m = Matrix.Multiply(m, new RotateTransform { Angle = Rotation, CenterX = CenterX, CenterY = CenterY }.Value);
                return Matrix.Multiply(m, new TranslateTransform { X = TranslateX, Y = TranslateY }.Value);
            }
        }
    }

    public sealed class TransformCollection : PresentationFrameworkCollection<Transform> { }

    [ContentProperty("Children")]
    public sealed class TransformGroup : Transform
    {
        public TransformCollection Children { get; set; } = new TransformCollection();
        internal override Matrix Value { get { return Children.Aggregate(Matrix.Identity, (m, t) => Matrix.Multiply(m, t.Value)); } }
    }

    public sealed class PlaneProjection : Projection
    {
        public static readonly DependencyProperty RotationXProperty = DependencyProperty.Register("RotationX", typeof(double), typeof(PlaneProjection), null);
        public static readonly DependencyProperty RotationYProperty = DependencyProperty.Register("RotationY", typeof(double), typeof(PlaneProjection), null);
        public static readonly DependencyProperty RotationZProperty = DependencyProperty.Register("RotationZ", typeof(double), typeof(PlaneProjection), null);
        public double RotationX { get { return (double)GetValue(RotationXProperty); } set { SetValue(RotationXProperty, value); } }
        public double RotationY { get { return (double)GetValue(RotationYProperty); } set { SetValue(RotationYProperty, value); } }
        public double RotationZ { get { return (double)GetValue(RotationZProperty); } set { SetValue(RotationZProperty, value); } }
        public double CenterOfRotationX { get; set; } = 0.5;
        public double CenterOfRotationY { get; set; } = 0.5;
        public double GlobalOffsetX { get; set; }
        public double GlobalOffsetY { get; set; }
        public double GlobalOffsetZ { get; set; }
        public double LocalOffsetX { get; set; }
        public double LocalOffsetY { get; set; }
    }

    public sealed class RectangleGeometry : Geometry
    {
        public Rect Rect { get; set; }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }

    public sealed class EllipseGeometry : Geometry
    {
        public Point Center { get; set; }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }

    public sealed class LineGeometry : Geometry
    {
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
    }

    /// <summary>
    /// Plain lists here, whereas Silverlight's PointCollection and DoubleCollection are
    /// PresentationFrameworkCollection types.
    /// </summary>
    public sealed class PointCollection : List<Point> { }
    public sealed class DoubleCollection : List<double> { }

    /// <summary>The tree as the stand-in keeps it: an element's children are its logical children; open popups are the roots beside the root visual.</summary>
    public static class VisualTreeHelper
    {
        public static DependencyObject GetParent(DependencyObject reference)
        {
            var f = reference as FrameworkElement;
            return f?.Parent ?? f?.hostParent;
        }

        public static int GetChildrenCount(DependencyObject reference)
        {
            return (reference as FrameworkElement)?.LogicalChildren.Count() ?? 0;
        }

        public static DependencyObject GetChild(DependencyObject reference, int childIndex)
        {
            var f = reference as FrameworkElement;
            if (f == null) throw new ArgumentOutOfRangeException("childIndex");
            return f.LogicalChildren.ElementAt(childIndex);
        }

        public static IEnumerable<Controls.Primitives.Popup> GetOpenPopups()
        {
            lock (Controls.Primitives.Popup.open) return Controls.Primitives.Popup.open.ToList();
        }

        /// <summary>Nothing is laid out, so no element is found under a point.</summary>
        public static IEnumerable<UIElement> FindElementsInHostCoordinates(Point intersectingPoint, UIElement subtree)
        {
            return Enumerable.Empty<UIElement>();
        }
    }
}
