// Stands in for the ribbon library (outside code that is not here): a gallery.
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// A gallery: items laid out in rows, one of which can be picked.
    /// </summary>
    public class GalleryTool : ListBox
    {
        static GalleryTool()
        {
            ItemsPanelProperty.OverrideMetadata(typeof(GalleryTool), new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(WrapPanel)))));
        }

        /// <summary>
        /// Creates an empty gallery.
        /// </summary>
        public GalleryTool()
        {
            // Without a horizontal scroll bar the rows wrap at the gallery's width.
            ScrollViewer.SetHorizontalScrollBarVisibility(this, ScrollBarVisibility.Disabled);
        }
    }
}
