// Stand-in for the Silverlight runtime's media types: colours, brushes with their gradient stops, shapes, images and
// storyboards. Nothing is drawn and nothing is animated.
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }

    /// <summary>
    /// Colors has only Black and White here, where Silverlight's Colors has many more named
    /// colours, so the converter's ParseColor finds no other name.
    /// </summary>
    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color White { get { return Color.FromArgb(255, 255, 255, 255); } }
    }

    public class Brush : DependencyObject
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public class GradientStop : DependencyObject
    {
        public Color Color { get; set; }
        public double Offset { get; set; }
    }

    [ContentProperty("GradientStops")]
    public class GradientBrush : Brush
    {
        public GradientBrush()
        {
            GradientStops = new Collection<GradientStop>();
        }

        public Collection<GradientStop> GradientStops { get; private set; }
    }

    public class LinearGradientBrush : GradientBrush
    {
    }

    public class ImageSource : DependencyObject
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; set; }
    }
}

namespace System.Windows.Media.Animation
{
    /// <summary>
    /// Nothing is animated here: a storyboard that begins has nothing to play.
    /// </summary>
    public class Storyboard : DependencyObject
    {
        public void Begin()
        {
        }
    }
}

namespace System.Windows.Shapes
{
    using System.Windows.Media;

    public class Shape : FrameworkElement
    {
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
    }

    public class Ellipse : Shape
    {
    }
}
