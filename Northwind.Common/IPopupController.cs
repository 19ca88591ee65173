namespace Northwind.Common
{
    using System.Windows.Controls;

    /// <summary>
    /// Provides controls over the main modal popup
    /// </summary>
    public interface IPopupController
    {
        void ShowMainPopup(UserControl uc);
        /// <summary>
        /// cleanUp is passed through to the implementation, which decides what it releases.
        /// </summary>
        void CloseMainPopup(bool cleanUp);
    }
}
