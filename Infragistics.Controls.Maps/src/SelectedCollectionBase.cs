using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Infragistics.Controls
{
    /// <summary>
    /// A collection of selected objects. Adding, removing and clearing mark the objects selected or
    /// unselected and report the change with a copy of the collection as it was before.
    /// </summary>
    /// <typeparam name="T">The type of the selectable objects.</typeparam>
    public abstract class SelectedCollectionBase<T> : Collection<T> where T : class, ISelectableObject
    {
        #region Methods

        #region Protected

        /// <summary>
        /// Creates an empty collection of the same kind, used for the copies passed to <see cref="OnSelectionChanged"/>.
        /// </summary>
        protected abstract SelectedCollectionBase<T> CreateNewInstance();

        /// <summary>
        /// Inserts an item that is not in the collection yet, marks it selected and reports the change.
        /// </summary>
        /// <param name="index">The index at which to insert the item.</param>
        /// <param name="item">The item to add.</param>
        protected virtual void AddItem(int index, T item)
        {
            if (item == null || this.Contains(item))
            {
                return;
            }

            SelectedCollectionBase<T> oldCollection = this.CreateSnapshot();
            base.InsertItem(index, item);
            item.SetSelected(true);
            this.OnSelectionChanged(oldCollection, this);
        }

        /// <summary>
        /// Inserts an item without marking it selected and without reporting the change.
        /// </summary>
        /// <param name="index">The index at which to insert the item.</param>
        /// <param name="item">The item to add.</param>
        protected void AddItemSilently(int index, T item)
        {
            base.InsertItem(index, item);
        }

        /// <summary>
        /// Called after the collection changed through <see cref="AddItem"/>, Remove or Clear.
        /// </summary>
        /// <param name="oldCollection">A copy of the collection before the change.</param>
        /// <param name="newCollection">The collection after the change.</param>
        protected virtual void OnSelectionChanged(SelectedCollectionBase<T> oldCollection, SelectedCollectionBase<T> newCollection)
        {
        }

        /// <summary>
        /// Routes Add and Insert through <see cref="AddItem"/>.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            this.AddItem(index, item);
        }

        /// <summary>
        /// Removes the item, marks it unselected and reports the change.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            SelectedCollectionBase<T> oldCollection = this.CreateSnapshot();
            T item = this[index];
            base.RemoveItem(index);
            item.SetSelected(false);
            this.OnSelectionChanged(oldCollection, this);
        }

        /// <summary>
        /// Removes every item, marks them unselected and reports the change when there was any.
        /// </summary>
        protected override void ClearItems()
        {
            if (this.Count == 0)
            {
                return;
            }

            SelectedCollectionBase<T> oldCollection = this.CreateSnapshot();
            base.ClearItems();
            foreach (T item in oldCollection)
            {
                item.SetSelected(false);
            }
            this.OnSelectionChanged(oldCollection, this);
        }

        #endregion Protected

        #region Internal

        /// <summary>
        /// Appends the items without marking them selected and without reporting the change.
        /// </summary>
        internal void InternalAddRangeSilently(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                base.InsertItem(this.Count, item);
            }
        }

        /// <summary>
        /// Removes the item, if held, without marking it unselected and without reporting the change.
        /// </summary>
        internal void InternalRemoveSilently(T item)
        {
            int index = this.IndexOf(item);
            if (index >= 0)
            {
                base.RemoveItem(index);
            }
        }

        /// <summary>
        /// Removes every item without marking them unselected and without reporting the change.
        /// </summary>
        internal void InternalClearSilently()
        {
            base.ClearItems();
        }

        #endregion Internal

        #region Private

        private SelectedCollectionBase<T> CreateSnapshot()
        {
            SelectedCollectionBase<T> snapshot = this.CreateNewInstance();
            snapshot.InternalAddRangeSilently(this);
            return snapshot;
        }

        #endregion Private

        #endregion Methods
    }
}
