/*
 * Creates the per-office part of an ImplementationV2 cache list from the cache, an office id, a
 * refresh type and a ResultContainer load type, with the list factory's I, T and M constraints.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Model.Cache;
using RefreshDataMessage = Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2
{
    public interface ICacheItemListOfficeFactory
    {
        CacheItemListOffice<I, T, M> Create<I, T, M>(ICache cache, int OFF_Id, RefreshDataMessage.DataTypes refreshDataType,
            Model.Cache.ResultContainer.CacheLoadTypes cacheLoadTypes)
            where I : ICacheItem<M>
            where T : CacheItem<M>, I
            where M : CacheItemModelBase;
    }
}
