// Stands in for the ribbon library (outside code that is not here): the 2010 application menu.
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace Infragistics.Windows.Ribbon
{
    /// <summary>
    /// The 2010 form of the application menu (<see cref="XamRibbon.ApplicationMenu2010"/>): a
    /// button that opens a pane listing its <see cref="ApplicationMenu2010Item"/>s down the left,
    /// the chosen item's content beside them.
    /// </summary>
    [ContentProperty("Items")]
    public class ApplicationMenu2010 : ButtonTool
    {
        private readonly TabControl pane = new TabControl { TabStripPlacement = Dock.Left, MinWidth = 400, MinHeight = 250 };
        private readonly Popup popup = new Popup { StaysOpen = false, Placement = PlacementMode.Bottom };

        /// <summary>
        /// Creates a menu with an empty pane.
        /// </summary>
        public ApplicationMenu2010()
        {
            this.popup.PlacementTarget = this;
            this.popup.Child = this.pane;
            this.popup.Opened += this.OnPaneOpened;
        }

        /// <summary>
        /// Gets the items of the menu, top to bottom.
        /// </summary>
        public ItemCollection Items
        {
            get { return this.pane.Items; }
        }

        /// <summary>
        /// Opens the pane below the button; a click outside it closes it.
        /// </summary>
        protected override void OnClick()
        {
            base.OnClick();
            this.popup.IsOpen = true;
        }

        private void OnPaneOpened(object sender, EventArgs e)
        {
            // Keyboard focus moves into the pane, so that Alt and an item's key tip choose that item.
            this.pane.Focus();
        }
    }
}
