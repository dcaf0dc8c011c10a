/*
 * Adds office-level lookups: GetAll and GetDefault take no office id, and single lookups take only
 * the office id.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.Implementation;

public interface IOfficeCacheItemList<I, T> : ICacheItemList<I, T> where I : ICacheItemInterface where T : DataItem, I
{
    List<I> GetAll();

    T? GetDefault();

    T? GetSingle(int OFF_Id);

    I? GetSingleOrDefault(int OFF_Id);
}
