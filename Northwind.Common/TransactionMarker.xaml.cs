/*
 * Marker control that shows a label over an image from the given path and starts its show
 * animation as soon as it is built.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Northwind.Common
{
  public partial class TransactionMarker : UserControl
  {
    public TransactionMarker( string value, string imageFileName )
    {
      InitializeComponent();
      ValueTextBlock.Text = value;
      // The check is case-sensitive; Marker's yellow image path matches it, which turns the label
      // black.
      if (imageFileName.Contains( "Yellow" ))
        ValueTextBlock.Foreground = new System.Windows.Media.SolidColorBrush( System.Windows.Media.Colors.Black );
      MarkerImage.Source = new BitmapImage( new Uri( imageFileName, UriKind.RelativeOrAbsolute ) );
      ShowStoryboard.Begin();
    }
  }
}
