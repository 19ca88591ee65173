using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace MVVM.Framework
{
    /// <summary>
    /// An observable collection whose whole contents can be replaced with one change notice.
    /// </summary>
    public class SmartObservableCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Replaces the contents with a copy of items, which may be drawn from this very collection.
        /// </summary>
        public void Repopulate(IEnumerable<T> items)
        {
            CheckReentrancy();
            List<T> copy = items.ToList();
            Items.Clear();
            foreach (T item in copy)
                Items.Add(item);
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
