/*
 * Declares the lifecycle of a working session: logon in full, simple or existing form, vehicle
 * change, logoff, breaks, lunches and status flags, plus DataSet lookups of the employee and the
 * session. Apart from Logon, LogonSimple, GetEmployeeWithPassword and GetWorkingSession, every
 * call is keyed by OFF_Id and WSE_Id.
 */
using System;
using System.Data;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IWorkingSession
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// Logon takes VHC_Id before EMP_Id, while LogonSimple takes EMP_Id first, so check
        /// positional arguments when switching between them.
        /// </summary>
        DataContainer Logon(int OFF_Id, int VHC_Id, int WOT_Id, int EMP_Id, DateTime WSE_StartTime, int WSE_KilometerStart, int WSE_KilometerStop, int USR_Id);
        DataContainer LogonSimple(int OFF_Id, int EMP_Id, int VHC_Id, int USR_Id);
        DataContainer UpdateVehicle(int OFF_Id, int WSE_Id, int VHC_Id, int USR_Id);
        DataContainer LogonExisting(int OFF_Id, int WSE_Id, int USR_Id);
        /// <summary>
        /// Only LogoffWithTime takes a nullable time; the break and lunch WithTime calls require a
        /// DateTime.
        /// </summary>
        DataContainer LogoffWithTime(int OFF_Id, int WSE_Id, DateTime? Time);
        DataContainer Logoff(int OFF_Id, int WSE_Id);

        /// <summary>
        /// Each break and lunch step comes in a WithTime form and in a form with no time argument.
        /// </summary>
        DataContainer StartBreakWithTime(int OFF_Id, int WSE_Id, DateTime Time);
        DataContainer StartBreak(int OFF_Id, int WSE_Id);
        DataContainer EndBreakWithTime(int OFF_Id, int WSE_Id, DateTime Time);
        DataContainer EndBreak(int OFF_Id, int WSE_Id);

        DataContainer StartLunchWithTime(int OFF_Id, int WSE_Id, DateTime Time);
        DataContainer StartLunch(int OFF_Id, int WSE_Id);
        DataContainer EndLunchWithTime(int OFF_Id, int WSE_Id, DateTime Time);
        DataContainer EndLunch(int OFF_Id, int WSE_Id);

        /// <summary>
        /// Each flag setter takes one bool named after the field it sets, and SetPhoneNumber takes
        /// a string instead.
        /// </summary>
        DataContainer SetAlarm(int OFF_Id, int WSE_Id, bool SWR_Alarm);
        DataContainer SetAvoidMoreWork(int OFF_Id, int WSE_Id, bool SWR_AvoidMoreWork);
        DataContainer SetManualRouting(int OFF_Id, int WSE_Id, bool SWR_ManualRouting);
        DataContainer SetSoonEmpty(int OFF_Id, int WSE_Id, bool SWR_SoonEmpty);
        DataContainer SetPhoneNumber(int OFF_Id, int WSE_Id, string WSE_PhoneNumber);

        DataSet GetEmployeeWithPassword(int OFF_Id, string EMP_Username, string EMP_Password);
        DataSet GetEmployee(int OFF_Id, int WSE_Id);
        /// <summary>
        /// Takes EMP_Id before VHC_Id, the reverse of IVehicles.GetWorkingSession.
        /// </summary>
        DataSet GetWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id);
    }

}
