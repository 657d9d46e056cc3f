// Stands in for the ribbon library (outside code that is not here): a group of contextual tabs.
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// Tabs that belong to one context (such as a selection), shown after the ribbon's own tabs
    /// under the group's caption; see <see cref="XamRibbon.ContextualTabGroups"/>.
    /// </summary>
    [ContentProperty("Tabs")]
    public class ContextualTabGroup
    {
        private readonly Collection<RibbonTabItem> tabs = new Collection<RibbonTabItem>();

        /// <summary>
        /// Gets/sets the caption that names the context.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets the tabs of the group.
        /// </summary>
        public Collection<RibbonTabItem> Tabs
        {
            get { return this.tabs; }
        }
    }
}
