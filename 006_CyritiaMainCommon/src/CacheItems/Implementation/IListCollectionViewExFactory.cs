/*
 * Wraps an observable collection in a collection view tied to an optional office id and a refresh
 * data type.
 */
namespace Cyritia.Main.Common.CacheItems.Implementation;
using RefreshDataMessage = Cyritia.Main.Model.RefreshDataMessage;

public interface IListCollectionViewExFactory
{
    ListCollectionViewEx<T> Create<T>(ObservableCollectionEx<T> list, int? OFF_Id, RefreshDataMessage.DataTypes cacheType);
}
