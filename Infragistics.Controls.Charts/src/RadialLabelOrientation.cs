namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Specifies orientation of radial labels.
    /// </summary>
    public enum RadialLabelOrientation
    {
        /// <summary>
        /// Horizontal alignment in corresponding visual space.
        /// </summary>
        Horizontal,

        /// <summary>
        /// Angular alignment in corresponding visual space.
        /// </summary>
        Angular,

        /// <summary>
        /// Outward alignment in corresponding visual space.
        /// </summary>
        Outward
    }
}
