/*
 * Holds the filters for a proof-of-delivery shipment search: resource ids, a date-type selector
 * with a date range, text criteria and boolean switches.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Resource;

/// <summary>
/// Provides parameter for getting shipments for Proof of Delivery.
/// </summary>
public class ProofOfDeliveryGetShipmentsParameter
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
  /// DateType is a bare int and DateFrom and DateTo are strings, so no date kind or format is
  /// checked here.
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
  /// <summary>
  /// Each switch defaults to false when not set.
  /// </summary>
  public bool ActiveAffectsVehicleLoad { get; set; }
  public bool InScannedInPeriod { get; set; }
  public bool OutScannedInPeriod { get; set; }
  public bool Incoming { get; set; }
  public bool Outgoing { get; set; }
  public bool IncludeShipmentForOtherResources { get; set; }
}
