/*
 * Creates ferry departure view models, handing each the shared cache and the object schedule
 * factory held in a Lazy wrapper.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.ScheduledObjects;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class FerryDepartureViewModelFactory : IFerryDepartureViewModelFactory
{
    private readonly System.Lazy<IObjectScheduleFactory> _objectScheduleFactory;
    private readonly ICache _cache;

    public FerryDepartureViewModelFactory(Lazy<IObjectScheduleFactory> objectScheduleFactory, ICache cache)
    {
        _objectScheduleFactory = objectScheduleFactory;
        _cache = cache;
    }

    public FerryDepartureViewModel Create(FerryDeparture model)
    {
        // Value is resolved on the first Create call, and every view model made afterwards gets
        // that same instance.
        return new FerryDepartureViewModel(_objectScheduleFactory.Value, _cache, model);
    }
}
