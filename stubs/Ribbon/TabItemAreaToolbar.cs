// Stands in for the ribbon library (outside code that is not here): the tab item area toolbar.
using System.Windows.Controls;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// The toolbar right of the tab headers (<see cref="XamRibbon.TabItemAreaToolbar"/>).
    /// </summary>
    public class TabItemAreaToolbar : ToolBar
    {
        /// <summary>
        /// Creates an empty toolbar without a drag grip.
        /// </summary>
        public TabItemAreaToolbar()
        {
            ToolBarTray.SetIsLocked(this, true);
        }
    }
}
