namespace Cyritia.Main.Model.Dispatch;

/// <summary>
/// Temporary data container for shipment sorting and estimated delivery/pickup times.
/// This class holds transient values before persisting changes to the database.
/// </summary>
public interface IShipmentSortingAndEstimatedTimesData
{
    /// <summary>
    /// Sorting and estimated times are persisted apart from the main update.
    /// </summary>
    int SHI_Id { get; set; }
    /// <summary>
    /// Address indexes are null when the shipment has not been sorted.
    /// </summary>
    int? SHI_AddressIndexFrom { get; set; }
    int? SHI_AddressIndexTo { get; set; }
    DateTime? SHI_EstimatedPickupTime { get; set; }
    DateTime? SHI_EstimatedDeliveryTime { get; set; }
    /// <summary>
    /// Automatic estimates stay separate from manual ones so both can be kept.
    /// </summary>
    DateTime? SHI_AutomaticEstimatedPickupTime { get; set; }
    DateTime? SHI_AutomaticEstimatedDeliveryTime { get; set; }
    DateTime SHI_Changed { get; set; }
    byte SHI_SortingAndEstimatedTimesUpdateCounter { get; set; }
}
