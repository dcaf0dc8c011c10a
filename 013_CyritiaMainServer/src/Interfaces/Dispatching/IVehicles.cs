/*
 * Declares vehicle operations: terminal and working-session lookups returning DataSet, and
 * position, scan, empty-time and stay-time writes returning DataContainer.
 */
using System;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Dispatching
{
    public interface IVehicles
    {
        DataSet GetTerminalsForScanSelection(int OFF_Id, int VHC_Id);
        /// <summary>
        /// Takes VHC_Id before EMP_Id. IWorkingSession.GetWorkingSession uses the reverse order.
        /// </summary>
        DataSet GetWorkingSession(int OFF_Id, int VHC_Id, int EMP_Id);
        DataContainer ClearPosition(int OFF_Id, int VHC_Id);
        /// <summary>
        /// VSC_Departure marks the scan as a departure, and a null VSC_ScanTime is allowed.
        /// </summary>
        DataContainer RegisterVehicleScan(int OFF_Id, int VHC_Id, int USR_Id, int OFF_Id_Terminal, int HUB_Id, bool VSC_Departure, DateTime? VSC_ScanTime);
        DataContainer SetManualEmptyTime(int OFF_Id, int VHC_Id, DateTime emptyTime);
        DataContainer SetStayTime(int OFF_Id, int VHC_Id, int VHC_StayTime);
    }
}
