/*
 * Declares creation of a Region, either empty or from a cache model.
 */
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface IRegionFactory
{
    public Region Create();

    public Region Create(Model.Cache.Region model);
}
