/*
 * Extends ObservableCollection so that a single ItemPropertyChanged event relays PropertyChanged
 * from each held item that implements INotifyPropertyChanged. Each of the four collection
 * overrides pairs the base change with hooking the incoming item and unhooking the outgoing one,
 * so subscriptions follow membership.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace BrideTor.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// ObservableCollection that also raises ItemPropertyChanged, with the item as sender, when a
    /// property of an item it holds changes. Items are unhooked when they leave the collection.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Hook(item);
        }

        protected override void SetItem(int index, T item)
        {
            // Unhook before the base replaces the item, while this[index] still returns the old
            // one.
            Unhook(this[index]);
            base.SetItem(index, item);
            Hook(item);
        }

        protected override void RemoveItem(int index)
        {
            Unhook(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Unhook before the base clears, because afterwards the items can no longer be
            // enumerated.
            foreach (var item in this)
                Unhook(item);
            base.ClearItems();
        }

        /// <summary>
        /// An item held twice is hooked twice, so each of its changes is relayed twice until both
        /// copies leave.
        /// </summary>
        private void Hook(T item)
        {
            if (item is INotifyPropertyChanged notifying)
                notifying.PropertyChanged += OnItemPropertyChanged;
        }

        private void Unhook(T item)
        {
            if (item is INotifyPropertyChanged notifying)
                notifying.PropertyChanged -= OnItemPropertyChanged;
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }
    }
}
