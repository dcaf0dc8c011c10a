/*
 * Creates FilteredList instances for an optional office id and a cache type. All of them share one
 * cache and a view factory held in a Lazy, which is resolved no earlier than the first Create
 * call.
 */
using System;
using static Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class FilteredListFactory : IFilteredListFactory
    {
        private readonly Lazy<IListCollectionViewExFactory> _implementationListCollectionViewExFactory;
        private readonly ICache _cache;

        public FilteredListFactory(Lazy<IListCollectionViewExFactory> implementationListCollectionViewExFactory, ICache cache)
        {
            _implementationListCollectionViewExFactory = implementationListCollectionViewExFactory;
            _cache = cache;
        }

        public FilteredList<T> Create<T>(int? OFF_Id, DataTypes cacheType)
        {
            return new FilteredList<T>(_implementationListCollectionViewExFactory.Value, _cache, OFF_Id, cacheType);
        }
    }
}
