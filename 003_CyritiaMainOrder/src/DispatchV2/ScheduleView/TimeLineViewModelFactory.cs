/*
 * Builds TimeLineViewModel instances and passes along the shared cache that each one uses for its
 * holiday lookup.
 */
using System;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.DispatchV2.ScheduleView;

public class TimeLineViewModelFactory : ITimeLineViewModelFactory
{
    private readonly ICache _cache;

    public TimeLineViewModelFactory(ICache cache)
    {
        _cache = cache;
    }

    public TimeLineViewModel Create(int OFF_Id, float offset, float width, DateTime date, bool hour)
    {
        return new TimeLineViewModel(_cache, OFF_Id, offset, width, date, hour);
    }
}
