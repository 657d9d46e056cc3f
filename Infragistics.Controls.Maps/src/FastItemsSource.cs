using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Threading;

namespace Infragistics
{
    /// <summary>
    /// An indexable copy of an <see cref="IEnumerable"/> that follows the source's collection and item
    /// changes and reports each one through <see cref="Event"/>, after the copy has been updated.
    /// </summary>
    public class FastItemsSource
    {
        #region Members

        private readonly List<object> _items = new List<object>();
        private IEnumerable _itemsSource;

        #endregion Members

        #region Events

        /// <summary>
        /// Occurs after the items changed.
        /// </summary>
        public event EventHandler<FastItemsSourceEventArgs> Event;

        #endregion Events

        #region Properties

        /// <summary>
        /// Gets or sets the dispatcher onto which changes raised on other threads are moved; null
        /// handles them on the thread that raised them.
        /// </summary>
        public Dispatcher Dispatcher { get; set; }

        /// <summary>
        /// Gets or sets the source. Setting it reports the removal of the old items and the addition
        /// of the new ones before it returns.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get
            {
                return this._itemsSource;
            }
            set
            {
                if (this._itemsSource == value)
                {
                    return;
                }

                INotifyCollectionChanged notifier = this._itemsSource as INotifyCollectionChanged;
                if (notifier != null)
                {
                    notifier.CollectionChanged -= this.OnCollectionChanged;
                }

                this._itemsSource = value;

                notifier = value as INotifyCollectionChanged;
                if (notifier != null)
                {
                    notifier.CollectionChanged += this.OnCollectionChanged;
                }

                this.Reload();
            }
        }

        /// <summary>
        /// Gets the number of items.
        /// </summary>
        public int Count
        {
            get { return this._items.Count; }
        }

        /// <summary>
        /// Gets the item at the index.
        /// </summary>
        public object this[int index]
        {
            get { return this._items[index]; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Drops every item (reporting a Reset when there were any) and copies the source again
        /// (reporting an Add when it holds any).
        /// </summary>
        private void Reload()
        {
            int oldCount = this._items.Count;
            this.RemoveRange(0, oldCount);
            if (oldCount > 0)
            {
                this.Raise(FastItemsSourceEventAction.Reset, 0, oldCount, null);
            }

            List<object> items = new List<object>();
            if (this._itemsSource != null)
            {
                foreach (object item in this._itemsSource)
                {
                    items.Add(item);
                }
            }

            this.InsertRange(0, items);
            if (items.Count > 0)
            {
                this.Raise(FastItemsSourceEventAction.Add, 0, items.Count, null);
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.Dispatcher != null && !this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.BeginInvoke(new Action(() => this.OnCollectionChanged(sender, e)));
                return;
            }

            // Changes without an index cannot be placed, so they are handled as a reset.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewStartingIndex < 0)
                    {
                        goto default;
                    }
                    this.InsertRange(e.NewStartingIndex, e.NewItems);
                    this.Raise(FastItemsSourceEventAction.Add, e.NewStartingIndex, e.NewItems.Count, null);
                    break;

                case NotifyCollectionChangedAction.Remove:
                    if (e.OldStartingIndex < 0)
                    {
                        goto default;
                    }
                    this.RemoveRange(e.OldStartingIndex, e.OldItems.Count);
                    this.Raise(FastItemsSourceEventAction.Delete, e.OldStartingIndex, e.OldItems.Count, null);
                    break;

                case NotifyCollectionChangedAction.Replace:
                    if (e.NewStartingIndex < 0)
                    {
                        goto default;
                    }
                    this.RemoveRange(e.NewStartingIndex, e.OldItems.Count);
                    this.InsertRange(e.NewStartingIndex, e.NewItems);
                    this.Raise(FastItemsSourceEventAction.Replace, e.NewStartingIndex, e.NewItems.Count, null);
                    break;

                case NotifyCollectionChangedAction.Move:
                    if (e.OldStartingIndex < 0 || e.NewStartingIndex < 0)
                    {
                        goto default;
                    }
                    this.RemoveRange(e.OldStartingIndex, e.OldItems.Count);
                    this.Raise(FastItemsSourceEventAction.Delete, e.OldStartingIndex, e.OldItems.Count, null);
                    this.InsertRange(e.NewStartingIndex, e.OldItems);
                    this.Raise(FastItemsSourceEventAction.Add, e.NewStartingIndex, e.OldItems.Count, null);
                    break;

                default:
                    this.Reload();
                    break;
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.Dispatcher != null && !this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.BeginInvoke(new Action(() => this.OnItemPropertyChanged(sender, e)));
                return;
            }

            int position = this._items.IndexOf(sender);
            if (position >= 0)
            {
                this.Raise(FastItemsSourceEventAction.ItemChanged, position, 1, e.PropertyName);
            }
        }

        private void InsertRange(int position, IList items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                this._items.Insert(position + i, items[i]);
                INotifyPropertyChanged notifier = items[i] as INotifyPropertyChanged;
                if (notifier != null)
                {
                    notifier.PropertyChanged += this.OnItemPropertyChanged;
                }
            }
        }

        private void RemoveRange(int position, int count)
        {
            for (int i = position; i < position + count; i++)
            {
                INotifyPropertyChanged notifier = this._items[i] as INotifyPropertyChanged;
                if (notifier != null)
                {
                    notifier.PropertyChanged -= this.OnItemPropertyChanged;
                }
            }
            this._items.RemoveRange(position, count);
        }

        private void Raise(FastItemsSourceEventAction action, int position, int count, string propertyName)
        {
            EventHandler<FastItemsSourceEventArgs> handler = this.Event;
            if (handler != null)
            {
                handler(this, new FastItemsSourceEventArgs(action, position, count, propertyName));
            }
        }

        #endregion Methods
    }
}
