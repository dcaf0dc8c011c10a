/*
 * Turns one employee's day into salary rows and accumulates hours on the shared salary agreement
 * objects. Calculate creates one row for a day without sessions, or one row per sorted working
 * session. Session-timed work types add their hours, and CalculateAddTime spreads a session's
 * hours over the agreement's time-bound salary details. FinishDate then splits the scheduled time
 * among fixed daily work types and stores the day's over- or under-time on the last row. The calc_
 * fields on the work types and details carry running counters from day to day, so days must be
 * calculated in date order.
 */
using NodaTime;
using Cyritia.Main.Order.ReportData.SalaryAgreements;
using Cyritia.Main.Order.ReportData.Salaries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData;

public class PeriodDay
{
    /// <summary>
    /// One slice of a session that falls inside the time window of a salary detail.
    /// </summary>
    private class sdtForDay
    {
        public SalaryDetail SalaryDetail;
        public LocalTime StartTime;
        public LocalTime EndTime;
        public decimal TotalTime
        {
            get
            {
                // The slice length in decimal hours, for example 18:00 to 20:30 gives 2.5.
                return (decimal)LocalTime.Subtract(EndTime, StartTime).ToDuration().TotalHours;
            }
        }
    }

    protected readonly ISalaryRowFactory _salaryRowFactory;

    public LocalDate ThisDate;
    public SalaryCreator.HolidayInfo? Holiday;
    public SalaryPersonalSchedule Schedule;

    /// <summary>
    /// Holds WorkingSession items; Calculate sorts them before building rows.
    /// </summary>
    public System.Collections.ArrayList WorkingSessions;
    /// <summary>
    /// Holds the SalaryRow items built by the last Calculate call.
    /// </summary>
    public System.Collections.ArrayList SARs;

    /// <summary>
    /// Sum of SAR_OverUnder over all rows; FinishDate sets it only on the last row.
    /// </summary>
    public decimal OverTime
    {
        get
        {
            decimal OverTime = default;

            foreach (SalaryRow SAR in SARs)
            {
                OverTime += SAR.SAR_OverUnder;
            }

            return OverTime;
        }
    }

    public PeriodDay(ISalaryRowFactory salaryRowFactory)
    {
        _salaryRowFactory = salaryRowFactory;
        WorkingSessions = [];
        SARs = [];
    }

    /// <summary>
    /// Always returns true. SARs is rebuilt on every call, while the calc_ counters on the
    /// agreement's work types and details keep accumulating.
    /// </summary>
    public bool Calculate(SalaryPersonalInformation spi)
    {
        SalaryRow? SAR = null;
        SalaryWorktypeSalary? SWS = null;

        SARs = [];

        // Without sessions exactly one row is made: an invalid absence on a scheduled non-holiday
        // workday, otherwise the holiday name or the agreement's no-work text as comment.
        if (WorkingSessions.Count == 0)
        { //* there is NO working session for this day
            if (Holiday == null && Schedule.Workday)
            { //* not a workday but it should be
                SAR = _salaryRowFactory.Create(spi);
                SAR.SAR_InvalidAbsence = true;
            }
            else if (Holiday != null)
            { //* A holiday
                SAR = _salaryRowFactory.Create(spi);
                SAR.SAR_Comment = Holiday.HOL_Name;
            }
            else if (!Schedule.Workday)
            { //* A free day (not a holiday)
                SAR = _salaryRowFactory.Create(spi);
                SAR.SAR_Comment = spi.Agreement.SAA_NoWorkText;
            }

            SARs.Add(SAR);
        }
        else
        { //* Normal workday wit at least one session
            WorkingSessions.Sort();

            foreach (WorkingSession WSE in WorkingSessions)
            {
                SWS = spi.GetWorkType(WSE.WOT_Id);

                SAR = _salaryRowFactory.Create(spi);

                // Work types that use session times copy the session times onto the row and add
                // the session's hours to the type's time for today.
                if (SWS.SWS_UseSessionTimes && WSE.WSE_EndTime.HasValue)
                { //* Add the time between work as it is
                    SAR.SAR_StartTime = WSE.WSE_StartTime;
                    SAR.SAR_EndTime = WSE.WSE_EndTime.Value;
                    SAR.SAR_Lunch = WSE.Lunchtime;
                    SAR.SAR_Comment = "";

                    SWS.calc_TimeToday += WSE.TotalTime;

                    CalculateAddTime(spi, WSE.WSE_StartTime, WSE.WSE_EndTime.Value);
                }
                else
                { //* Add fixed daily value
                    // A fixed daily type only marks itself as used today with 1; FinishDate later
                    // replaces this with a share of the scheduled time.
                    SWS.calc_TimeToday = 1;

                    // The pre-pay case needs pre-pay days left and more days since the last pre
                    // period than the minimum interval. The post-pay case needs no pay days left
                    // and a non-negative SWS_PayDays. Otherwise the pre-pay countdown is reset to
                    // SWS_PrePayDays.
                    if (SWS.calc_RemainingPrePayDays > 0 && SWS.calc_DaysSinceLastPeriod_Pre > SWS.SWS_MinPrePayInterval)
                    { //* Is it prebaje
                        SWS.calc_TodayIsPre = true;
                        SAR.SAR_Comment = SWS.WOT_Name + " " + spi.Agreement.SAA_PrePayText;
                    }
                    else if (SWS.calc_RemainingPayDays <= 0 && SWS.SWS_PayDays >= 0)
                    { //* Is it paybale
                        SWS.calc_TodayIsPost = true;
                        SAR.SAR_Comment = SWS.WOT_Name + " " + spi.Agreement.SAA_PostPayText;
                    }
                    else
                    { //* Just a normal typed day
                        SWS.calc_RemainingPrePayDays = SWS.SWS_PrePayDays;
                        SAR.SAR_Comment = SWS.WOT_Name;
                    }

                    // Both day counters restart at 0 after any fixed-type day, whatever case was
                    // taken.
                    SWS.calc_DaysSinceLastPeriod_Pay = 0;
                    SWS.calc_DaysSinceLastPeriod_Pre = 0;
                }

                SARs.Add(SAR);
            }
        }

        foreach (SalaryRow sar in SARs)
        {
            sar.SAR_Date = ThisDate;
        }

        // Rows must be complete and dated before FinishDate, which writes onto the last one.
        FinishDate(spi);

        return true;
    }

