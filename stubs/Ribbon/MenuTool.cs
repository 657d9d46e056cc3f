// Stands in for the ribbon library (outside code that is not here): a menu tool.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// A button that drops down a menu of other tools.
    /// </summary>
    [ContentProperty("Items")]
    public class MenuTool : ButtonTool
    {
        private readonly ContextMenu menu = new ContextMenu { Placement = PlacementMode.Bottom };

        /// <summary>
        /// Creates a menu tool with an empty menu.
        /// </summary>
        public MenuTool()
        {
            this.menu.PlacementTarget = this;

            // Clicking one of the menu's tools closes the menu, as picking a menu entry does.
            this.menu.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(this.OnMenuToolClick));
        }

        /// <summary>
        /// Gets the tools of the menu, top to bottom.
        /// </summary>
        public ItemCollection Items
        {
            get { return this.menu.Items; }
        }

        /// <summary>
        /// Opens the menu below the tool.
        /// </summary>
        protected override void OnClick()
        {
            base.OnClick();
            this.menu.IsOpen = true;
        }

        private void OnMenuToolClick(object sender, RoutedEventArgs e)
        {
            this.menu.IsOpen = false;
        }
    }
}
