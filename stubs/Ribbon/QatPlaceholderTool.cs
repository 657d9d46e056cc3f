// Stands in for the ribbon library (outside code that is not here): a tool's place in the quick access toolbar.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// Shows, in the <see cref="QuickAccessToolbar"/>, a copy of the ribbon tool whose id is
    /// <see cref="TargetId"/>, made by that tool's <see cref="IRibbonTool.ToolProxy"/>.
    /// </summary>
    public class QatPlaceholderTool : ContentControl
    {
        /// <summary>
        /// Creates a placeholder; it fetches its copy once it is loaded in a ribbon.
        /// </summary>
        public QatPlaceholderTool()
        {
            this.Loaded += this.OnLoaded;
        }

        /// <summary>
        /// Gets/sets the id of the tool to copy.
        /// </summary>
        public string TargetId { get; set; }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded comes again each time the toolbar is shown again; the copy is made once.
            if (this.Content != null)
                return;

            // Up through the toolbar, which the ribbon shows without being its logical parent.
            DependencyObject ribbon = this;
            while (!(ribbon is XamRibbon))
                ribbon = LogicalTreeHelper.GetParent(ribbon) ?? VisualTreeHelper.GetParent(ribbon);

            FrameworkElement tool = (FrameworkElement)XamRibbon.FindTool(ribbon, this.TargetId);
            this.Content = ((IRibbonTool)tool).ToolProxy.Clone(tool);
        }
    }
}
