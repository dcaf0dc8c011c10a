/*
 * Declares operations on a working session addressed by OFF_Id and WSE_Id. They return a bool,
 * except GetEmployee, which returns a DataSet, and the first Logon, which returns an int. Logoff,
 * SetBreak and SetLunch each come in a pair, where the second form adds an explicit DateTime.
 */
using System;
using System.Data;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public interface IWorkingSessionAction
    {
        System.Data.DataSet GetEmployee(
            int OFF_Id,
            int WSE_Id);

        bool Logoff(
            int OFF_Id,
            int WSE_Id);

        bool Logoff(
            int OFF_Id,
            int WSE_Id,
            DateTime Time);

        /// <summary>
        /// Returns an int and takes EMP_Id before VHC_Id. The overload below takes the full start
        /// data, puts VHC_Id before EMP_Id and returns only a bool, so the two id orders differ
        /// even though both are ints.
        /// </summary>
        int Logon(
            int OFF_Id,
            int EMP_Id,
            int VHC_Id,
            int USR_Id);

        bool Logon(
            int OFF_Id,
            int VHC_Id,
            int WOT_Id,
            int EMP_Id,
            DateTime WSE_StartTime,
            int WSE_KilometerStart,
            int WSE_KilometerStop,
            int USR_Id);

        /// <summary>
        /// Takes an existing WSE_Id in place of the EMP_Id and VHC_Id used by the Logon overloads.
        /// </summary>
        bool LogonExisting(
            int OFF_Id,
            int WSE_Id,
            int USR_Id);

        bool SetAlarm(
            int OFF_Id,
            int WSE_Id,
            bool SWR_Alarm);

        bool SetAvoidMoreWork(
            int OFF_Id,
            int WSE_Id,
            bool SWR_AvoidMoreWork);

        bool SetBreak(
            int OFF_Id,
            int WSE_Id,
            bool Break);

        bool SetBreak(
            int OFF_Id,
            int WSE_Id,
            bool Break,
            DateTime Time);

        bool SetLunch(
            int OFF_Id,
            int WSE_Id,
            bool Lunch);

        bool SetLunch(
            int OFF_Id,
            int WSE_Id,
            bool Lunch,
            DateTime Time);

        bool SetManualRouting(
            int OFF_Id,
            int WSE_Id,
            bool SWR_ManualRouting);

        bool SetPhoneNumber(
            int OFF_Id,
            int WSE_Id,
            string WSE_PhoneNumber);

        bool Update(
            int OFF_Id,
            int WSE_Id,
            bool createDriverMessage);
    }
}
