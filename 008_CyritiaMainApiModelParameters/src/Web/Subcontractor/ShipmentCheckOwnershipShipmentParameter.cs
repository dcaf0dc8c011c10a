namespace Cyritia.Main.Api.Model.Parameters.Web.Subcontractor;

/// <summary>
/// Parameter for checking ownership of Shipment.
/// </summary>
public class ShipmentCheckOwnershipShipmentParameter
{
  /// <summary>
  /// Checks whether shipment SHI_Id belongs to subcontractor SCO_Id in the given office.
  /// </summary>
  public int OFF_Id { get; set; }
  public int SCO_Id { get; set; }
  public int SHI_Id { get; set; }
}
