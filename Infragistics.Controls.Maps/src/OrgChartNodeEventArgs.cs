using System;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Provides data for the node events of the <see cref="XamOrgChart"/>.
    /// </summary>
    public class OrgChartNodeEventArgs : EventArgs
    {
        #region OrgChartNodeEventArgs() Constructor
        /// <summary>
        /// Initializes a new instance of the OrgChartNodeEventArgs class.
        /// </summary>
        /// <param name="node">The node that the event occurred for.</param>
        public OrgChartNodeEventArgs(OrgChartNodeControl node)
        {
            // Node holds the control, not the data node. It is fixed at construction, and null is
            // not rejected.
            this.Node = node;
        }
        #endregion //OrgChartNodeEventArgs() Constructor 

        #region Properties

        #region Node

        private OrgChartNodeControl _node;

        /// <summary>
        /// Gets the <see cref="OrgChartNodeControl"/> associated with the <see cref="XamOrgChart"/>.
        /// </summary>
        public OrgChartNodeControl Node
        {
            get { return _node; }
            private set { _node = value; }
        }
        #endregion

        #endregion //Properties
    }
}
