/*
 * Holds the application's region names as string constants, each value equal to its field name,
 * for modules to share.
 */
namespace Northwind.Common
{
  public class GlobalRegionNames
  {
    public const string PopupMainRegion = "PopupMainRegion";
    public const string RootApplicationMenuRegion = "RootApplicationMenuRegion";
    public const string RootRibbonTabRegion = "RootRibbonTabRegion";
    public const string RootContentRegion = "RootContentRegion";
    public const string RootToolbarRegion = "RootToolbarRegion";
  }
}
