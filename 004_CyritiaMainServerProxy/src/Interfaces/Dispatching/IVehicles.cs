/*
 * Declares DataSet lookups of scan terminals and a working session for a vehicle, and
 * DataContainer updates for employee, position, vehicle scans, manual empty time and stay time.
 * Each call takes OFF_Id first.
 */
using System;
using System.Data;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IVehicles
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetTerminalsForScanSelection(int OFF_Id, int VHC_Id);

        /// <summary>
        /// Takes VHC_Id before EMP_Id, the reverse of IWorkingSession.GetWorkingSession.
        /// </summary>
        DataSet GetWorkingSession(int OFF_Id, int VHC_Id, int EMP_Id);

        DataContainer UpdateEmployee(int OFF_Id, int WSE_Id, int EMP_Id, int USR_Id);
        DataContainer ClearPosition(int OFF_Id, int VHC_Id);

        /// <summary>
        /// VSC_ScanTime is nullable here, while SetManualEmptyTime requires a non-null DateTime.
        /// </summary>
        DataContainer RegisterVehicleScan(int OFF_Id, int VHC_Id, int USR_Id, int OFF_Id_Terminal, int HUB_Id, bool VSC_Departure, DateTime? VSC_ScanTime);

        DataContainer SetManualEmptyTime(int OFF_Id, int VHC_Id, DateTime emptyTime);

        DataContainer SetStayTime(int OFF_Id, int VHC_Id, int VHC_StayTime);
    }

}
