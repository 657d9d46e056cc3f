// Stands in for the ribbon library (outside code that is not here): an item of the 2010 application menu.
using System.Windows.Controls;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// An entry of an <see cref="ApplicationMenu2010"/>: its header in the list, its content shown
    /// when it is chosen.
    /// </summary>
    public class ApplicationMenu2010Item : TabItem
    {
    }
}
