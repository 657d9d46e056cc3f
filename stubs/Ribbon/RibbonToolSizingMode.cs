// Stands in for the ribbon library (outside code that is not here): the sizes of a tool.
namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// The sizes a tool can take in a <see cref="RibbonGroup"/>.
    /// </summary>
    public enum RibbonToolSizingMode
    {
        /// <summary>
        /// Normal height, stacked with other tools in a column.
        /// </summary>
        ImageAndTextNormal,

        /// <summary>
        /// The full height of the group.
        /// </summary>
        ImageAndTextLarge
    }
}
