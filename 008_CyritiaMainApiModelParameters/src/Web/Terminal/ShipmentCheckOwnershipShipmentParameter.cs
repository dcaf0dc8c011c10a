namespace Cyritia.Main.Api.Model.Parameters.Web.Terminal;

/// <summary>
/// Parameter for checking ownership of Shipment.
/// </summary>
public class ShipmentCheckOwnershipShipmentParameter
{
  /// <summary>
  /// Checks whether shipment SHI_Id belongs to terminal HUB_Id in this office.
  /// </summary>
  public int OFF_Id { get; set; }
  public int HUB_Id { get; set; }
  public int SHI_Id { get; set; }
}
