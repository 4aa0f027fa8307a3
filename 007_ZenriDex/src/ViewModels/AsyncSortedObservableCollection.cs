/*
 * An observable collection that can be kept in sorted order. The batch methods (InsertBatch,
 * AddRange) and Sort compare items with the comparer given to the constructor or to Sort, or else
 * with their own IComparable implementation; items that are neither keep the order they were added
 * in. Add and Insert place an item by that comparer only when one was given, and otherwise at the
 * index their caller gives, so a list filled in its caller's order keeps it. Between BeginUpdate
 * and EndUpdate the batch methods change the list without raising change events, and EndUpdate
 * then raises one reset.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace ZenriDex.ViewModels
{
    public class AsyncSortedObservableCollection<T> : ObservableCollection<T>
    {
        private IComparer<T> comparer;
        private readonly bool descending;
        private int updateCount;

        public AsyncSortedObservableCollection(IComparer<T> comparer = null, bool descending = false)
        {
            this.comparer = comparer;
            this.descending = descending;
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                base.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
                base.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                base.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        public void InsertBatch(T item)
        {
            Items.Insert(FindIndex(item), item);
            RaiseResetUnlessUpdating();
        }

        public void InsertBatch(IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                Items.Insert(FindIndex(item), item);
            }
            RaiseResetUnlessUpdating();
        }

        public void RemoveBatch(T item)
        {
            Items.Remove(item);
            RaiseResetUnlessUpdating();
        }

        public void AddRange(IEnumerable<T> items)
        {
            BeginUpdate();
            InsertBatch(items);
            EndUpdate();
        }

        /// <summary>
        /// Sorts the items with the given comparer, which is kept for later inserts.
        /// </summary>
        public void Sort(IComparer<T> newComparer)
        {
            comparer = newComparer;
            var sorted = new List<T>(Items);
            sorted.Sort((x, y) => Compare(x, y));
            BeginUpdate();
            Items.Clear();
            foreach (var item in sorted)
            {
                Items.Add(item);
            }
            EndUpdate();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(comparer != null ? FindIndex(item) : index, item);
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (updateCount == 0)
            {
                base.OnCollectionChanged(e);
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (updateCount == 0)
            {
                base.OnPropertyChanged(e);
            }
        }

        private bool IsSortable => comparer != null || typeof(IComparable<T>).IsAssignableFrom(typeof(T))
            || typeof(IComparable).IsAssignableFrom(typeof(T));

        private int Compare(T x, T y)
        {
            int result = comparer != null ? comparer.Compare(x, y) : Comparer<T>.Default.Compare(x, y);
            return descending ? -result : result;
        }

        private int FindIndex(T item)
        {
            if (!IsSortable)
            {
                return Items.Count;
            }
            int index = 0;
            while (index < Items.Count && Compare(Items[index], item) <= 0)
            {
                index++;
            }
            return index;
        }

        private void RaiseResetUnlessUpdating()
        {
            if (updateCount == 0)
            {
                base.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
                base.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                base.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
    }
}
