/*
 * Adds vehicle operations to the working session actions. Each write goes to the vehicle data
 * source, and its result is passed to the inherited UpdateResult with true. GetWorkingSession
 * hands back the data source's DataSet untouched. These void methods discard the value
 * UpdateResult returns, so callers get no success signal from them.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;
using System.Data;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.Action
{
  [ClassAccess(AOB_AccessObject.DispatchShipments)]
  [ClassAccess(AOB_AccessObject.OrderReception)]
  public class VehicleImplementation : WorkingSessionImplementation, IVehicleAction
  {
    protected readonly IVehicles _vehicleDataSource;

    public DataSet GetWorkingSession(int OFF_Id, int VHC_Id, int EMP_Id) => _vehicleDataSource.GetWorkingSession(OFF_Id, VHC_Id, EMP_Id);

    public void ClearPosition(int OFF_Id, int VHC_Id) => UpdateResult(_vehicleDataSource.ClearPosition(OFF_Id, VHC_Id), true);

    /// <summary>
    /// Passes an empty nullable time; the overload below lets a caller supply the scan time
    /// instead.
    /// </summary>
    public void RegisterVehicleScan(int OFF_Id, int VHC_Id, int USR_Id, int OFF_Id_Terminal, int HUB_Id, bool VSC_Departure) => UpdateResult(_vehicleDataSource.RegisterVehicleScan(OFF_Id, VHC_Id, USR_Id, OFF_Id_Terminal, HUB_Id, VSC_Departure, new DateTime?()), true);

    public void RegisterVehicleScan(int OFF_Id, int VHC_Id, int USR_Id, int OFF_Id_Terminal, int HUB_Id, bool VSC_Departure, DateTime? scanTime) => UpdateResult(_vehicleDataSource.RegisterVehicleScan(OFF_Id, VHC_Id, USR_Id, OFF_Id_Terminal, HUB_Id, VSC_Departure, scanTime), true);

    public void SetEmptyTime(int OFF_Id, int VHC_Id, DateTime emptyTime) => UpdateResult(_vehicleDataSource.SetManualEmptyTime(OFF_Id, VHC_Id, emptyTime), true);

    public void SetStayTime(int OFF_Id, int VHC_Id, int VHC_StayTime) => UpdateResult(_vehicleDataSource.SetStayTime(OFF_Id, VHC_Id, VHC_StayTime), true);

    /// <summary>
    /// The working session sources go to the base class, and only the vehicle source is kept here.
    /// </summary>
    public VehicleImplementation(
      INotificationRequestQueueSender notificationRequestQueueSender,
      IWorkingSession workingSessionDataSource,
      IWorkingSessions workingSessionsDataSource,
      IVehicles vehicleDataSource)
      : base(notificationRequestQueueSender,
             workingSessionDataSource,
             workingSessionsDataSource) => _vehicleDataSource = vehicleDataSource;
  }
}
