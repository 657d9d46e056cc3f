// Stands in for the ribbon library (outside code that is not here): what a ribbon tool exposes.
namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// A tool the ribbon can work with beyond showing it, such as copying it to the quick access toolbar.
    /// </summary>
    public interface IRibbonTool
    {
        /// <summary>
        /// Gets the proxy through which the ribbon works with the tool.
        /// </summary>
        RibbonToolProxy ToolProxy { get; }
    }
}
