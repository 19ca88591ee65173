/*
 * Carries a settable UserControl reference, given at construction, with no other behavior.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace Northwind.Common {
    public class SetAppRootTemplateEvent {
        public UserControl Template { get; set; }
        public SetAppRootTemplateEvent(UserControl template) {
            this.Template = template;
        }
    }
}
