/*
 * Declares creation of a PriceZone, either empty or from a cache model.
 */
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface IPriceZoneFactory
{
    public PriceZone Create();
    public PriceZone Create(Model.Cache.PriceZone model);
}