    /// <summary>
    /// Clips the session against the time window of each matching salary detail, trims overlaps
    /// between the slices by detail order, clamps them to the schedule and adds the remaining hours
    /// to each detail's calc_HoursSoFar.
    /// </summary>
    private void CalculateAddTime(SalaryPersonalInformation spi, DateTime WSE_StartTime, DateTime WSE_EndTime)
    {
        var sessionStart = WSE_StartTime;
        var sessionEnd = WSE_EndTime;
        var sdtForDays = new List<sdtForDay>();
        sdtForDay? sdtfd;

        foreach (SalaryDetail SAD in spi.Agreement.SADs)
        {
            foreach (SalaryDetailTime time in SAD.SDTs)
            {
                // A detail time applies when it repeats every day, matches the session's weekday,
                // covers all holidays on a holiday day, names this holiday, or starts on the
                // session's date.
                if (time.SDT_RepeatTime ||
                    time.SDT_RepeatWeekday == (int)sessionStart.DayOfWeek ||
                    (time.SDT_AllHolidays & Holiday != null) ||
                    (Holiday != null && time.SDT_HOL_Id == Holiday.HOL_Id) ||
                    sessionStart.Date == time.SDT_StartDate.Date)
                {
                    sdtfd = new sdtForDay();

                    // start within this detail
                    if (sessionStart.TimeOfDay >= time.SDT_StartDate.TimeOfDay && sessionStart.TimeOfDay <= time.SDT_EndDate.TimeOfDay)
                    {
                        if (sessionEnd.TimeOfDay > time.SDT_EndDate.TimeOfDay)
                        {
                            sdtfd.SalaryDetail = SAD;
                            sdtfd.StartTime = sessionStart.ToNodaLocalTime();
                            sdtfd.EndTime = time.SDT_EndDate.ToNodaLocalTime();
                        }
                        else
                        {
                            sdtfd.SalaryDetail = SAD;
                            sdtfd.StartTime = sessionStart.ToNodaLocalTime();
                            sdtfd.EndTime = sessionEnd.ToNodaLocalTime();
                        }
                    }
                    else if (sessionEnd.TimeOfDay >= time.SDT_StartDate.TimeOfDay && sessionEnd.TimeOfDay <= time.SDT_EndDate.TimeOfDay)
                    { // end within this detail
                        sdtfd.SalaryDetail = SAD;
                        sdtfd.StartTime = time.SDT_StartDate.ToNodaLocalTime();
                        sdtfd.EndTime = sessionEnd.ToNodaLocalTime();
                    }

                    // A slice is kept only when one of the two cases assigned a detail.
                    if (sdtfd.SalaryDetail != null)
                    {
                        sdtForDays.Add(sdtfd);
                    }
                }
            }
        }

        if (sdtForDays.Count > 0)
        {
            foreach (sdtForDay sdtForDay1 in sdtForDays)
            {
                foreach (sdtForDay sdtForDay2 in sdtForDays)
                {
                    if (sdtForDay1 == sdtForDay2)
                    {
                        continue;
                    }

                    // For each pair, the slice of the detail that compares greater or equal is
                    // kept and the other is trimmed. If detail A ranks over B, with A 18:00 to
                    // 22:00 and B 20:00 to 23:00, B becomes 22:00 to 23:00; a B inside A shrinks
                    // to 00:00 to 00:00.
                    if (sdtForDay1.SalaryDetail.CompareTo(sdtForDay2.SalaryDetail) >= 0)
                    {
                        if (sdtForDay2.StartTime >= sdtForDay1.StartTime && sdtForDay2.StartTime < sdtForDay1.EndTime)
                        {
                            if (sdtForDay2.EndTime >= sdtForDay1.StartTime && sdtForDay2.EndTime <= sdtForDay1.EndTime)
                            {
                                sdtForDay2.StartTime = new LocalTime(0, 0);
                                sdtForDay2.EndTime = new LocalTime(0, 0);
                            }
                            else
                            {
                                sdtForDay2.StartTime = sdtForDay1.EndTime;
                            }
                        }
                        else if (sdtForDay2.EndTime >= sdtForDay1.StartTime && sdtForDay2.EndTime <= sdtForDay1.EndTime)
                        {
                            sdtForDay2.EndTime = sdtForDay1.StartTime;
                        }
                    }
                }
            }

            // if there is NO work schedule, the entire session is added as overtime
            if (Schedule.TotalTime == (decimal)0)
            {
                // With a zero scheduled total, each slice collapses to zero length, so no hours
                // reach the details.
                foreach (sdtForDay sdtForDay in sdtForDays)
                {
                    sdtForDay.StartTime = sdtForDay.EndTime;
                }
            }
            else
            { // schedule ALL overtime that is outside the workschedul
                foreach (sdtForDay sdtForDay in sdtForDays)
                {
                    // Slices are clamped to the scheduled start and end; a null bound makes the
                    // comparison false, so that side stays unclamped.
                    if (sdtForDay.StartTime < Schedule.SPS_StartWork)
                    {
                        sdtForDay.StartTime = Schedule.SPS_StartWork ?? new LocalTime(0, 0);
                    }

                    if (sdtForDay.EndTime > Schedule.SPS_EndWork)
                    {
                        sdtForDay.EndTime = Schedule.SPS_EndWork ?? new LocalTime(0, 0);
                    }

                    // A slice that lies wholly outside the schedule ends up with start after end
                    // and is collapsed to zero length.
                    if (sdtForDay.StartTime > sdtForDay.EndTime)
                    {
                        sdtForDay.StartTime = sdtForDay.EndTime;
                    }
                }
            }
        }

        foreach (sdtForDay sd in sdtForDays)
        {
            sd.SalaryDetail.calc_HoursSoFar += sd.TotalTime;
        }
    }

