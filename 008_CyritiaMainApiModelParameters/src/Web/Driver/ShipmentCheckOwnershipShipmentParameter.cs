namespace Cyritia.Main.Api.Model.Parameters.Web.Driver;

/// <summary>
/// Parameter for checking ownership of Shipment.
/// </summary>
public class ShipmentCheckOwnershipShipmentParameter
{
  /// <summary>
  /// Checks whether shipment SHI_Id belongs to driver EMP_Id in this office.
  /// </summary>
  public int OFF_Id { get; set; }
  public int EMP_Id { get; set; }
  public int SHI_Id { get; set; }
}
