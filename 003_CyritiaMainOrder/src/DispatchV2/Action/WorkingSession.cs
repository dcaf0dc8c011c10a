/*
 * Static front over two dispatching proxies for working sessions. The singular proxy handles logon
 * and logoff, break and lunch toggles, the alarm, avoid-more-work and manual-routing flags, the
 * phone number, and employee lookups; the plural proxy reloads one session. Most calls pass the
 * proxy's data container to UpdateResult, inherited from Messaging, and return its bool. Each
 * paired overload differs only in whether an explicit time is forwarded. The Break and Lunch flags
 * choose between the proxy's start and end calls.
 */
using System;
using System.Data;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces.Dispatching;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class WorkingSession : Messaging
    {
        /// <summary>
        /// Plural proxy; in this class it is used only by Update to fetch one session.
        /// </summary>
        protected static IWorkingSessions _workingSessionsDataSource = ServerProxyFactory.CreateDispatchingWorkingSessionsObject();
        /// <summary>
        /// Singular proxy behind every other method here; like the field above, it is created once
        /// per type.
        /// </summary>
        protected static IWorkingSession _workingSessionDataSource = ServerProxyFactory.CreateDispatchingWorkingSessionObject();

        public static bool LogonExisting(int OFF_Id, int WSE_Id, int USR_Id)
        {
            return UpdateResult(_workingSessionDataSource.LogonExisting(OFF_Id, WSE_Id, USR_Id));
        }

        /// <summary>
        /// Returns the new session's WSE_Id, taken from the first WorkingSessions entry, or 0 when
        /// the proxy returns null. UpdateResult is called before the null check, so it also
        /// receives the null.
        /// </summary>
        public static int Logon(int OFF_Id, int EMP_Id, int VHC_Id, int USR_Id)
        {
            DataContainer dataContainer = _workingSessionDataSource.LogonSimple(OFF_Id, EMP_Id, VHC_Id, USR_Id);
            UpdateResult(dataContainer);
            if (dataContainer == null) { return 0; }
            return dataContainer.WorkingSessions[0].WSE_Id;
        }

        /// <summary>
        /// Unlike the simple overload, this one returns UpdateResult's bool rather than a session
        /// id, and forwards start time and kilometre readings.
        /// </summary>
        public static bool Logon(int OFF_Id, int VHC_Id, int WOT_Id, int EMP_Id, DateTime WSE_StartTime, int WSE_KilometerStart, int WSE_KilometerStop, int USR_Id)
        {
            return UpdateResult(_workingSessionDataSource.Logon(OFF_Id, VHC_Id, WOT_Id, EMP_Id, WSE_StartTime, WSE_KilometerStart, WSE_KilometerStop, USR_Id));
        }

        public static bool Logoff(int OFF_Id, int WSE_Id, DateTime Time)
        {
            return UpdateResult(_workingSessionDataSource.LogoffWithTime(OFF_Id, WSE_Id, Time));
        }

        public static bool Logoff(int OFF_Id, int WSE_Id)
        {
            return UpdateResult(_workingSessionDataSource.Logoff(OFF_Id, WSE_Id));
        }

        /// <summary>
        /// Break true calls StartBreakWithTime and false calls EndBreakWithTime; the same Time is
        /// passed either way.
        /// </summary>
        public static bool SetBreak(int OFF_Id, int WSE_Id, bool Break, DateTime Time)
        {
            if (Break) { return UpdateResult(_workingSessionDataSource.StartBreakWithTime(OFF_Id, WSE_Id, Time)); }
            return UpdateResult(_workingSessionDataSource.EndBreakWithTime(OFF_Id, WSE_Id, Time));
        }

        /// <summary>
        /// Same start/end choice as above, but without a time argument.
        /// </summary>
        public static bool SetBreak(int OFF_Id, int WSE_Id, bool Break)
        {
            if (Break) { return UpdateResult(_workingSessionDataSource.StartBreak(OFF_Id, WSE_Id)); }
            return UpdateResult(_workingSessionDataSource.EndBreak(OFF_Id, WSE_Id));
        }

        public static bool SetLunch(int OFF_Id, int WSE_Id, bool Lunch, DateTime Time)
        {
            if (Lunch) { return UpdateResult(_workingSessionDataSource.StartLunchWithTime(OFF_Id, WSE_Id, Time)); }
            return UpdateResult(_workingSessionDataSource.EndLunchWithTime(OFF_Id, WSE_Id, Time));
        }

        public static bool SetLunch(int OFF_Id, int WSE_Id, bool Lunch)
        {
            if (Lunch) { return UpdateResult(_workingSessionDataSource.StartLunch(OFF_Id, WSE_Id)); }
            return UpdateResult(_workingSessionDataSource.EndLunch(OFF_Id, WSE_Id));
        }

        public static bool SetAlarm(int OFF_Id, int WSE_Id, bool SWR_Alarm)
        {
            return UpdateResult(_workingSessionDataSource.SetAlarm(OFF_Id, WSE_Id, SWR_Alarm));
        }

        public static bool SetAvoidMoreWork(int OFF_Id, int WSE_Id, bool SWR_AvoidMoreWork)
        {
            return UpdateResult(_workingSessionDataSource.SetAvoidMoreWork(OFF_Id, WSE_Id, SWR_AvoidMoreWork));
        }

        public static bool SetManualRouting(int OFF_Id, int WSE_Id, bool SWR_ManualRouting)
        {
            return UpdateResult(_workingSessionDataSource.SetManualRouting(OFF_Id, WSE_Id, SWR_ManualRouting));
        }

        public static bool SetPhoneNumber(int OFF_Id, int WSE_Id, string WSE_PhoneNumber)
        {
            return UpdateResult(_workingSessionDataSource.SetPhoneNumber(OFF_Id, WSE_Id, WSE_PhoneNumber));
        }

        /// <summary>
        /// Returns the proxy's DataSet unchanged, without UpdateResult; the password is forwarded
        /// as given.
        /// </summary>
        public static DataSet GetEmployee(int OFF_Id, string EMP_Username, string EMP_Password)
        {
            return _workingSessionDataSource.GetEmployeeWithPassword(OFF_Id, EMP_Username, EMP_Password);
        }

        public static DataSet GetEmployee(int OFF_Id, int WSE_Id)
        {
            return _workingSessionDataSource.GetEmployee(OFF_Id, WSE_Id);
        }

        /// <summary>
        /// createDriverMessage true calls GetSingleAndCreateDriverMessage, and false calls plain
        /// GetSingle, on the plural proxy; both results go through UpdateResult.
        /// </summary>
        public static bool Update(int OFF_Id, int WSE_Id, bool createDriverMessage)
        {
            if(createDriverMessage) {
                return UpdateResult(_workingSessionsDataSource.GetSingleAndCreateDriverMessage(OFF_Id, WSE_Id));
            }
            return UpdateResult(_workingSessionsDataSource.GetSingle(OFF_Id, WSE_Id));
        }

    }
}
