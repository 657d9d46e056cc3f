namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Specifies default alignment of labels with respect to tick marks
    /// </summary>
    public enum EdgeAlignment
    {
        /// <summary>
        /// Outer edge of the label matching the parent tick mark's edge
        /// </summary>
        OuterSide,
        /// <summary>
        /// Inner edge of the label matching the parent tick mark's edge
        /// </summary>
        InnerSide
    }
}
