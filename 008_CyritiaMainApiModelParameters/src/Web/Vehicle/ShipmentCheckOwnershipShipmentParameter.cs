namespace Cyritia.Main.Api.Model.Parameters.Web.Vehicle;

/// <summary>
/// Parameter for checking ownership of Shipment.
/// </summary>
public class ShipmentCheckOwnershipShipmentParameter
{
  /// <summary>
  /// Checks whether shipment SHI_Id belongs to vehicle VHC_Id in this office.
  /// </summary>
  public int OFF_Id { get; set; }
  public int VHC_Id { get; set; }
  public int SHI_Id { get; set; }
}
