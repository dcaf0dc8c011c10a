using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Creates RouteOptimizerSetting instances bound to the shared cache without callers holding the
/// cache themselves.
/// </summary>
public interface IRouteOptimizerSettingFactory
{
    RouteOptimizerSetting Create();
}

public class RouteOptimizerSettingFactory : IRouteOptimizerSettingFactory
{
    private readonly ICache _cache;
    public RouteOptimizerSettingFactory(ICache cache)
    {
        this._cache = cache;
    }

    /// <summary>
    /// Each call returns a new instance; all instances share the single cache given to the factory.
    /// </summary>
    public RouteOptimizerSetting Create()
    {
        return new RouteOptimizerSetting(this._cache);
    }
}
