/*
 * Works out when a message may next be sent, given a daily send window. Both bounds and the
 * current time are converted from the application's time zone, or the machine's, into a custom
 * UTC+1 zone with summer time, then compared by hour and minute. Null means now falls inside the
 * window or no window is set; otherwise the result is today's or tomorrow's earliest time.
 */
using NodaTime;
using Cyritia.Main.AdjustedTime;
using System;

namespace Cyritia.Main.Utility
{
    public class GetExpectedSendTime
    {
        public static DateTime? GetExpectedTime(LocalTime? earliestSendTime, LocalTime? latestSendTime, DateTime? relativeTime = null)
        {
            DateTime? retNextSend = null;

            if (latestSendTime != null && earliestSendTime != null)
            {
                // When Time.TimeZoneInfo is null, the machine's local zone is the source zone.
                TimeZoneInfo tziBasic = Time.TimeZoneInfo ?? TimeZoneInfo.Local;                
                TimeZoneInfo tziConv = tziBasic;

                try
                {
                    // Summer time adds one hour from 02:00 on the last Sunday of March to 03:00 on
                    // the last Sunday of October (week 5 means the last such Sunday), across the
                    // whole DateTime range.
                    TimeZoneInfo.AdjustmentRule[] adjustmentRules = 
                    {

                            TimeZoneInfo.AdjustmentRule.CreateAdjustmentRule(
                            DateTime.MinValue.Date,
                            DateTime.MaxValue.Date, 
                            new TimeSpan(1, 0, 0),

                            TimeZoneInfo.TransitionTime.CreateFloatingDateRule(
                            new DateTime(1, 1, 1, 2, 0, 0),
                            3,
                            5,
                            DayOfWeek.Sunday),

                            TimeZoneInfo.TransitionTime.CreateFloatingDateRule(
                            new DateTime(1, 1, 1, 3, 0, 0),
                            10, 
                            5,
                            DayOfWeek.Sunday))
                    };

                    tziConv = TimeZoneInfo.CreateCustomTimeZone(
                    "PixieConvertTime",
                    new TimeSpan(1, 0, 0),
                    "PixieTime",
                    "PixieStandardTime",
                    "PixieSummerTime",
                    adjustmentRules,
                    false);
                }
                catch (Exception exc)
                {
                    // If the custom zone cannot be built, the error goes to the console and
                    // tziConv stays equal to tziBasic, so the conversions below go from a zone to
                    // itself.
                    Console.WriteLine(exc);                    
                } 

                DateTime dtToday = Cyritia.Main.AdjustedTime.Time.Today;
                // Kind is set to Unspecified so the value carries no UTC or Local tag when
                // converted from tziBasic.
                dtToday = DateTime.SpecifyKind(dtToday, DateTimeKind.Unspecified);

                var tConvNow = Cyritia.Main.AdjustedTime.Time.Now;
                tConvNow = DateTime.SpecifyKind(tConvNow, DateTimeKind.Unspecified);

                var tConvMin = Cyritia.Main.AdjustedTime.Time.ConvertTime(dtToday.Add(earliestSendTime.ToDateTime()!.Value.TimeOfDay), tziBasic, tziConv); 
                var tConvMax = Cyritia.Main.AdjustedTime.Time.ConvertTime(dtToday.Add(latestSendTime.ToDateTime()!.Value.TimeOfDay), tziBasic, tziConv); 
                var tConv = Cyritia.Main.AdjustedTime.Time.ConvertTime(tConvNow, tziBasic, tziConv);

                earliestSendTime = new LocalTime(tConvMin.Hour, tConvMin.Minute);
                latestSendTime = new LocalTime(tConvMax.Hour, tConvMax.Minute);
                // A supplied relativeTime is used directly, without zone conversion; seconds are
                // dropped from every comparison.
                var timeNow = relativeTime == null ? new LocalTime(tConv.Hour, tConv.Minute) : new LocalTime(relativeTime.Value.Hour, relativeTime.Value.Minute);

                LocalTime tNow = timeNow;
                // The first case is a window crossing midnight, e.g. 22:00–06:00, where 12:00 is
                // outside; the second is a normal window, e.g. 08:00–18:00, where 07:30 or 19:00
                // is outside. Equal bounds never count as outside.
                if ((latestSendTime < earliestSendTime && tNow > latestSendTime && tNow < earliestSendTime)
                    || (latestSendTime > earliestSendTime && (tNow < earliestSendTime || tNow > latestSendTime)))
                {
                    //now is outside the send window
                    retNextSend = relativeTime == null ? Cyritia.Main.AdjustedTime.Time.Today.Add(earliestSendTime.ToDateTime()!.Value.TimeOfDay) :
                                relativeTime.Value.Date.Add(earliestSendTime.ToDateTime()!.Value.TimeOfDay);

                    // Once today's window has closed, e.g. 19:00 against 08:00–18:00, the next
                    // send is tomorrow 08:00; before it opens today's date is kept. A
                    // midnight-crossing window's gap lies within one day, so today is right there.
                    if (latestSendTime > earliestSendTime && tNow > latestSendTime) //earlier exceeded
                    {
                        retNextSend = retNextSend.Value.AddDays(1);
                    }
                }
            }
            else if (earliestSendTime != null && latestSendTime == null) //send the calculated earliest time unspecified Latest time
            {
                // With only an earliest time, today's date at that hour and minute is returned
                // even if it has already passed; with no earliest time the result is null.
                return new DateTime(Cyritia.Main.AdjustedTime.Time.Now.Year, Cyritia.Main.AdjustedTime.Time.Now.Month, Cyritia.Main.AdjustedTime.Time.Now.Day,
                                    ((LocalTime)earliestSendTime).Hour, ((LocalTime)earliestSendTime).Minute, 0);
            }

            return retNextSend;
        }
    }
}
