/*
 * Forwards the vehicle queries and updates to RestCall on the injected caller. Each method builds
 * a new request named Vehicles plus the method name and uses the route
 * "/DispatchingVehicles/<MethodName>/". The two lookups return DataSet, and the four changes
 * return DataContainer. No state is held between calls, so calls such as ClearPosition and
 * RegisterVehicleScan are not ordered or checked against each other here.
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
    public class Vehicles
         : IVehicles
    {
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// The caller is stored unchecked; each method dereferences it.
        /// </summary>
        public Vehicles(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public DataSet GetTerminalsForScanSelection(int OFF_Id, int VHC_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingVehicles/GetTerminalsForScanSelection/", new VehiclesGetTerminalsForScanSelectionParameter
            {
                OFF_Id = OFF_Id, VHC_Id = VHC_Id
            }, null);
        }

        /// <summary>
        /// The parameters are ordered OFF_Id, VHC_Id, EMP_Id. WorkingSession.GetWorkingSession
        /// takes the same ints as OFF_Id, EMP_Id, VHC_Id, so swapping one proxy for the other
        /// silently exchanges the ids.
        /// </summary>
        public DataSet GetWorkingSession(int OFF_Id, int VHC_Id, int EMP_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingVehicles/GetWorkingSession/", new VehiclesGetWorkingSessionParameter
            {
                OFF_Id = OFF_Id, VHC_Id = VHC_Id, EMP_Id = EMP_Id
            }, null);
        }

        public DataContainer ClearPosition(int OFF_Id, int VHC_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingVehicles/ClearPosition/", new VehiclesClearPositionParameter
            {
                OFF_Id = OFF_Id, VHC_Id = VHC_Id
            }, null);
        }

        /// <summary>
        /// VSC_ScanTime is nullable and is forwarded as given, null included. VSC_Departure picks
        /// between departure and non-departure in the same request rather than through separate
        /// routes.
        /// </summary>
        public DataContainer RegisterVehicleScan(int OFF_Id, int VHC_Id, int USR_Id, int OFF_Id_Terminal, int HUB_Id, bool VSC_Departure, DateTime? VSC_ScanTime)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingVehicles/RegisterVehicleScan/", new VehiclesRegisterVehicleScanParameter
            {
                OFF_Id = OFF_Id, VHC_Id = VHC_Id, USR_Id = USR_Id, OFF_Id_Terminal = OFF_Id_Terminal, HUB_Id = HUB_Id, VSC_Departure = VSC_Departure, VSC_ScanTime = VSC_ScanTime
            }, null);
        }

        /// <summary>
        /// emptyTime is a non-nullable DateTime, so a default value would be sent as an actual time
        /// rather than as "no time".
        /// </summary>
        public DataContainer SetManualEmptyTime(int OFF_Id, int VHC_Id, DateTime emptyTime)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingVehicles/SetManualEmptyTime/", new VehiclesSetManualEmptyTimeParameter
            {
                OFF_Id = OFF_Id, VHC_Id = VHC_Id, emptyTime = emptyTime
            }, null);
        }

        /// <summary>
        /// VHC_StayTime is a plain int with no range check here; zero or negative values are sent
        /// unchanged.
        /// </summary>
        public DataContainer SetStayTime(int OFF_Id, int VHC_Id, int VHC_StayTime)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingVehicles/SetStayTime/", new VehiclesSetStayTimeParameter
            {
                OFF_Id = OFF_Id, VHC_Id = VHC_Id, VHC_StayTime = VHC_StayTime
            }, null);
        }
    }
}
