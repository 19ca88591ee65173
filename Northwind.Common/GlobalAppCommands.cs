/*
 * Gives named Send/Register pairs over MVVM Light's shared Messenger.Default, one pair per
 * app-wide event type. A message reaches only the recipients whose Register call for that exact
 * event type came before the Send; the messenger does not queue messages for later registrants.
 * Because all pairs share one default messenger, any module can talk to any other without a
 * reference to it.
 */
using System;
using GalaSoft.MvvmLight.Messaging;

namespace Northwind.Common {
	public class GlobalAppCommands {
		public static class AppModulesLoaded {
			public static void Send(AppModulesLoadedEvent evt) {
				Messenger.Default.Send<AppModulesLoadedEvent>(evt);
			}

			public static void Register(object recipient, Action<AppModulesLoadedEvent> action) {
				Messenger.Default.Register<AppModulesLoadedEvent>(recipient, action);
			}
		}

		public static class SetAppRootTemplate {
			public static void Send(SetAppRootTemplateEvent evt) {
				Messenger.Default.Send<SetAppRootTemplateEvent>(evt);
			}

			public static void Register(object recipient, Action<SetAppRootTemplateEvent> action) {
				Messenger.Default.Register<SetAppRootTemplateEvent>(recipient, action);
			}
		}

		public static class SetAppIsBusyStatus {
			public static void Send(SetAppIsBusyStatusEvent evt) {
				Messenger.Default.Send<SetAppIsBusyStatusEvent>(evt);
			}

			public static void Register(object recipient, Action<SetAppIsBusyStatusEvent> action) {
				Messenger.Default.Register<SetAppIsBusyStatusEvent>(recipient, action);
			}
		}

		/// <summary>
		/// Recipients get the exception together with its message text.
		/// </summary>
		public static class RaiseErrorMessage {
			public static void Send(AppRaiseErrorEvent evt) {
				Messenger.Default.Send<AppRaiseErrorEvent>(evt);
			}

			public static void Register(object recipient, Action<AppRaiseErrorEvent> action) {
				Messenger.Default.Register<AppRaiseErrorEvent>(recipient, action);
			}
		}
	}
}
