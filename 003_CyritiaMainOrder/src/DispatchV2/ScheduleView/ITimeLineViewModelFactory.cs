/*
 * Declares how a TimeLineViewModel is built from an OFF_Id, a float offset, a float width, a date
 * and an hour flag.
 */
using System;

namespace Cyritia.Main.Order.DispatchV2.ScheduleView
{
    public interface ITimeLineViewModelFactory
    {
        TimeLineViewModel Create(
            int OFF_Id,
            float offset,
            float width,
            DateTime date,
            bool hour);
    }
}
