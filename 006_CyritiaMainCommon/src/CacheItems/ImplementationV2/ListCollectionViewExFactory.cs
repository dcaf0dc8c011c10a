/*
 * Creates list views over an ObservableCollectionEx through two overloads that match the two view
 * constructors. The short overload leaves the office ID null and the cache type at its zero value.
 * The collection factory passed to each view is resolved lazily on the first Create.
 */
using static Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

public class ListCollectionViewExFactory : IListCollectionViewExFactory
{
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;

    public ListCollectionViewExFactory(Lazy<IObservableCollectionExFactory> observableCollectionExFactory)
    {
        _observableCollectionExFactory = observableCollectionExFactory;
    }

    public ListCollectionViewEx<T> Create<T>(ObservableCollectionEx<T> list)
    {
        return new ListCollectionViewEx<T>(_observableCollectionExFactory.Value, list);
    }

    public ListCollectionViewEx<T> Create<T>(ObservableCollectionEx<T> list, int? OFF_Id, DataTypes cacheType)
    {
        return new ListCollectionViewEx<T>(_observableCollectionExFactory.Value, list, OFF_Id, cacheType);
    }
}
