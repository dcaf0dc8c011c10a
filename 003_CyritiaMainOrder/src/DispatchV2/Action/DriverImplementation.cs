/*
 * Applies driver and working-session updates: each method calls the employee or working-session
 * data source, hands the returned container to UpdateResult and reports that outcome. The
 * ForEmployee variants first look up the working sessions for an office, employee and vehicle.
 * They then apply the change to every returned session row by its WSE_Id, so one call can update
 * several sessions. GetWorkingSession exposes that same lookup directly.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    /// <summary>
    /// Table:  WSE_WorkingSession.
    /// </summary>
    [ClassAccess(AOB_AccessObject.Dispatch)]
    [ClassAccess(AOB_AccessObject.Trip)]
    public class DriverImplementation : WorkingSessionImplementation, IDriverAction
    {
        protected readonly IEmployees _employeeDataSource;

        /// <summary>
        /// Returns false only when Util.DataSetEmpty reports the lookup empty; otherwise it returns
        /// true. The outcome of each per-session SetAlarm call is not used. With two matching rows,
        /// SetAlarm runs twice, once per WSE_Id.
        /// </summary>
        public bool SetAlarmForEmployee(int OFF_Id, int EMP_Id, int VHC_Id, bool SWR_Alarm)
        {
            DataSet ds = null;
            int WSE_Id = 0;
            ds = _workingSessionDataSource.GetWorkingSession(OFF_Id, EMP_Id, VHC_Id);
            if (Util.DataSetEmpty(ds))
                return false;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                WSE_Id = Convert.ToInt32(dr["WSE_Id"]);
                SetAlarm(OFF_Id, WSE_Id, SWR_Alarm);
            }
            return true;
        }

        public bool SetStayTime(int OFF_Id, int EMP_Id, int EMP_StayTime)
        {

            var data = _employeeDataSource.SetStayTime(OFF_Id, EMP_Id, EMP_StayTime);
            return UpdateResult(data);
        }

        public bool SetSoonEmpty(int OFF_Id, int WSE_Id, bool SWR_SoonEmpty)
        {
            var data = _workingSessionDataSource.SetSoonEmpty(OFF_Id, WSE_Id, SWR_SoonEmpty);
            return UpdateResult(data);
        }

        /// <summary>
        /// Uses the same lookup-then-loop pattern as SetAlarmForEmployee, routed through
        /// SetSoonEmpty below, so each session's change goes through UpdateResult separately.
        /// </summary>
        public bool SetSoonEmptyForEmployee(int OFF_Id, int EMP_Id, int VHC_Id, bool SWR_SoonEmpty)
        {
            DataSet ds = null;
            int WSE_Id = 0;
            ds = _workingSessionDataSource.GetWorkingSession(OFF_Id, EMP_Id, VHC_Id);
            if (Util.DataSetEmpty(ds))
                return false;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                WSE_Id = Convert.ToInt32(dr["WSE_Id"]);
                SetSoonEmpty(OFF_Id, WSE_Id, SWR_SoonEmpty);
            }
            return true;
        }

        public DataSet GetWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id)
        {
            return _workingSessionDataSource.GetWorkingSession(OFF_Id, EMP_Id, VHC_Id);
        }

        /// <summary>
        /// ClearPosition and SetEmptyTime both drop UpdateResult's boolean, so their callers cannot
        /// see the outcome of the update.
        /// </summary>
        public void ClearPosition(int OFF_Id, int EMP_Id)
        {
            UpdateResult(_employeeDataSource.ClearPosition(OFF_Id, EMP_Id));
        }

        public void SetEmptyTime(int OFF_Id, int EMP_Id, DateTime emptyTime)
        {
            UpdateResult(_employeeDataSource.SetManualEmptyTime(OFF_Id, EMP_Id, emptyTime));
        }

        /// <summary>
        /// The two working-session sources go to the base constructor; only the employee source is
        /// stored in this class.
        /// </summary>
        public DriverImplementation(INotificationRequestQueueSender notificationRequestQueueSender, IWorkingSession workingSessionDataSource, 
            IWorkingSessions workingSessionsDataSource, IEmployees employeeDataSource) : base(notificationRequestQueueSender, workingSessionDataSource, workingSessionsDataSource)
        {
            _employeeDataSource = employeeDataSource;
        }
    }
}
