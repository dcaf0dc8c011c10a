/*
 * Carries vehicle inputs for terminal lists, working-session lookup, position clearing, vehicle
 * scans, manual empty time and stay time. Every type is keyed by OFF_Id and VHC_Id, and some add
 * further ids or values.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class VehiclesGetTerminalsForScanSelectionParameter
{
    public int OFF_Id { get; set; }
    public int VHC_Id { get; set; }
}

public class VehiclesGetWorkingSessionParameter
{
    public int OFF_Id { get; set; }
    public int VHC_Id { get; set; }
    public int EMP_Id { get; set; }
}

public class VehiclesClearPositionParameter
{
    public int OFF_Id { get; set; }
    public int VHC_Id { get; set; }
}

public class VehiclesRegisterVehicleScanParameter
{
    public int OFF_Id { get; set; }
    public int VHC_Id { get; set; }
    public int USR_Id { get; set; }
    /// <summary>
    /// OFF_Id_Terminal and HUB_Id are separate ints, and both are 0 when unset.
    /// </summary>
    public int OFF_Id_Terminal { get; set; }
    public int HUB_Id { get; set; }
    public bool VSC_Departure { get; set; }
    /// <summary>
    /// VSC_ScanTime is nullable, unlike emptyTime below, so an omitted scan time is null here but
    /// DateTime.MinValue there.
    /// </summary>
    public DateTime? VSC_ScanTime { get; set; }
}

public class VehiclesSetManualEmptyTimeParameter
{
    public int OFF_Id { get; set; }
    public int VHC_Id { get; set; }
    public DateTime emptyTime { get; set; }
}

public class VehiclesSetStayTimeParameter
{
    public int OFF_Id { get; set; }
    public int VHC_Id { get; set; }
    /// <summary>
    /// VHC_StayTime is a plain int that defaults to 0, and this type sets no unit or range for it.
    /// </summary>
    public int VHC_StayTime { get; set; }
}
