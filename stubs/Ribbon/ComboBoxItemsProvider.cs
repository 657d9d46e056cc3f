// Stands in for the editors library (outside code that is not here): the items of a combo editor.
using System.Windows.Controls;

namespace Infragistics.Windows.Editors
{
    /// <summary>
    /// Holds the items a combo editor lists, given through ItemsSource; a
    /// ComboEditorTool lists them when it is given this provider.
    /// </summary>
    public class ComboBoxItemsProvider : ItemsControl
    {
    }
}
