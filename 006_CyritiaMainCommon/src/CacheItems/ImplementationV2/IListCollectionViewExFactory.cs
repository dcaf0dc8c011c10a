
/*
 * Wraps an observable collection in a view, either alone or tied to an office id and a refresh
 * data type.
 */
namespace Cyritia.Main.Common.CacheItems.ImplementationV2
{
    public interface IListCollectionViewExFactory
    {
        ListCollectionViewEx<T> Create<T>(ObservableCollectionEx<T> list);

        ListCollectionViewEx<T> Create<T>(ObservableCollectionEx<T> list, int? OFF_Id, Cyritia.Main.Model.RefreshDataMessage.DataTypes cacheType);
    }
}
