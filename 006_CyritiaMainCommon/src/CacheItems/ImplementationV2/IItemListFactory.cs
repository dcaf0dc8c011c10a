/*
 * Creates an item list for interface I, item T and model M, and takes no arguments.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

public interface IItemListFactory
{
    ItemList<I, T, M> Create<I, T, M>() where T : CacheItem<M>, I where M : CacheItemModelBase;
}
