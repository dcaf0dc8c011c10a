/*
 * Holds the filters for a shipment search. It repeats every field of the proof-of-delivery
 * shipments parameter and adds ShipmentsNotPickup, ShipmentsNotDelivered and PendingOrdersEnabled.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Resource;

/// <summary>
/// Provides parameter for getting shipments for search.
/// </summary>
public class ShipmentSearchGetShipmentsParameter
{
  /// <summary>
  /// Ids are non-nullable ints, so an omitted filter arrives as 0.
  /// </summary>
  public int OFF_Id { get; set; }
  public int IOS_Id { get; set; }
  public int SUP_Id { get; set; }
  public int EMP_Id { get; set; }
  public int VHC_Id { get; set; }
  public int SCO_Id { get; set; }
  public int HUB_Id { get; set; }
  public int DEL_Id { get; set; }
  /// <summary>
  /// DateType is a bare int and the dates are strings, so neither is validated when the object is
  /// filled.
  /// </summary>
  public int DateType { get; set; }
  public string DateFrom { get; set; }
  public string DateTo { get; set; }
  public string FreightBill { get; set; }
  public string SenderReference { get; set; }
  public string ReceiverReference { get; set; }
  public string PackageId { get; set; }
  public string From { get; set; }
  public string To { get; set; }
  public string SenderCity { get; set; }
  public string ReceiverCity { get; set; }
  public string ExtraId1 { get; set; }
  public string Trail { get; set; }
  public string Resource { get; set; }
  public bool ActiveAffectsVehicleLoad { get; set; }
  public bool InScannedInPeriod { get; set; }
  public bool OutScannedInPeriod { get; set; }
  public bool Incoming { get; set; }
  public bool Outgoing { get; set; }
  /// <summary>
  /// These switches, like the others, are plain bools, so an omitted one arrives as false rather
  /// than unset.
  /// </summary>
  public bool ShipmentsNotPickup { get; set; }
  public bool ShipmentsNotDelivered { get; set; }
  public bool IncludeShipmentForOtherResources { get; set; }
  public bool PendingOrdersEnabled { get; set; }
}
