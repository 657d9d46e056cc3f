using System;

namespace Infragistics.Collections
{
    /// <summary>
    /// Hands out items made and prepared by the given callbacks.
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    public class StackPool<T>
    {
        /// <summary>
        /// Gets or sets the callback that makes a new item.
        /// </summary>
        public Func<T> Create { get; set; }

        /// <summary>
        /// Gets or sets the callback that puts an item into use.
        /// </summary>
        public Action<T> Activate { get; set; }

        /// <summary>
        /// Gets or sets the callback that takes an item out of use.
        /// </summary>
        public Action<T> Deactivate { get; set; }

        /// <summary>
        /// Gets or sets the callback that releases an item for good.
        /// </summary>
        public Action<T> Destroy { get; set; }

        /// <summary>
        /// Makes an item and puts it into use.
        /// </summary>
        public T Pop()
        {
            T item = this.Create();
            if (this.Activate != null)
            {
                this.Activate(item);
            }
            return item;
        }
    }
}
