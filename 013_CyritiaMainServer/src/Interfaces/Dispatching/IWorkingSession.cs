/*
 * Declares the working-session lifecycle: logon, logoff, breaks and lunches, session flags, phone
 * number, plus employee and session lookups. Each timed action comes as a pair, a plain form and a
 * WithTime form taking an explicit time. Apart from logon, calls address an existing session by
 * WSE_Id.
 */
using System;
using Cyritia.Main.Model.Dispatch;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Dispatching
{
    public interface IWorkingSession
    {
        /// <summary>
        /// Three ways to log on. The full form takes the start time and both kilometer values,
        /// LogonSimple takes only the employee and vehicle, and LogonExisting reuses a WSE_Id.
        /// </summary>
        DataContainer Logon(int OFF_Id, int VHC_Id, int WOT_Id, int EMP_Id, DateTime WSE_StartTime, int WSE_KilometerStart, int WSE_KilometerStop, int USR_Id);
        DataContainer LogonSimple(int OFF_Id, int EMP_Id, int VHC_Id, int USR_Id);
        DataContainer LogonExisting(int OFF_Id, int WSE_Id, int USR_Id);
        /// <summary>
        /// LogoffWithTime accepts a nullable time. The break and lunch WithTime members require a
        /// non-null DateTime.
        /// </summary>
        DataContainer LogoffWithTime(int OFF_Id, int WSE_Id, DateTime? Time);
        DataContainer Logoff(int OFF_Id, int WSE_Id);
        DataContainer StartBreakWithTime(int OFF_Id, int WSE_Id, DateTime Time);
        DataContainer StartBreak(int OFF_Id, int WSE_Id);
        DataContainer EndBreakWithTime(int OFF_Id, int WSE_Id, DateTime Time);
        DataContainer EndBreak(int OFF_Id, int WSE_Id);
        DataContainer StartLunchWithTime(int OFF_Id, int WSE_Id, DateTime Time);
        DataContainer StartLunch(int OFF_Id, int WSE_Id);
        DataContainer EndLunchWithTime(int OFF_Id, int WSE_Id, DateTime Time);
        DataContainer EndLunch(int OFF_Id, int WSE_Id);
        /// <summary>
        /// Each of these four setters writes a single bool flag on the session named by WSE_Id.
        /// </summary>
        DataContainer SetAlarm(int OFF_Id, int WSE_Id, bool SWR_Alarm);
        DataContainer SetAvoidMoreWork(int OFF_Id, int WSE_Id, bool SWR_AvoidMoreWork);
        DataContainer SetManualRouting(int OFF_Id, int WSE_Id, bool SWR_ManualRouting);
        DataContainer SetSoonEmpty(int OFF_Id, int WSE_Id, bool SWR_SoonEmpty);
        DataContainer SetPhoneNumber(int OFF_Id, int WSE_Id, string WSE_PhoneNumber);
        DataSet GetEmployee(int OFF_Id, int WSE_Id);
        /// <summary>
        /// Takes EMP_Id before VHC_Id, the reverse of IVehicles.GetWorkingSession.
        /// </summary>
        DataSet GetWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id);
    }
}
