/*
 * Holds one route's schedule rule read from a data model: its ids, a day offset, an optional
 * earliest and latest time, an interval flag, a specificity value and the weekdays on which it
 * applies. The constructor copies everything in once through Load and every setter is private, so
 * an instance does not change afterwards; AllowedForDay then checks a date against the allowed
 * weekdays.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Order.AutoDispatching
{
    public class RouteSchema
    {

        public int AUD_ROU_Id { get; private set; }
        public int AUD_AUT_Id { get; private set; }
        public int AUD_PlusDays { get; private set; }

        public LocalTime? AUD_EarliestTime { get; private set; }
        public LocalTime? AUD_LatestTime { get; private set; }

        public bool IsInterval { get; private set; }

        public int Specificity { get; private set; }

        public HashSet<DayOfWeek> ValidDays { get; private set; } = new HashSet<DayOfWeek>();

        public bool MovePlusDaysToNextValidDay { get; private set; }


        public RouteSchema(Model.AutoDispatch.RouteSchema model, ICyritiaLogger logger)
        {
            Load(model, logger);
        }

        /// <summary>
        /// Looks only at the weekday of date, not its time; when the model sets no day flags,
        /// ValidDays is empty and every date is rejected.
        /// </summary>
        public bool AllowedForDay(DateTime date)
        {
            return ValidDays.Contains(date.DayOfWeek);
        }


        private bool Load(Model.AutoDispatch.RouteSchema dto, ICyritiaLogger logger)
        {
            try
            {
                AUD_ROU_Id = dto.AUD_ROU_Id;
                AUD_AUT_Id = dto.AUD_AUT_Id;
                AUD_PlusDays = dto.AUD_PlusDays;
                AUD_EarliestTime = dto.AUD_EarliestTime;
                AUD_LatestTime = dto.AUD_LatestTime;

                IsInterval = dto.Interval > 0;
                Specificity = dto.Specificity;
                MovePlusDaysToNextValidDay = dto.ROU_MovePlusDaysToNextValidDay;

                ValidDays.AddIf(dto.AUD_Monday, DayOfWeek.Monday);
                ValidDays.AddIf(dto.AUD_Tuesday, DayOfWeek.Tuesday);
                ValidDays.AddIf(dto.AUD_Wednesday, DayOfWeek.Wednesday);
                ValidDays.AddIf(dto.AUD_Thursday, DayOfWeek.Thursday);
                ValidDays.AddIf(dto.AUD_Friday, DayOfWeek.Friday);
                ValidDays.AddIf(dto.AUD_Saturday, DayOfWeek.Saturday);
                ValidDays.AddIf(dto.AUD_Sunday, DayOfWeek.Sunday);

                return true;
            }
            catch (Exception ex)
            {
                // If an assignment throws, the error is logged and the instance keeps the values
                // assigned before the failing step; the constructor ignores the returned false.
                logger.LogError(ex, "Failed to contruct RouteSchema");
                return false;
            }


        }
    }
}
