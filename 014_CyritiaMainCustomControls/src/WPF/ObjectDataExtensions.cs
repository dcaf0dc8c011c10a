using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls.WPF
{
    /// <summary>
    /// Reads row data the way the grids bind it: a value by its binding path, the list behind an
    /// ItemsSource.
    /// </summary>
    public static class ObjectDataExtensions
    {
        /// <summary>
        /// The value at a dotted property path ("Customer.Name") of item; null when a step is null
        /// or has no such public property.
        /// </summary>
        public static object GetObjectData(this object item, string path)
        {
            object value = item;
            foreach (var name in (path ?? string.Empty).Split('.', System.StringSplitOptions.RemoveEmptyEntries))
            {
                value = value?.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance)?.GetValue(value);
            }
            return value;
        }

        /// <summary>The list an ItemsSource holds: itself, the list of an IListSource, or a view's source.</summary>
        public static IList GetList(this IEnumerable source)
        {
            return source as IList ?? (source as IListSource)?.GetList() ?? (source as CollectionView)?.SourceCollection as IList;
        }
    }
}
