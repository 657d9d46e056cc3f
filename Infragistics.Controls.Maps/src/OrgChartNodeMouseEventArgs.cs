using System.Windows.Input;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Provides data for the node mouse button and mouse move events.
    /// </summary>
    public class OrgChartNodeMouseEventArgs : OrgChartNodeEventArgs
    {
        /// <summary>
        /// Takes the base MouseEventArgs, so button and move events can share this type. The event
        /// is stored as given.
        /// </summary>
        public OrgChartNodeMouseEventArgs(OrgChartNodeControl node, MouseEventArgs e)
            : base(node)
        {
            this.MouseEventArgs = e;
        }

        /// <summary>
        /// Gets information about the mouse button device.
        /// </summary>
        public MouseEventArgs MouseEventArgs { get; private set; }
    }
}
