/*
 * Orb-shaped map marker whose colors can be set at creation; the parameterless constructor keeps
 * the look defined in XAML.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace Northwind.Common
{
  public partial class PointOrbMarker : UserControl
  {
    public PointOrbMarker()
    {
      InitializeComponent();
    }
    /// <summary>
    /// The fill and outer ring take color and the orb outline takes stroke. Each reflection
    /// gradient's second stop becomes color with alpha 0, so the highlight fades into that hue.
    /// TopReflect and BottomReflect must carry gradient fills with at least two stops.
    /// </summary>
    public PointOrbMarker( Color color, Color stroke, string labelData )
    {
      
      InitializeComponent();
      Orb.Fill = new SolidColorBrush( color );
      Orb.Stroke = new SolidColorBrush( stroke );
      OuterRing.Stroke = new SolidColorBrush( color );
      GradientBrush topBrush = (GradientBrush)TopReflect.Fill;
      GradientBrush bottomBrush = (GradientBrush)BottomReflect.Fill;
      Color transparentColor = Color.FromArgb( 0, color.R, color.G, color.B );
      topBrush.GradientStops[1].Color = transparentColor;
      bottomBrush.GradientStops[1].Color = transparentColor;
      LabelDataTextBlock.Text = labelData;
    }
  }
}
