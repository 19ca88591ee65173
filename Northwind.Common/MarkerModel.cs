using System;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls.Map;
using Northwind.Common;
using MVVM.Framework;
using System.Collections.Generic;

namespace Northwind.Common
{
    /// <summary>
    /// Map marker for one order. Only ToolTipVisibility raises change notifications, so bindings do
    /// not see later changes to the other properties.
    /// </summary>
    public class MarkerModel : INPCBase
    {
        /// <summary>
        /// List of used colors shared by all map markers
        /// </summary>
        private static List<Color> _usedColors = new List<Color>();

        #region Constructors

        /// <summary>
        /// Constructor which takes order model and marker type
        /// </summary>
        /// <param name="orderModel">Model containing lat and lon information</param>
        /// <param name="markerType">Type of the marker</param>
        public MarkerModel(OrderModel orderModel, Enums.MarkerType markerType)
        {
            var fillColor = MapHelpers.GetRandomColor(_usedColors);
            // Stroke is the fill with 3 added to each channel at alpha 100 of 255. For example,
            // fill (10, 20, 30) gives stroke (13, 23, 33). Fill is picked first because the stroke
            // is derived from it.
            var borderColor = Color.FromArgb(100, (byte)(fillColor.R + 3), (byte)(fillColor.G + 3), (byte)(fillColor.B + 3));

            // A null DataValue leaves that coordinate null. Other values are floats widened to
            // double, so only float precision survives.
            Coordinates = new GPSCoordinateModel() {
                Lat = orderModel.Lat.DataValue, 
                Lon = orderModel.Lon.DataValue
            }; 
            Index = orderModel.Index;
            LabelData = orderModel.Index.ToString();
            Type = markerType;
            Fill = fillColor;
            Stroke = borderColor;

            // Other marker types keep the enum default, Visible.
            if (markerType == Enums.MarkerType.MultiPoint)
            {
                ToolTipVisibility = Visibility.Collapsed;
            }
        }

        #endregion Constructors

        #region MarkerModel properties

        /// <summary>
        /// Coordinates
        /// </summary>
        public GPSCoordinateModel Coordinates { get; set; }

        /// <summary>
        /// Index
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Type
        /// </summary>
        public Enums.MarkerType Type { get; set; }

        /// <summary>
        /// Fill
        /// </summary>
        public Color Fill { get; set; }

        /// <summary>
        /// Stroke
        /// </summary>
        public Color Stroke { get; set; }

        /// <summary>
        /// LabelData
        /// </summary>
        public string LabelData { get; set; }

        /// <summary>
        /// Location
        /// </summary>
        public Location Location
        {
            get
            {
                // Lat and Lon must both have values here, or Value on an empty nullable throws
                // InvalidOperationException.
                var location = new Location(Coordinates.Lat.Value, Coordinates.Lon.Value);
                return location;
            }
        }

        /// <summary>
        /// ToolTipVisibility
        /// </summary>
        private Visibility _toolTipVisibility;
        public Visibility ToolTipVisibility
        {
            get { return _toolTipVisibility; }
            set
            {
                // Notifies only on a real change, so setting the same value twice raises one
                // event.
                if (_toolTipVisibility != value)
                {
                    _toolTipVisibility = value;
                    RaisePropertyChanged("ToolTipVisibility");
                }
            }
        }

        #endregion MarkerModel properties
    }
}
