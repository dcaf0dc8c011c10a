/*
 * Small extension helpers for adding to collections: in bulk, on a condition, or only when the
 * value is not null.
 */
using System.Collections.ObjectModel;

namespace Cyritia.Main.Common
{
    public static class CollectionExtensions
    {

        /// <summary>
        /// Items are added one at a time with Add, so the ObservableCollection raises one change
        /// event per item. The same collection is returned so calls can be chained.
        /// </summary>
        public static ObservableCollection<T> AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var obj in items)
            {
                collection.Add(obj);
            }

            return collection;
        }

        public static void AddIf<T>(this ICollection<T> list, bool flag, T obj)
        {
            if (flag)
            {
                list.Add(obj);
            }
        }

        /// <summary>
        /// Only null is skipped, so a value-type T is always added.
        /// </summary>
        public static void AddIfNotNull<T>(this ICollection<T> list, T obj)
        {
            if (obj != null)
            {
                list.Add(obj);
            }
        }
    }
}
