using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace GARROLIA_Term.Common
{
    /// <summary>
    /// The list a page's ListBox binds to. A page loads a page of rows in the background and hands them over with
    /// RefreshList on the UI thread; OnRefreshFinshed tells it the list now holds them (to restore selections).
    /// </summary>
    public class AdvObservableCollection<T> : ObservableCollection<T>
    {
        public delegate void OnRefreshFinshedHandler(AdvObservableCollection<T> sender);

        public event OnRefreshFinshedHandler OnRefreshFinshed;

        /// <summary>Replaces the items with the given ones (none when null), then raises OnRefreshFinshed.</summary>
        public void RefreshList(IEnumerable<T> items)
        {
            Clear();
            if (items != null)
            {
                foreach (T item in items)
                    Add(item);
            }
            OnRefreshFinshed?.Invoke(this);
        }
    }
}
