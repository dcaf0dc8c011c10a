/*
 * Creates a filtered list over item type T and model type M.
 */
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

public interface IFilteredListFactory
{
    FilteredList<T, M> Create<T, M>() where M : CacheItemModelBase;
}
