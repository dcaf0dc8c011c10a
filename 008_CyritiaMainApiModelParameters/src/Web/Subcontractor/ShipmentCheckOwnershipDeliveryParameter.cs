namespace Cyritia.Main.Api.Model.Parameters.Web.Subcontractor;

/// <summary>
/// Parameter for checking ownership of Delivery.
/// </summary>
public class ShipmentCheckOwnershipDeliveryParameter
{
  /// <summary>
  /// Checks whether delivery DEL_Id belongs to subcontractor SCO_Id in the given office.
  /// </summary>
  public int OFF_Id { get; set; }
  public int SCO_Id { get; set; }
  public int DEL_Id { get; set; }
}
