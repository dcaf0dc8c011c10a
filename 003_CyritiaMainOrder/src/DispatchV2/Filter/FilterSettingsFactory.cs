/*
 * Builds FilterSettings instances that share the factory's logger and cache, binding each one to
 * the given dispatch view model, whose settings control the region and trail fallbacks.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.Filter;

public class FilterSettingsFactory : IFilterSettingsFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly ICache _cache;

    public FilterSettingsFactory (ICyritiaLogger cyritiaLogger, ICache cache )
    {
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
    }
    
    public FilterSettings Create(DispatchViewModel dispatchViewModel)
    {
        return new FilterSettings(_cyritiaLogger,_cache, dispatchViewModel);
    }
}
