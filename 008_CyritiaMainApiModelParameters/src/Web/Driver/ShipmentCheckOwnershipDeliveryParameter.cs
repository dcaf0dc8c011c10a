namespace Cyritia.Main.Api.Model.Parameters.Web.Driver;

/// <summary>
/// Parameter for checking ownership of Delivery.
/// </summary>
public class ShipmentCheckOwnershipDeliveryParameter
{
  /// <summary>
  /// Checks whether delivery DEL_Id belongs to driver EMP_Id in this office.
  /// </summary>
  public int OFF_Id { get; set; }
  public int EMP_Id { get; set; }
  public int DEL_Id { get; set; }
}
