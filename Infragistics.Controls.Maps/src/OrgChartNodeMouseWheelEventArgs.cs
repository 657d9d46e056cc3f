using System.Windows.Input;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Provides data for the node mouse wheel event.
    /// </summary>
    public class OrgChartNodeMouseWheelEventArgs : OrgChartNodeEventArgs
    {
        /// <summary>
        /// Keeps the wheel event so handlers can read Delta alongside the node control. The event
        /// is stored as given.
        /// </summary>
        public OrgChartNodeMouseWheelEventArgs(OrgChartNodeControl node, MouseWheelEventArgs e)
            : base(node)
        {
            this.MouseEventArgs = e;
        }

        /// <summary>
        /// Gets information about the status of mouse wheel and other mouse buttons.
        /// </summary>
        public MouseWheelEventArgs MouseEventArgs { get; private set; }
    }
}
