namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// The side of a parent node on which its children are placed.
    /// </summary>
    public enum NodeFlowDirection
    {
        /// <summary>
        /// Children are placed to the left of their parent.
        /// </summary>
        Left,

        /// <summary>
        /// Children are placed to the right of their parent.
        /// </summary>
        Right,

        /// <summary>
        /// Children are placed above their parent.
        /// </summary>
        Above,

        /// <summary>
        /// Children are placed below their parent.
        /// </summary>
        Below
    }
}
