/*
 * Extends the safe list view with the office ID and cache type that FilteredList uses to load a
 * missing selected item from the cache. It also holds a back-reference that FilteredList sets when
 * it builds the view.
 */
using static Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

public class ListCollectionViewEx<T> : ListCollectionViewSafe<T>
{
    public ISelectedId FilteredList { get; set; }

    public int? OFF_Id { get; }

    public DataTypes CacheType { get; }

    public ListCollectionViewEx(IObservableCollectionExFactory observableCollectionExFactory, ObservableCollectionEx<T> list)
        : this(observableCollectionExFactory, list, null, 0)
    {
    }

    public ListCollectionViewEx(IObservableCollectionExFactory observableCollectionExFactory, ObservableCollectionEx<T> list, int? OFF_Id, DataTypes cacheType)
        : base(observableCollectionExFactory, list)
    {
        this.OFF_Id = OFF_Id;
        CacheType = cacheType;
    }
}
