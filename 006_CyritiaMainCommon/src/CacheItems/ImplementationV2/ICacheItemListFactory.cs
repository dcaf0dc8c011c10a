using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model.Cache;
using RefreshDataMessage = Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2
{
    /// <summary>
    /// Builds typed cache lists. T is the concrete CacheItem over model M, and it also implements
    /// the interface I.
    /// </summary>
    public interface ICacheItemListFactory
    {
        CacheItemList<I, T, M> Create<I, T, M>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType)
            where I : ICacheItem<M>
            where T : CacheItem<M>, I
            where M : CacheItemModelBase;

        /// <summary>
        /// Takes the load type enum from the model cache, not the older one.
        /// </summary>
        CacheItemList<I, T, M> Create<I, T, M>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType,
            Model.Cache.ResultContainer.CacheLoadTypes cacheLoadTypes)
            where I : ICacheItem<M>
            where T : CacheItem<M>, I
            where M : CacheItemModelBase;
    }
}
