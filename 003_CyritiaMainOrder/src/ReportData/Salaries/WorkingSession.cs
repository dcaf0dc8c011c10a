/*
 * Represents one working session read from a DataRow, with hours worked and lunch length computed
 * on demand. It has no header; the base gets null. SaveToDB always returns false without writing
 * anything. CompareTo orders sessions by start time, so a sorted list runs from the earliest
 * session to the latest.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class WorkingSession : SalaryObject, IComparable
{
    protected readonly ICyritiaLogger _cyritiaLogger;

    public int WOT_Id;
    public DateTime WSE_StartTime;
    public DateTime? WSE_EndTime;
    public DateTime? WSE_StartLunch;
    public DateTime? WSE_EndLunch;

    public decimal TotalTime
    {
        get
        {
            if (!WSE_EndTime.HasValue)
            {
                return 0;
            }

            // Example: 08:00 to 16:30 with lunch from 12:00 to 12:30 gives 8.5 - 0.5 = 8.0 hours.
            // A session with no end time counts as 0 hours.
            decimal num = (decimal)(WSE_EndTime.Value - WSE_StartTime).TotalHours;
            return num - Lunchtime;
        }
    }

    public decimal Lunchtime
    {
        get
        {
            decimal num = 0m;
            if (WSE_EndLunch.HasValue && WSE_StartLunch.HasValue)
            {
                // Lunch counts only when both times are present. A negative span is clamped to 0,
                // so TotalTime never adds hours for it.
                num = Math.Max(0m, (decimal)((WSE_EndLunch - WSE_StartLunch)?.TotalHours ?? 0.0));
            }

            return num;
        }
    }

    public WorkingSession(ISalary salaryDataAccess, ICyritiaLogger cyritiaLogger, DataRow dr)
        : base(salaryDataAccess, null)
    {
        _cyritiaLogger = cyritiaLogger;

        // Load errors are logged rather than thrown. Fields read before the failing column keep
        // their values, and the rest stay at their defaults.
        try
        {
            WOT_Id = (int)dr["WOT_Id"];
            WSE_StartTime = dr["WSE_StartTime"].CheckForNullDate();
            WSE_EndTime = dr["WSE_EndTime"].CheckForNullableDate();
            WSE_StartLunch = dr["WSE_StartLunch"].CheckForNullableDate();
            WSE_EndLunch = dr["WSE_EndLunch"].CheckForNullableDate();
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
        }
    }

    public override bool SaveToDB()
    {
        return false;
    }

    /// <summary>
    /// An earlier start returns -1, and the same start returns 0. Any object that is not a
    /// WorkingSession, including null, also returns -1.
    /// </summary>
    public int CompareTo(object obj)
    {
        if (obj is WorkingSession workingSession)
        {
            if (workingSession.WSE_StartTime > WSE_StartTime)
            {
                return -1;
            }

            if (workingSession.WSE_StartTime < WSE_StartTime)
            {
                return 1;
            }

            return 0;
        }

        return -1;
    }
}
