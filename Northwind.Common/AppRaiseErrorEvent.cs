/*
 * Carries a failure and its user-facing message, sent through GlobalAppCommands.RaiseErrorMessage.
 */
using System;

namespace Northwind.Common {
	public class AppRaiseErrorEvent {

		public Exception Ex;
		public String ErrorMessage;
		public AppRaiseErrorEvent(Exception ex, String errorMessage) {
			Ex = ex;
			ErrorMessage = errorMessage;
		}
	}
}
