namespace Infragistics.Controls
{
    /// <summary>
    /// An object that can be held in a <see cref="SelectedCollectionBase{T}"/>.
    /// </summary>
    public interface ISelectableObject
    {
        /// <summary>
        /// Gets or sets whether the object is selected; setting it goes through the owner's selection rules.
        /// </summary>
        bool IsSelected { get; set; }

        /// <summary>
        /// Records the selected state without going through the owner's selection rules.
        /// </summary>
        /// <param name="isSelected">The new state.</param>
        void SetSelected(bool isSelected);
    }
}
