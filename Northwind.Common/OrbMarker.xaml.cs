/*
 * Plain marker control whose look comes entirely from its XAML.
 */
using System.Windows.Controls;

namespace Northwind.Common
{
  public partial class OrbMarker : UserControl
  {
    public OrbMarker()
    {
      InitializeComponent();
    }
  }
}
