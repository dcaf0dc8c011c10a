/*
 * Static front for vehicle dispatch operations: looking up a working session, reassigning its
 * employee, clearing a position, registering scans and setting empty or stay times. Each call goes
 * to one vehicles proxy built by the server proxy factory. Mutating calls pass the proxy's
 * returned container to the inherited UpdateResult and drop its outcome, so these methods return
 * nothing. Because the class derives from WorkingSession, that class's static session operations
 * can also be reached through this type.
 */
using System;
using System.Data;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces.Dispatching;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class Vehicle : WorkingSession
    {
        /// <summary>
        /// Created once, when the type is first used, and shared by every method here.
        /// </summary>
        protected static IVehicles _vehicleDataSource = ServerProxyFactory.CreateDispatchingVehiclesObject();
        #region public concrete methods

        /// <summary>
        /// The only call here that returns data: the proxy's DataSet is handed back as is, without
        /// going through UpdateResult.
        /// </summary>
        public static DataSet GetWorkingSession(int OFF_Id, int VHC_Id, int EMP_Id)
        {
            return _vehicleDataSource.GetWorkingSession(OFF_Id, VHC_Id, EMP_Id);
        }

        public static void UpdateEmployee(int OFF_Id, int WSE_Id, int EMP_Id, int USR_Id)
        {
            // The bool from UpdateResult is thrown away, so a caller cannot tell from this method
            // whether the update took effect.
            UpdateResult(_vehicleDataSource.UpdateEmployee(OFF_Id, WSE_Id, EMP_Id, USR_Id));
        }

        public static void ClearPosition(int OFF_Id, int VHC_Id)
        {
            UpdateResult(_vehicleDataSource.ClearPosition(OFF_Id, VHC_Id));
        }

        public static void RegisterVehicleScan(int OFF_Id, int VHC_Id, int USR_Id, int OFF_Id_Terminal, int HUB_Id, bool VSC_Departure)
        {
            var dataContainer = _vehicleDataSource.RegisterVehicleScan(OFF_Id, VHC_Id, USR_Id, OFF_Id_Terminal, HUB_Id, VSC_Departure);
            UpdateResult(dataContainer);
        }

        /// <summary>
        /// Same as the overload above, but also forwards a nullable scan time; the shorter overload
        /// calls the proxy's overload that takes no time at all.
        /// </summary>
        public static void RegisterVehicleScan(int OFF_Id, int VHC_Id, int USR_Id, int OFF_Id_Terminal, int HUB_Id, bool VSC_Departure, DateTime? scanTime)
        {
            var dataContainer = _vehicleDataSource.RegisterVehicleScan(OFF_Id, VHC_Id, USR_Id, OFF_Id_Terminal, HUB_Id, VSC_Departure, scanTime);
            UpdateResult(dataContainer);
        }

        /// <summary>
        /// The proxy method called is SetManualEmptyTime, even though this method is named
        /// SetEmptyTime.
        /// </summary>
        public static void SetEmptyTime(int OFF_Id, int VHC_Id, DateTime emptyTime)
        {
            UpdateResult(_vehicleDataSource.SetManualEmptyTime(OFF_Id, VHC_Id, emptyTime));
        }

        public static void SetStayTime(int OFF_Id, int VHC_Id, int VHC_StayTime)
        {
            UpdateResult(_vehicleDataSource.SetStayTime(OFF_Id, VHC_Id, VHC_StayTime));
        }

        #endregion
    }
}
