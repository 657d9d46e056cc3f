namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// How many nodes of a <see cref="XamOrgChart"/> can be selected, and how clicks change the selection.
    /// </summary>
    public enum OrgChartSelectionType
    {
        /// <summary>
        /// Nodes cannot be selected.
        /// </summary>
        None,

        /// <summary>
        /// One node at a time.
        /// </summary>
        Single,

        /// <summary>
        /// Any number of nodes; a click toggles the node.
        /// </summary>
        Multiple,

        /// <summary>
        /// Any number of nodes; a click selects only the node, a click with Ctrl toggles it.
        /// </summary>
        Extended
    }
}
