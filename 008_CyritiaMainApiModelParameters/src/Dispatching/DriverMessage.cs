namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

/// <summary>
/// Parameter for DriverMessageUpdate.
/// </summary>
public class DriverMessageUpdateParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Driver message id.
    /// </summary>
    public int DME_Id { get; set; }

    /// <summary>
    /// Driver message status id.
    /// </summary>
    public int DME_DMS_Id { get; set; }

    /// <summary>
    /// User id.
    /// </summary>
    public int USR_Id { get; set; }
}

/// <summary>
/// Parameter for DriverMessageRevokeDeliveryShipments.
/// </summary>
public class DriverMessageRevokeDeliveryShipmentsParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Delivery id.
    /// </summary>
    public int DEL_Id { get; set; }
}

/// <summary>
/// Parameter for DriverMessageRevokeShipment.
/// </summary>
public class DriverMessageRevokeShipmentParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Shipment id.
    /// </summary>
    public int SHI_Id { get; set; }
}

/// <summary>
/// Parameter for DriverMessageRevokeShipmentWithResource.
/// </summary>
public class DriverMessageRevokeShipmentWithResourceParameter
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
}
