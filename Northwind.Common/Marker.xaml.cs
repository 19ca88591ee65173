/*
 * Draws one map marker from a MarkerModel held in the control's DataContext. When loaded, it
 * replaces its content with a child marker control chosen by the model's Type and fills in a time
 * caption and a coordinates caption. On Unloaded it detaches its own Loaded and Unloaded handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using GalaSoft.MvvmLight;
using MVVM.Framework;

namespace Northwind.Common
{
  public partial class Marker : UserControl
  {
    #region Declarations

    /// <summary>
    /// Component path to images inside this assembly; file names are appended to it to form each
    /// marker's image source.
    /// </summary>
    private const string ImagesURI = @"/Northwind.Common;Component/Assets/Images/";

    #endregion

    public Marker()
    {
      InitializeComponent();

      this.Loaded += new RoutedEventHandler(Marker_Loaded);
      this.Unloaded += new RoutedEventHandler(Marker_Unloaded);
    }

    /// <summary>
    /// After this runs, Loaded no longer calls SetupMarker, so a later rebuild needs an explicit
    /// SetupMarker call.
    /// </summary>
    private void Marker_Unloaded(object sender, RoutedEventArgs e)
    {
      this.Loaded -= new RoutedEventHandler(Marker_Loaded);
      this.Unloaded -= new RoutedEventHandler(Marker_Unloaded);
    }

    private void Marker_Loaded(object sender, RoutedEventArgs e)
    {
      SetupMarker();
    }

    #region Setup Methods

    /// <summary>
    /// Does nothing when the DataContext is not a MarkerModel or has no Coordinates, and the
    /// existing content then stays as it was.
    /// </summary>
    public void SetupMarker()
    {
      try
      {
        MarkerModel model = this.DataContext as MarkerModel;
        if (model != null && model.Coordinates != null)
        {
          // Clearing first keeps repeated calls from stacking markers; a Type outside the cases
          // below leaves the control empty.
          LayoutRoot.Children.Clear();

          switch (model.Type)
          {
            case Enums.MarkerType.Alarm:
              LayoutRoot.Children.Add(new TransactionMarker(model.Index.ToString(), ImagesURI + "RedMarker.png"));
              break;
            case Enums.MarkerType.Alert:
              LayoutRoot.Children.Add(new TransactionMarker(model.Index.ToString(), ImagesURI + "YellowMarker.png"));
              break;
            case Enums.MarkerType.Notice:
              LayoutRoot.Children.Add(new TransactionMarker(model.Index.ToString(), ImagesURI + "LightBlueMarker.png"));
              break;
            case Enums.MarkerType.Current:
              LayoutRoot.Children.Add(new OrbMarker());
              break;
            case Enums.MarkerType.Point:
              LayoutRoot.Children.Add(new PointOrbMarker(model.Fill, model.Stroke, model.LabelData));
              break;
            case Enums.MarkerType.Transaction:
              LayoutRoot.Children.Add(new TransactionMarker(model.Index.ToString(), ImagesURI + "BlackMarker.png"));
              break;
            case Enums.MarkerType.MultiPoint:
              LayoutRoot.Children.Add(new MultiPointMarker("~", ImagesURI + "MultiPoint.png"));
              break;
          }

          // MultiPoint markers show a fixed caption instead of a time and coordinates.
          if (model.Type == Enums.MarkerType.MultiPoint)
          {
            CoordinatesTextBlock.Text = "Multi items at this coordinates.";
          }
          else
          {
            if (model.Coordinates.TimeStamp.HasValue)
            {
              TimeStampTextBlock.Text = model.Coordinates.TimeStamp.Value.ToShortTimeString();
            }
            // A missing or zero latitude leaves the coordinates caption unchanged; otherwise each
            // value is cut to its first 8 characters, so -0.12775829 shows as -0.12775.
            if (model.Coordinates.Lat.HasValue && model.Coordinates.Lat.Value != 0)
              CoordinatesTextBlock.Text =
                                         string.Format("{0}, {1}",
                                                       SubStringCoords(model.Coordinates.Lat.ToString(), 0, 8),
                                                       SubStringCoords(model.Coordinates.Lon.ToString(), 0, 8));
          }
        }
      }
      catch (Exception ex)
      {
        // Rethrows any failure wrapped in a new exception, with this control's type name as the
        // message and the original as the inner exception.
        throw new Exception(this.GetType().ToString(), ex);
      }
    }

    /// <summary>
    /// Adds an image built from ImagesURI plus the file name; any failure is swallowed and nothing
    /// is added.
    /// </summary>
    private void BuildImageControl(string imageFileName)
    {
      try
      {
        var outerRing = new Image();
        outerRing.Source = new BitmapImage(new Uri(ImagesURI + imageFileName, UriKind.RelativeOrAbsolute));
        LayoutRoot.Children.Add(outerRing);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Cuts coord to length characters from startIndex when it is longer than length. For example
    /// "51.50735123" with 0 and 8 becomes "51.50735".
    /// </summary>
    private string SubStringCoords(string coord, int startIndex, int length)
    {
      if (coord.Length > length)
        return coord.Substring(startIndex, length);


      return coord;
    }

    #endregion
  }
}
