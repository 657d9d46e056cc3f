// Stands in for the ribbon library (outside code that is not here): a tab of the ribbon.
using System.Windows.Controls;
using System.Windows.Markup;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// A ribbon tab: its header in the tab strip, its <see cref="RibbonGroup"/>s side by side
    /// when it is selected.
    /// </summary>
    [ContentProperty("RibbonGroups")]
    public class RibbonTabItem : TabItem
    {
        private readonly StackPanel groups = new StackPanel { Orientation = Orientation.Horizontal };

        /// <summary>
        /// Creates a tab without groups.
        /// </summary>
        public RibbonTabItem()
        {
            this.Content = this.groups;
        }

        /// <summary>
        /// Gets the groups of the tab, left to right.
        /// </summary>
        public UIElementCollection RibbonGroups
        {
            get { return this.groups.Children; }
        }
    }
}
