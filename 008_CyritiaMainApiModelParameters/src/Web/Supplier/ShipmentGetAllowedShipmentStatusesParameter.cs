/*
 * Carries an office id and one nullable availability flag per web portal for fetching allowed
 * shipment statuses.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Supplier;

/// <summary>
/// Parameter for getting allowed shipment statuses.
/// </summary>
public class ShipmentGetAllowedShipmentStatusesParameter
{
  public int OFF_Id { get; set; }
  /// <summary>
  /// Being bool?, each flag can be left null, which stays distinct from false.
  /// </summary>
  public bool? STS_AvailableOnTerminalWeb { get; set; }
  public bool? STS_AvailableOnSupplierWeb { get; set; }
  public bool? STS_AvailableOnSubcontractorWeb { get; set; }
  public bool? STS_AvailableOnVehicleWeb { get; set; }
  public bool? STS_AvailableOnEmployeeWeb { get; set; }
}
