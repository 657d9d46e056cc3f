using System;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Provides data for the <see cref="XamOrgChart.NodeSelecting"/> and <see cref="XamOrgChart.NodeSelected"/> events.
    /// </summary>
    public class OrgChartNodeSelectionEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the collection of original selected nodes.
        /// </summary>
        public SelectedOrgChartNodesCollection OriginalSelectedNodes 
        { get; protected internal set; }

        /// <summary>
        /// Gets the collection of currently selected nodes.
        /// </summary>
        public SelectedOrgChartNodesCollection CurrentSelectedNodes
        { get; protected internal set;}
    }
}
