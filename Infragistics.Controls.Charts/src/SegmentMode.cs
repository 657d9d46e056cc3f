namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Specifies display mode for <see cref="XamSegmentedDisplay"/>.
    /// </summary>
    public enum SegmentMode
    {
        /// <summary>
        /// Specifies seven segment mode.
        /// </summary>
        SevenSegment,
        /// <summary>
        /// Specifies fourteen segment mode.
        /// </summary>
        FourteenSegment
    }

}
