using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

/// <summary>
/// Parameter for FerryGetSingleFerryBooking.
/// </summary>
public class FerryGetSingleFerryBookingParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Ferry booking declaration id.
    /// </summary>
    public int FDE_Id { get; set; }
}

/// <summary>
/// Parameter for FerrySaveFerryShipment.
/// </summary>
public class FerrySaveFerryShipmentParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Shipment id.
    /// </summary>
    public int SHI_Id { get; set; }

    /// <summary>
    /// Ferry booking id.
    /// </summary>
    public int FBO_Id { get; set; }
}

/// <summary>
/// Parameter for FerryDeleteFerryShipment.
/// </summary>
public class FerryDeleteFerryShipmentParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Shipment id.
    /// </summary>
    public int SHI_Id { get; set; }

    /// <summary>
    /// Ferry booking id.
    /// </summary>
    public int FBO_Id { get; set; }
}

/// <summary>
/// Parameter for FerryBookBooking.
/// </summary>
public class FerryBookBookingParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Ferry booking id.
    /// </summary>
    public int FBO_Id { get; set; }
}

/// <summary>
/// Parameter for FerrySetFerryBookingStatus.
/// </summary>
public class FerrySetFerryBookingStatusParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Ferry booking id.
    /// </summary>
    public int FBO_Id { get; set; }

    /// <summary>
    /// Ferry booking trip status id.
    /// </summary>
    public int FBT_Id { get; set; }
}

/// <summary>
/// Parameter for FerrySetFerryBookingDirty.
/// </summary>
public class FerrySetFerryBookingDirtyParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Ferry booking id.
    /// </summary>
    public int FBO_Id { get; set; }
}

/// <summary>
/// Parameter for FerryCreateFerryBookingResource.
/// </summary>
public class FerryCreateFerryBookingResourceParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Ferry booking resource id.
    /// </summary>
    public int FBR_Id { get; set; }

    /// <summary>
    /// Ferry booking id.
    /// </summary>
    public int FBO_Id { get; set; }

    /// <summary>
    /// Resource office id.
    /// </summary>
    public int OFF_Id_Resource { get; set; }

    /// <summary>
    /// Employee id.
    /// </summary>
    public int EMP_Id { get; set; }

    /// <summary>
    /// Vehicle id.
    /// </summary>
    public int VHC_Id { get; set; }

    /// <summary>
    /// Whether to include or exclude.
    /// </summary>
    public bool IncludeOrExclude { get; set; }
}

/// <summary>
/// Parameter for FerrySaveFerryBooking.
/// </summary>
public class FerrySaveFerryBookingParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Ferry booking model.
    /// </summary>
    public FerryBooking mod { get; set; }
}

/// <summary>
/// Parameter for FerryDeleteFerryBookingResource.
/// </summary>
public class FerryDeleteFerryBookingResourceParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Ferry booking resource id.
    /// </summary>
    public int FBR_Id { get; set; }
}

/// <summary>
/// Parameter for FerryDeleteFerryBooking.
/// </summary>
public class FerryDeleteFerryBookingParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Ferry booking id.
    /// </summary>
    public int FBO_Id { get; set; }
}
