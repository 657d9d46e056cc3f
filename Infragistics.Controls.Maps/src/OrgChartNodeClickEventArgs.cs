using System.Windows.Input;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Provides data for the <see cref="XamOrgChart.NodeClick"/> and <see cref="XamOrgChart.NodeDoubleClick"/> events.
    /// </summary>
    public class OrgChartNodeClickEventArgs : OrgChartNodeEventArgs
    {
        /// <summary>
        /// Keeps the originating button event, so handlers can read ClickCount to tell single
        /// clicks from double clicks.
        /// </summary>
        public OrgChartNodeClickEventArgs(OrgChartNodeControl node, MouseButtonEventArgs e)
            : base(node)
        {
            this.MouseEventArgs = e;
        }

        /// <summary>
        /// Gets information about the status of the mouse buttons and other information, such as mouse click count.
        /// </summary>
        public MouseButtonEventArgs MouseEventArgs { get; private set; }
    }
}
