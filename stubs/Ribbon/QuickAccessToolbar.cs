// Stands in for the ribbon library (outside code that is not here): the quick access toolbar.
using System.Windows.Controls;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// The toolbar above the tab headers (<see cref="XamRibbon.QuickAccessToolbar"/>): tools of its
    /// own, and <see cref="QatPlaceholderTool"/>s that copy tools from the tabs.
    /// </summary>
    public class QuickAccessToolbar : ToolBar
    {
        /// <summary>
        /// Creates an empty toolbar without a drag grip.
        /// </summary>
        public QuickAccessToolbar()
        {
            ToolBarTray.SetIsLocked(this, true);
        }
    }
}
