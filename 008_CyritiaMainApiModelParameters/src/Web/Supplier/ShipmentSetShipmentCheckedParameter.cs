namespace Cyritia.Main.Api.Model.Parameters.Web.Supplier;

/// <summary>
/// Parameter for setting shipment checked.
/// </summary>
public class ShipmentSetShipmentCheckedParameter
{
  /// <summary>
  /// isChecked sets the flag either way, so the same request also clears it.
  /// </summary>
  public int OFF_Id { get; set; }
  public int SHI_Id { get; set; }
  public bool isChecked { get; set; }
}