    /// <summary>
    /// Totals today's session-timed hours, gives fixed daily types an equal share of the remaining
    /// scheduled time, and writes the resulting over- or under-time to the last row.
    /// </summary>
    private void FinishDate(SalaryPersonalInformation spi)
    {
        decimal over = 0, TimeTomePerSWS = 0, overTime = 0;
        int SWS_Count = 0;

        // Session-timed types add today's time to their sum and to over; the others are counted
        // when they were used today.
        foreach (SalaryWorktypeSalary SWS in spi.Agreement.SWSs)
        {
            if (SWS.SWS_UseSessionTimes)
            { //* this is timebased from and to, so mark the time
                over += SWS.calc_TimeToday;

                SWS.calc_TimeSum += SWS.calc_TimeToday;
            }
            else

            if (SWS.calc_TimeToday > 0)
            { //* get count of fixed un-dated types
                SWS_Count++;
            }
        }

        if (SWS_Count > 0)
        {
            if (Schedule.Workday)
            { //* calculate the time each work type should have, first take all time, that is NOT day based, away
                // With an 8 hour schedule, 2 hours of session-timed work and two fixed types used,
                // each fixed type gets (8 - 2) / 2 = 3 hours.
                TimeTomePerSWS = (Schedule.TotalTime - over) / SWS_Count;
            }
            else
            {
                // -1 makes sure no share is handed out on a non-workday.
                TimeTomePerSWS = -1;
            }

            if (TimeTomePerSWS > 0)
            { //* if there is still time left, divide by type
                foreach (SalaryWorktypeSalary SWS in spi.Agreement.SWSs)
                {
                    if (!SWS.SWS_UseSessionTimes && SWS.calc_TimeToday > 0)
                    {
                        if (SWS.calc_TodayIsPre)
                        {
                            SWS.calc_TotalPre += TimeTomePerSWS;
                        }
                        else

                        if (SWS.calc_TodayIsPost)
                        {
                            SWS.calc_TotalPost += TimeTomePerSWS;
                        }
                        else
                        {
                            SWS.calc_TimeSum += TimeTomePerSWS;
                        }
                    }
                }
            }

            // When fixed types were used, the value stays zero unless session-timed hours exceed
            // the schedule; on a non-workday all session-timed hours count.
            if (Schedule.Workday)
            {
                if (over > Schedule.TotalTime)
                {
                    overTime = over - Schedule.TotalTime;
                }
            }
            else
            {
                overTime = over;
            }
        }
        else
        {
            if (Schedule.Workday)
            {
                // Without fixed types the value can go negative: 6 hours worked on an 8 hour
                // schedule gives -2. On a holiday, negative values are raised to 0.
                overTime = over - Schedule.TotalTime;
                if (Holiday != null && overTime < 0)
                {
                    overTime = 0;
                }
            }
            else
            {
                overTime = over;
            }
        }

        ((SalaryRow)SARs[SARs.Count - 1]).SAR_OverUnder = overTime;
    }
}
