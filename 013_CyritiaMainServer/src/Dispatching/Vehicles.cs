/*
 * Wraps vehicle-related database commands behind an injected IDatabaseAccess, with each method
 * passing its arguments to ExecuteDataSet as name/value pairs. The two lookups, terminals for scan
 * selection and working session, return the raw DataSet. The four other calls run the result
 * through ParseDataContainer from DispatchV2, so their callers receive a DataContainer. No state
 * is held besides the database access, so calls are independent of one another.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using System;
using System.Data;
using static Cyritia.Main.Server.Dispatching.DispatchV2;

namespace Cyritia.Main.Server.Dispatching;

public class Vehicles : IVehicles, IDatabaseAccesssProperty
{
    /// <summary>
    /// Assigned in the constructor and exposed through DatabaseAccess for IDatabaseAccesssProperty.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public Vehicles(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    public DataSet GetTerminalsForScanSelection(int OFF_Id, int VHC_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_sw_vhc_get_terminals_for_scan_selection", "OFF_Id", OFF_Id, "VHC_Id", VHC_Id);
    }

    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    [MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Update)]
    public DataSet GetWorkingSession(int OFF_Id, int VHC_Id, int EMP_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_sw_vhc_get_working_session", "OFF_Id", OFF_Id, "VHC_Id", VHC_Id, "EMP_Id", EMP_Id);
    }

    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    [MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Update)]
    public DataContainer ClearPosition(int OFF_Id, int VHC_Id)
    {
        return ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw_vhc_clear_position", "OFF_Id", OFF_Id, "VHC_Id", VHC_Id));
    }

    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    [MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Update)]
    public DataContainer RegisterVehicleScan(int OFF_Id, int VHC_Id, int USR_Id, int OFF_Id_Terminal, int HUB_Id, bool VSC_Departure, DateTime? VSC_ScanTime)
    {
        // VSC_ScanTime is nullable and is passed through unchanged, with no default substituted
        // here. VSC_Departure is sent as a bool alongside OFF_Id_Terminal and HUB_Id.
        return ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw2_vhc_register_vehicle_scan", "OFF_Id", OFF_Id, "VHC_Id", VHC_Id, "USR_Id", USR_Id, "OFF_Id_Terminal", OFF_Id_Terminal, "HUB_Id", HUB_Id, "VSC_Departure", VSC_Departure, "VSC_ScanTime", VSC_ScanTime));
    }

    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    [MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Update)]
    public DataContainer SetManualEmptyTime(int OFF_Id, int VHC_Id, DateTime emptyTime)
    {
        // The argument emptyTime is sent under the parameter name EmptyTime.
        return ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw_vhc_set_manual_empty_time", "OFF_Id", OFF_Id, "VHC_Id", VHC_Id, "EmptyTime", emptyTime));
    }

    [MethodAccess(AOB_AccessObject.ShipmentSelf, ACL_AccessLevel.Update)]
    [MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Update)]
    public DataContainer SetStayTime(int OFF_Id, int VHC_Id, int VHC_StayTime)
    {
        // VHC_StayTime is passed as given, with no range check in this method.
        return ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw_vhc_set_staytime", "OFF_Id", OFF_Id, "VHC_Id", VHC_Id, "VHC_StayTime", VHC_StayTime));
    }
}
