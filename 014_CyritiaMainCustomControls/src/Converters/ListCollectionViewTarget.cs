using System.Collections;
using System.Windows.Data;
using Cyritia.Main.Common;

namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary>
    /// The WPF view that ObservableCollectionToSafeCollection builds over the source collection of
    /// a ListCollectionViewSafe; it keeps that safe view so bindings can reach it.
    /// </summary>
    public class ListCollectionViewTarget<T> : ListCollectionView
    {
        public ListCollectionViewTarget(IList list) : base(list)
        {
        }

        public ListCollectionViewSafe<T> ListCollectionViewSafe { get; set; }
    }
}
