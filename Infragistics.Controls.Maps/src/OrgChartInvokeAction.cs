namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// What asked for a node to be selected.
    /// </summary>
    public enum OrgChartInvokeAction
    {
        /// <summary>
        /// Code, such as setting <see cref="OrgChartNode.IsSelected"/>: the node is added to the selection.
        /// </summary>
        Code,

        /// <summary>
        /// A click or the Space key: the node is toggled or replaces the selection, as the
        /// <see cref="OrgChartSelectionType"/> and the Ctrl key decide.
        /// </summary>
        Click,

        /// <summary>
        /// The pointer or an automation client adding to the selection: the node is added.
        /// </summary>
        MouseMove
    }
}
