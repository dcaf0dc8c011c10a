/*
 * Static driver actions for dispatching, each forwarding to the employee proxy held here or to the
 * working-session proxy inherited from WorkingSession. The ...ForEmployee variants first look up
 * the working sessions for an employee and vehicle pair, then apply the per-session setter to
 * every row found.
 */
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces.Dispatching;
using Cyritia.Main.Utility;
using System;
using System.Data;
using static Cyritia.Main.Order.DispatchV2.Action.Messaging;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class Driver : WorkingSession
    {
        /// <summary>
        /// Created once by the proxy factory and shared by all static calls; being protected
        /// static, subclasses use the same instance.
        /// </summary>
        protected static IEmployees _employeeDataSource = ServerProxyFactory.CreateDispatchingEmployeesObject();


        /*?*
         * Setzt den Alarm für einen Fahrer
         * Hole die zugeordneten Arbeitsgänge
         *  * @param OFF_Id Mandantenschlüssel
         *   * @param EMP_Id EMP_Id
         *   * @param VHC_Id VHC_Id
         *   * @param SWR_Alarm Fahrer-Alarm ja/nein
         *   
         * * */
        public static bool SetAlarmForEmployee(int OFF_Id, int EMP_Id, int VHC_Id, bool SWR_Alarm)
        {
            DataSet ds = null;
            int WSE_Id = 0;
            // Every working session for this employee and vehicle pair; each row supplies the
            // WSE_Id the alarm is set on.
            ds = _workingSessionDataSource.GetWorkingSession(OFF_Id, EMP_Id, VHC_Id);
            // With no sessions nothing is changed and false is returned; otherwise true is
            // returned after every row was handled.
            if (Util.DataSetEmpty(ds))
            {
                return false;
            }
            // For two matching rows with WSE_Id 5 and 7, SetAlarm runs once for 5 and once for 7
            // with the same flag.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                WSE_Id = Convert.ToInt32(row["WSE_Id"]);
                SetAlarm(OFF_Id, WSE_Id, SWR_Alarm);
            }
            return true;
        }

        public static bool SetStayTime(int OFF_Id, int EMP_Id, int EMP_StayTime)
        {
            return Messaging.UpdateResult(_employeeDataSource.SetStayTime(OFF_Id, EMP_Id, EMP_StayTime));
        }

        public static bool SetSoonEmpty(int OFF_Id, int WSE_Id, bool SWR_SoonEmpty)
        {
            return Messaging.UpdateResult(_workingSessionDataSource.SetSoonEmpty(OFF_Id, WSE_Id, SWR_SoonEmpty));
        }

        /// <summary>
        /// Same lookup-and-loop pattern as SetAlarmForEmployee, calling SetSoonEmpty for each
        /// working session found.
        /// </summary>
        public static bool SetSoonEmptyForEmployee(int OFF_Id, int EMP_Id, int VHC_Id, bool SWR_SoonEmpty)
        {
            DataSet ds = null;
            int WSE_Id = 0;
            ds = _workingSessionDataSource.GetWorkingSession(OFF_Id, EMP_Id, VHC_Id);
            if (Util.DataSetEmpty(ds))
            {
                return false;
            }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                WSE_Id = Convert.ToInt32(row["WSE_Id"]);
                SetSoonEmpty(OFF_Id, WSE_Id, SWR_SoonEmpty);
            }
            return true;
        }

        /// <summary>
        /// holt alle Arbeitsgänge für einen Fahrer
        /// </summary>
        /// <param Name="OFF_Id">Mandantenschlüssel</param>
        /// <param Name="EMP_Id">EMP_Id</param>
        /// <param Name="VHC_Id">VHC_Id</param>
        /// <returns>Arbeitsgänge</returns>
        public static DataSet GetWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id)
        {
            // Returns the DataSet as the proxy gives it; callers check it for emptiness
            // themselves, as the ForEmployee methods do with Util.DataSetEmpty.
            return WorkingSession._workingSessionDataSource.GetWorkingSession(OFF_Id, EMP_Id, VHC_Id);

        }

        /// <summary>
        /// Returns void, so the UpdateResult value does not reach the caller; ClearPosition and
        /// SetEmptyTime work the same way.
        /// </summary>
        public static void UpdateVehicle(int OFF_Id, int WSE_Id, int VHC_Id, int USR_Id)
        {
            UpdateResult(WorkingSession._workingSessionDataSource.UpdateVehicle(OFF_Id, WSE_Id, VHC_Id, USR_Id));
        }

        public static void ClearPosition(int OFF_Id, int EMP_Id)
        {
            UpdateResult(_employeeDataSource.ClearPosition(OFF_Id, EMP_Id));
        }

        public static void SetEmptyTime(int OFF_Id, int EMP_Id, DateTime emptyTime)
        {
            UpdateResult(_employeeDataSource.SetManualEmptyTime(OFF_Id, EMP_Id, emptyTime));
        }
    }
}
