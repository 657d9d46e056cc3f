// Stands in for the outside property grid control (not here): what a template selector is asked about.
using System.Windows;

namespace Infragistics.Controls.Editors
{
    /// <summary>
    /// The item a <see cref="XamPropertyGrid"/> passes to its edit template selector for each property.
    /// </summary>
    public class PropertyGridTemplateSelectorContext
    {
        internal PropertyGridTemplateSelectorContext(PropertyGridPropertyItem propertyItem, DataTemplate editTemplate)
        {
            this.PropertyItem = propertyItem;
            this.EditTemplate = editTemplate;
        }

        /// <summary>
        /// The property whose editor is chosen.
        /// </summary>
        public PropertyGridPropertyItem PropertyItem { get; private set; }

        /// <summary>
        /// The template the grid would use itself.
        /// </summary>
        public DataTemplate EditTemplate { get; private set; }
    }
}
