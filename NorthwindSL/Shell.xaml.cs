/*
 * Hosts the root view as a MEF export, takes its IShellViewModel by property import as its
 * DataContext, and releases both the view model and its own messenger registrations on Cleanup.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Northwind.Common;

namespace NorthwindSL
{
	[Export]
	public partial class Shell : UserControl, ICleanup
	{
		public Shell()
		{
			this.InitializeComponent();
		}

		[Import(typeof(IShellViewModel))]
		public IShellViewModel ViewModel
		{
			set
			{
				// The import is write-only, so the view model is reachable afterwards only through
				// DataContext.
				this.DataContext = value;
			}
		}

		public void Cleanup()
		{
			(this.DataContext as ICleanup).Cleanup();

			Messenger.Default.Unregister(this);
		}
	}
}
