/*
 * Shows and closes a single popup view in the Prism region named "PopupMainRegion", using the
 * region manager supplied by MEF. The region is looked up on the first call to either method and
 * kept afterwards. ShowMainPopup registers each view under the region's own name, so each method
 * finds the current popup by that name.
 */
using System.Windows.Controls;
using System.ComponentModel.Composition;
using GalaSoft.MvvmLight;
using Microsoft.Practices.Prism.Regions;

namespace Northwind.Common {

	[Export(typeof(IPopupController))]
	public class PopupController : IPopupController {
		IRegionManager _regionManager;
		IRegion _mainPopupRegion;

		[ImportingConstructor]
		public PopupController(IRegionManager regionManager) {
			_regionManager = regionManager;
		}

		public void CloseMainPopup(bool cleanUp) {
			if (_mainPopupRegion == null) _mainPopupRegion = _regionManager.Regions["PopupMainRegion"];
			// Null when no popup is showing, in which case nothing happens.
			var view = _mainPopupRegion.GetView("PopupMainRegion");
			if (view != null) {
				_mainPopupRegion.Deactivate(view);
				_mainPopupRegion.Remove(view);
				// With cleanUp true, the view must implement ICleanup or the cast throws.
				if (cleanUp) { // telegraph the page to clean itself up
					((ICleanup)view).Cleanup();
					view = null;
				}
			}
		}

		public void ShowMainPopup(UserControl view) {
			if (_mainPopupRegion == null) _mainPopupRegion = _regionManager.Regions["PopupMainRegion"];

			// A previous popup is removed without being deactivated or cleaned up, so the name is
			// free for the new view.
			var v = _mainPopupRegion.GetView("PopupMainRegion");
			// kill the view before creating a new one.
			if (v != null) _mainPopupRegion.Remove(v);
			_mainPopupRegion.Add(view, "PopupMainRegion");
			_mainPopupRegion.Activate(view);
		}
	}
}
