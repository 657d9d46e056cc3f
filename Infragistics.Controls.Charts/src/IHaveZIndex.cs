namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Interface used to define objects that have a zindex
    /// </summary>
    internal interface IHaveZIndex
    {
        /// <summary>
        /// The z index of the item.
        /// </summary>
        int ZIndex
        {
            // This index is both read and written, so objects that implement the interface let
            // callers reorder them.
            get;
            set;
        }
    }
}
