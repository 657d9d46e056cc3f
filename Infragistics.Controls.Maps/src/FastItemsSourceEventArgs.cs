using System;

namespace Infragistics
{
    /// <summary>
    /// Describes a change of a <see cref="FastItemsSource"/>.
    /// </summary>
    public class FastItemsSourceEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FastItemsSourceEventArgs"/> class.
        /// </summary>
        /// <param name="action">The kind of change.</param>
        /// <param name="position">The index of the first item concerned.</param>
        /// <param name="count">The number of items concerned.</param>
        /// <param name="propertyName">For <see cref="FastItemsSourceEventAction.ItemChanged"/>, the changed property.</param>
        public FastItemsSourceEventArgs(FastItemsSourceEventAction action, int position, int count, string propertyName)
        {
            this.Action = action;
            this.Position = position;
            this.Count = count;
            this.PropertyName = propertyName;
        }

        /// <summary>
        /// Gets the kind of change.
        /// </summary>
        public FastItemsSourceEventAction Action { get; private set; }

        /// <summary>
        /// Gets the index of the first item concerned.
        /// </summary>
        public int Position { get; private set; }

        /// <summary>
        /// Gets the number of items concerned.
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// Gets the name of the changed property of an item, or null.
        /// </summary>
        public string PropertyName { get; private set; }
    }
}
