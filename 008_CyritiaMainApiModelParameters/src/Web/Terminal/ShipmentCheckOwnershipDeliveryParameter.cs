namespace Cyritia.Main.Api.Model.Parameters.Web.Terminal;

/// <summary>
/// Parameter for checking ownership of Delivery.
/// </summary>
public class ShipmentCheckOwnershipDeliveryParameter
{
  /// <summary>
  /// Checks whether delivery DEL_Id belongs to terminal HUB_Id in this office.
  /// </summary>
  public int OFF_Id { get; set; }
  public int HUB_Id { get; set; }
  public int DEL_Id { get; set; }
}
