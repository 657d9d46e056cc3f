// Stands in for the ribbon library (outside code that is not here): the application menu.
namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// The ribbon's application menu (<see cref="XamRibbon.ApplicationMenu"/>): a menu tool left
    /// of the tab headers, filled through its Items.
    /// </summary>
    public class ApplicationMenu : MenuTool
    {
    }
}
