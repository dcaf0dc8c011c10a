/*
 * Creates RouteOptimizerSetting instances, handing each one the ICache given to this factory's
 * constructor.
 */
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class RouteOptimizerSettingFactory : IRouteOptimizerSettingFactory
{
    private readonly ICache _cache;
    public RouteOptimizerSettingFactory(ICache cache)
    {
        this._cache = cache;
    }

    public RouteOptimizerSetting Create()
    {
        return new RouteOptimizerSetting(this._cache);
    }
}
