/*
 * Creates DispatchWindowColumnViewModel instances for a column model and an optional parent
 * window. Each one gets the state window group source, logger, cache and global data that this
 * factory received at construction, so every created column shares those same service instances.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.DispatchSettings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView;

public class DispatchWindowColumnViewModelFactory : IDispatchWindowColumnViewModelFactory
{
    private readonly IStateWindowGroup _stateWindowGroupDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly ICache _cache;
    private readonly IGlobalData _globalData;

    public DispatchWindowColumnViewModelFactory(IStateWindowGroup stateWindowGroupDataSource, ICyritiaLogger cyritiaLogger, ICache cache, IGlobalData globalData)
    {
        _stateWindowGroupDataSource = stateWindowGroupDataSource;
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
        _globalData = globalData;
    }

    /// <summary>
    /// The parent may be null. It and the model are passed through unchanged, after the four stored
    /// services.
    /// </summary>
    public DispatchWindowColumnViewModel Create(DispatchWindowViewModel? parent,
        StateWindowWindowColumn model)
    {
        return new DispatchWindowColumnViewModel(_stateWindowGroupDataSource, _cyritiaLogger, _cache, _globalData, parent,
            model);
    }
}
