/*
 * Marker control that shows a text value over an image loaded from the given path, which may be
 * relative or absolute.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Northwind.Common
{
  public partial class MultiPointMarker : UserControl
  {
    public MultiPointMarker( string value, string imageFileName )
    {
      InitializeComponent();
      ValueTextBlock.Text = value;
      MarkerImage.Source = new BitmapImage(new Uri( imageFileName, UriKind.RelativeOrAbsolute ));
    }
  }
}
