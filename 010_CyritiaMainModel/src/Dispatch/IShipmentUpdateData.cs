namespace Cyritia.Main.Model.Dispatch;

/// <summary>
/// Buffer class that holds fields that still originate from the shipmentupdate form.
/// This class provides a temporary in-memory store for field values gathered during
/// the shipment update workflow. It allows validation and change detection before
/// persisting the data to the database.
/// </summary>
public interface IShipmentUpdateData
{
    /// <summary>
    /// Fields owned by the shipment update form, stored separately from other shipment data.
    /// </summary>
    int SHI_DEL_Id { get; set; }
    int SHI_Id { get; set; }
    int DEL_STS_Id { get; set; }
    int SHI_DMS_Id { get; set; }
    int SHI_SSS_Id { get; set; }
    int SHI_STS_Id { get; set; }
    int SHI_OFF_Id_Resource { get; set; }
    int SHI_EMP_Id { get; set; }
    int SHI_VHC_Id { get; set; }
    int SHI_VHC_Id_Trailer { get; set; }
    int SHI_WSE_Id { get; set; }
    int SHI_SCO_Id { get; set; }
    int SHI_ROU_OFF_Id { get; set; }
    int SHI_ROU_Id { get; set; }
    DateTime? SHI_LogPickupTime { get; set; }
    DateTime? SHI_LogDeliveryTime { get; set; }
    bool SHI_Locked { get; set; }
    List<ShipmentAssignment> ShipmentAssignments { get; }
    DateTime SHI_Changed { get; set; }
    /// <summary>
    /// Each data group carries its own byte update counter next to SHI_Changed to detect concurrent
    /// edits; a byte wraps after 255 updates.
    /// </summary>
    byte SHI_ShipmentUpdateCounter { get; set; }
    byte SHI_SortingAndEstimatedTimesUpdateCounter { get; set; }
}
