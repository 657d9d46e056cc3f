// Stands in for the ribbon library (outside code that is not here): a row of small tools.
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// Tools side by side in one row of a <see cref="RibbonGroup"/>.
    /// </summary>
    public class ButtonGroup : ItemsControl
    {
        static ButtonGroup()
        {
            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanelProperty.OverrideMetadata(typeof(ButtonGroup), new FrameworkPropertyMetadata(new ItemsPanelTemplate(panel)));

            // A row of tools keeps its normal height in a group.
            RibbonGroup.MaximumSizeProperty.OverrideMetadata(typeof(ButtonGroup), new FrameworkPropertyMetadata(RibbonToolSizingMode.ImageAndTextNormal));
        }
    }
}
