/*
 * Forwards the working-session actions, each as one request to RestCall on the injected caller.
 * Requests go to "/DispatchingWorkingSession/<MethodName>/" and are built from a parameter type
 * named WorkingSession plus the method name. Most methods pair a plain form with a WithTime form
 * that adds an explicit Time and uses its own route, so whether a time is sent depends on which
 * method is called, not on a null argument. The class keeps no session state, so it does not
 * enforce orders such as StartBreak before EndBreak or Logon before Logoff. The two reads return
 * DataSet; every other method returns DataContainer.
 */
using System;
using System.Buffers;
using System.Data;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class WorkingSession
         : IWorkingSession
    {
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// Stored without a check; every method dereferences it.
        /// </summary>
        public WorkingSession(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// This is the only logon that sends WSE_StartTime and the kilometre readings. A stop
        /// reading is sent at logon too, and none of these values is checked here.
        /// </summary>
        public DataContainer Logon(int OFF_Id, int VHC_Id, int WOT_Id, int EMP_Id, DateTime WSE_StartTime, int WSE_KilometerStart, int WSE_KilometerStop, int USR_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/Logon/", new WorkingSessionLogonParameter
            {
                OFF_Id = OFF_Id, VHC_Id = VHC_Id, WOT_Id = WOT_Id, EMP_Id = EMP_Id, WSE_StartTime = WSE_StartTime, WSE_KilometerStart = WSE_KilometerStart, WSE_KilometerStop = WSE_KilometerStop, USR_Id = USR_Id
            }, null);
        }

        /// <summary>
        /// Sends only the employee, vehicle and user ids, with no start time or readings. Note that
        /// EMP_Id comes before VHC_Id here, the reverse of Logon.
        /// </summary>
        public DataContainer LogonSimple(int OFF_Id, int EMP_Id, int VHC_Id, int USR_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/LogonSimple/", new WorkingSessionLogonSimpleParameter
            {
                OFF_Id = OFF_Id, EMP_Id = EMP_Id, VHC_Id = VHC_Id, USR_Id = USR_Id
            }, null);
        }

        /// <summary>
        /// Targets an existing session by WSE_Id instead of by employee and vehicle.
        /// </summary>
        public DataContainer LogonExisting(int OFF_Id, int WSE_Id, int USR_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/LogonExisting/", new WorkingSessionLogonExistingParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id, USR_Id = USR_Id
            }, null);
        }

        /// <summary>
        /// Time is nullable here, unlike the break and lunch WithTime methods, so null can be sent
        /// explicitly; Logoff is the separate route that sends no time field.
        /// </summary>
        public DataContainer LogoffWithTime(int OFF_Id, int WSE_Id, DateTime? Time)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/LogoffWithTime/", new WorkingSessionLogoffWithTimeParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id, Time = Time
            }, null);
        }

        /// <summary>
        /// Carries no time at all; only OFF_Id and WSE_Id are sent.
        /// </summary>
        public DataContainer Logoff(int OFF_Id, int WSE_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/Logoff/", new WorkingSessionLogoffParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id
            }, null);
        }

        /// <summary>
        /// Time is a non-nullable DateTime. Each break and lunch WithTime method must be given a
        /// real value, because a default DateTime would be forwarded as is.
        /// </summary>
        public DataContainer StartBreakWithTime(int OFF_Id, int WSE_Id, DateTime Time)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/StartBreakWithTime/", new WorkingSessionStartBreakWithTimeParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id, Time = Time
            }, null);
        }

        /// <summary>
        /// The no-time counterpart of StartBreakWithTime. Nothing here checks that a break is not
        /// already running.
        /// </summary>
        public DataContainer StartBreak(int OFF_Id, int WSE_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/StartBreak/", new WorkingSessionStartBreakParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id
            }, null);
        }

        /// <summary>
        /// Pairs with StartBreakWithTime; the two times are not compared here.
        /// </summary>
        public DataContainer EndBreakWithTime(int OFF_Id, int WSE_Id, DateTime Time)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/EndBreakWithTime/", new WorkingSessionEndBreakWithTimeParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id, Time = Time
            }, null);
        }

        public DataContainer EndBreak(int OFF_Id, int WSE_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/EndBreak/", new WorkingSessionEndBreakParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id
            }, null);
        }

        /// <summary>
        /// Same pattern as the break methods, with its own lunch route and parameter type.
        /// </summary>
        public DataContainer StartLunchWithTime(int OFF_Id, int WSE_Id, DateTime Time)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/StartLunchWithTime/", new WorkingSessionStartLunchWithTimeParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id, Time = Time
            }, null);
        }

        public DataContainer StartLunch(int OFF_Id, int WSE_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/StartLunch/", new WorkingSessionStartLunchParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id
            }, null);
        }

        /// <summary>
        /// The lunch end time is forwarded unchecked against any start time.
        /// </summary>
        public DataContainer EndLunchWithTime(int OFF_Id, int WSE_Id, DateTime Time)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/EndLunchWithTime/", new WorkingSessionEndLunchWithTimeParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id, Time = Time
            }, null);
        }

        public DataContainer EndLunch(int OFF_Id, int WSE_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/EndLunch/", new WorkingSessionEndLunchParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id
            }, null);
        }

        /// <summary>
        /// The four Set flag methods each send one SWR_ bool on its own route. Setting one flag
        /// sends nothing about the others.
        /// </summary>
        public DataContainer SetAlarm(int OFF_Id, int WSE_Id, bool SWR_Alarm)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/SetAlarm/", new WorkingSessionSetAlarmParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id, SWR_Alarm = SWR_Alarm
            }, null);
        }

        public DataContainer SetAvoidMoreWork(int OFF_Id, int WSE_Id, bool SWR_AvoidMoreWork)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/SetAvoidMoreWork/", new WorkingSessionSetAvoidMoreWorkParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id, SWR_AvoidMoreWork = SWR_AvoidMoreWork
            }, null);
        }

        public DataContainer SetManualRouting(int OFF_Id, int WSE_Id, bool SWR_ManualRouting)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/SetManualRouting/", new WorkingSessionSetManualRoutingParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id, SWR_ManualRouting = SWR_ManualRouting
            }, null);
        }

        /// <summary>
        /// Sending false is an ordinary request, not a no-op; the value is forwarded either way.
        /// </summary>
        public DataContainer SetSoonEmpty(int OFF_Id, int WSE_Id, bool SWR_SoonEmpty)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/SetSoonEmpty/", new WorkingSessionSetSoonEmptyParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id, SWR_SoonEmpty = SWR_SoonEmpty
            }, null);
        }

        /// <summary>
        /// A null or empty WSE_PhoneNumber is forwarded without any format check.
        /// </summary>
        public DataContainer SetPhoneNumber(int OFF_Id, int WSE_Id, string WSE_PhoneNumber)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingWorkingSession/SetPhoneNumber/", new WorkingSessionSetPhoneNumberParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id, WSE_PhoneNumber = WSE_PhoneNumber
            }, null);
        }

        /// <summary>
        /// One of the two reads in this class, so it returns a DataSet instead of a DataContainer.
        /// </summary>
        public DataSet GetEmployee(int OFF_Id, int WSE_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingWorkingSession/GetEmployee/", new WorkingSessionGetEmployeeParameter
            {
                OFF_Id = OFF_Id, WSE_Id = WSE_Id
            }, null);
        }

        /// <summary>
        /// The arguments are ordered OFF_Id, EMP_Id, VHC_Id; Vehicles.GetWorkingSession expects
        /// VHC_Id before EMP_Id and uses a different route.
        /// </summary>
        public DataSet GetWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingWorkingSession/GetWorkingSession/", new WorkingSessionGetWorkingSessionParameter
            {
                OFF_Id = OFF_Id, EMP_Id = EMP_Id, VHC_Id = VHC_Id
            }, null);
        }
    }
}
