/*
 * Creates ListCollectionViewEx views over a given observable collection, each tagged with an
 * optional office id and a refresh data type. The collection factory is resolved lazily on the
 * first Create, and that one instance is passed to every view built afterwards.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class ListCollectionViewExFactory : IListCollectionViewExFactory
    {
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;

        public ListCollectionViewExFactory(Lazy<IObservableCollectionExFactory> observableCollectionExFactory)
        {
            _observableCollectionExFactory = observableCollectionExFactory;
        }
        public ListCollectionViewEx<T> Create<T>(ObservableCollectionEx<T> list, int? OFF_Id, Model.RefreshDataMessage.DataTypes cacheType)
        {
            return new ListCollectionViewEx<T>(_observableCollectionExFactory.Value, list, OFF_Id, cacheType);
        }
    }
}
