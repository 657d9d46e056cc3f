// Stands in for the ribbon library (outside code that is not here): a combo box tool.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Infragistics.Windows.Editors;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// A combo box on the ribbon that lists the items of its <see cref="ItemsProvider"/>.
    /// </summary>
    public class ComboEditorTool : ComboBox
    {
        #region Dependency Properties

        /// <summary>
        /// Identifies the <see cref="ItemsProvider"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemsProviderProperty = DependencyProperty.Register(
            "ItemsProvider", typeof(ComboBoxItemsProvider), typeof(ComboEditorTool),
            new FrameworkPropertyMetadata(null, OnItemsProviderChanged));

        #endregion //Dependency Properties

        static ComboEditorTool()
        {
            // A combo box keeps its normal height in a group.
            RibbonGroup.MaximumSizeProperty.OverrideMetadata(typeof(ComboEditorTool), new FrameworkPropertyMetadata(RibbonToolSizingMode.ImageAndTextNormal));
        }

        /// <summary>
        /// Gets/sets the provider of the items the tool lists.
        /// </summary>
        public ComboBoxItemsProvider ItemsProvider
        {
            get { return (ComboBoxItemsProvider)this.GetValue(ItemsProviderProperty); }
            set { this.SetValue(ItemsProviderProperty, value); }
        }

        private static void OnItemsProviderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ComboEditorTool)d).OnItemsProviderChanged(e);
        }

        private void OnItemsProviderChanged(DependencyPropertyChangedEventArgs e)
        {
            // Bound, so the list follows the provider when its source is replaced.
            this.SetBinding(ItemsSourceProperty, new Binding("ItemsSource") { Source = e.NewValue });
        }
    }
}
