using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Common.CoreStandard.Tools
{
    /// <summary>
    /// ObservableCollection whose bulk changes raise a single Reset notification instead of one per
    /// item.
    /// </summary>
    public class ObservableCollectionFast<T> : ObservableCollection<T>
    {
        public ObservableCollectionFast()
        {
        }

        public ObservableCollectionFast(IEnumerable<T> items) : base(items)
        {
        }

        /// <summary>
        /// Replaces all items with the given ones, each cast to T.
        /// </summary>
        public void Reset(IEnumerable items)
        {
            CheckReentrancy();
            // Copied first, so passing this collection itself keeps its items.
            var newItems = items == null ? new List<T>() : items.Cast<T>().ToList();
            Items.Clear();
            foreach (var item in newItems)
            {
                Items.Add(item);
            }
            raiseReset();
        }

        /// <summary>
        /// Puts the items before the current ones, in their given order.
        /// </summary>
        public void AddRangeTop(IEnumerable<T> items, bool reverse)
        {
            CheckReentrancy();
            var newItems = items.ToList();
            for (int i = 0; i < newItems.Count; i++)
            {
                Items.Insert(i, newItems[i]);
            }
            raiseReset();
        }

        void raiseReset()
        {
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
