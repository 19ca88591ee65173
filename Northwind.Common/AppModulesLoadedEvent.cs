/*
 * An empty class, so its instances carry no data or behavior.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace Northwind.Common {
    public class AppModulesLoadedEvent {
    }
}
