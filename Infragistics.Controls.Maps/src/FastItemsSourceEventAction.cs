namespace Infragistics
{
    /// <summary>
    /// The kind of change a <see cref="FastItemsSource"/> reports.
    /// </summary>
    public enum FastItemsSourceEventAction
    {
        /// <summary>
        /// Items were inserted.
        /// </summary>
        Add,

        /// <summary>
        /// Items were removed.
        /// </summary>
        Delete,

        /// <summary>
        /// Items were replaced by the same number of other items.
        /// </summary>
        Replace,

        /// <summary>
        /// Every item was removed; the items the source then holds follow as an Add.
        /// </summary>
        Reset,

        /// <summary>
        /// A property of one item changed.
        /// </summary>
        ItemChanged
    }
}
