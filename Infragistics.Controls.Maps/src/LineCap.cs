namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// The shape drawn at an end of a connector line.
    /// </summary>
    public enum LineCap
    {
        /// <summary>
        /// No shape.
        /// </summary>
        None,

        /// <summary>
        /// An open arrow head.
        /// </summary>
        Arrow,

        /// <summary>
        /// A closed arrow head.
        /// </summary>
        SolidArrow,

        /// <summary>
        /// A diamond.
        /// </summary>
        Diamond,

        /// <summary>
        /// A circle.
        /// </summary>
        Round,

        /// <summary>
        /// A bar across the line.
        /// </summary>
        Tee,

        /// <summary>
        /// A square.
        /// </summary>
        Square,

        /// <summary>
        /// An X.
        /// </summary>
        Cross
    }
}
