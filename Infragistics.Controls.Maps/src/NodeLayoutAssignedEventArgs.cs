#region Using

using System;
using System.Windows;

#endregion // Using

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Provides information about the <see cref="XamOrgChart.NodeLayoutAssigned"/> event.
    /// </summary>
    public class NodeLayoutAssignedEventArgs : EventArgs
    {
        #region NodeLayoutAssignedEventArgs() Constructor
        /// <summary>
        /// Initializes a new instance of the NodeLayoutAssignedEventArgs class.
        /// </summary>
        /// <param name="nodeLayout">The newly created node layout of the element.</param>
        /// <param name="dataType">The type of the data in the node.</param>
        public NodeLayoutAssignedEventArgs(OrgChartNodeLayout nodeLayout, Type dataType) 
        {
            // NodeLayout can be replaced by handlers through its public setter, while DataType is
            // fixed at construction.
            this.NodeLayout = nodeLayout;
            this.DataType = dataType;
        }
        #endregion //NodeLayoutAssignedEventArgs() Constructor 

        #region Properties

        #region NodeLayout
        
        // The new node layout of the element
        private OrgChartNodeLayout _nodeLayout;

        /// <summary>
        /// Gets or sets the new node layout of the element.
        /// </summary>
        public OrgChartNodeLayout NodeLayout
        {
            get { return this._nodeLayout; }
            // Any value is accepted here, null included.
            set { this._nodeLayout = value; }
        }
        #endregion //NodeLayout

        #region DataType

        // Type of the data in the node
        private Type _dataType;

        /// <summary>
        /// Gets the type of the data in the node.
        /// </summary>
        public Type DataType
        {
            get { return this._dataType; }
            // DataType can be set only from the constructor.
            private set { this._dataType = value; }
        }
        #endregion //DataType

        #endregion //Properties
    }
}
