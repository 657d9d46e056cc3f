// Stands in for the ribbon library (outside code that is not here): a toggle button tool.
using System.Windows.Controls.Primitives;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// A ribbon button that stays pressed until it is clicked again.
    /// </summary>
    public class ToggleButtonTool : ToggleButton
    {
        /// <summary>
        /// Gets/sets the text the tool shows.
        /// </summary>
        public string Caption
        {
            get { return this.Content as string; }
            set { this.Content = value; }
        }
    }
}
