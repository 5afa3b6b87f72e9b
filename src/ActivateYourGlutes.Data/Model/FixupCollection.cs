using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ActivateYourGlutes.Data.Model
{
    /// <summary>
    /// A collection that raises CollectionChanged for every add and remove, so the owning entity
    /// can keep the other end of the relationship in step. An item is held at most once.
    /// </summary>
    public class FixupCollection<T> : ObservableCollection<T>
    {
        protected override void ClearItems()
        {
            // Removing one by one raises a Remove for each item, which Reset would not name.
            foreach (var item in new List<T>(this))
            {
                Remove(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            if (!Contains(item))
            {
                base.InsertItem(index, item);
            }
        }
    }
}
