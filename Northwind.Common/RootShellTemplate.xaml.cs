using System.Windows;
using System.Windows.Controls;

namespace Northwind.Common
{
    /// <summary>
    /// A user control that is provided to host the rest of the user interface.
    /// </summary>
    public partial class RootShellTemplate : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the RootShellTemplate class.
        /// </summary>
        public RootShellTemplate()
        {
            // Builds the toolbar, menu and content areas declared in the markup before the control
            // is used.
            InitializeComponent();
        }
    }
}
